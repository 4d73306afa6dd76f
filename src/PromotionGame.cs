/*
 * Handles a promo screen: Later goes straight to the MainMenu scene, while PlayNow opens a store
 * page and loads MainMenu after a half-second coroutine wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PromotionGame : MonoBehaviour
{

    void Start()
    {

    }

    public void Later()
    {
        Application.LoadLevel("MainMenu");
    }

    public void PlayNow()
    {
        StartCoroutine("Link");
      
    }

    IEnumerator Link()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.first");
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("MainMenu");
    }
}
