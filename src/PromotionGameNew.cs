/*
 * Handles a promo screen: Later goes straight to the ModeSelection scene, while PlayNow opens a
 * store page and loads ModeSelection after a half-second coroutine wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PromotionGameNew : MonoBehaviour
{
    void Start()
    {

    }

    public void Later()
    {
        Application.LoadLevel("ModeSelection");
    }

    public void PlayNow()
    {
        StartCoroutine("Link");
    }

    IEnumerator Link()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.second");
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("ModeSelection");
    }
}
