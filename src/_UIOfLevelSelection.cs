/*
 * Drives the level selection screen. On Awake it locks every level, then unlocks indices 0 through
 * the saved UnlockLevel value. Clicking a level, whose button is named by its 1-based number,
 * either highlights it and stores its 0-based index as LevelID, or shows a popup for two seconds
 * if it is still locked. onNext shows an ad and loads the Loding scene, and onBack returns to
 * ModeSelection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class _UIOfLevelSelection : MonoBehaviour
{
    public GameObject popUp;
    public GameObject[] locks;
    public GameObject[] unlocks;
    public AudioClip clickSound;

    private AudioSource audio;
    private int unlock;
    
    void Awake()
    {

        for (int i = 0; i < locks.Length; i++)
        {
            unlocks[i].SetActive(false);
            locks[i].SetActive(true);
        }

        if (PlayerPrefs.GetInt("UnlockLevel", 0).Equals(0))
        {
            PlayerPrefs.SetInt("UnlockLevel", 0);
        }

        audio = GetComponent<AudioSource>();
        unlock = PlayerPrefs.GetInt("UnlockLevel", 0);
        popUp.SetActive(false);
        Time.timeScale = 1f;

        SetLevel();

    }

    void SetLevel()
    {
        // The bound is inclusive, so UnlockLevel 0 opens only the first level and 2 opens three;
        // locks needs at least unlock + 1 entries.
        for (int i = 0; i <= unlock; i++)
        {
            locks[i].SetActive(false);
        }

        PlayerPrefs.SetInt("LevelID", unlock);
    }

    public void OnClick(GameObject levelNo)
    {
        onclick();
        Debug.Log(levelNo.name);
        // A button named "3" maps to index 2, and a name that is not an integer makes int.Parse
        // throw.
        if (!locks[int.Parse(levelNo.name) -1].activeSelf)
        {
            for (int i = 0; i < unlocks.Length; i++)
            {
                unlocks[i].SetActive(false);
            }
            PlayerPrefs.SetInt("LevelID", int.Parse(levelNo.name) -1);
            unlocks[int.Parse(levelNo.name) -1].SetActive(true);
        }
        else if (!popUp.activeSelf)
        {
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        popUp.SetActive(true);
        yield return new WaitForSeconds(2);
        popUp.SetActive(false);
    }

    public void onNext()
    {
        onclick();
        Debug.Log("Selected");
        AdsNetwork.ShowNonIncentiveAd("chartboost");
        SceneManager.LoadScene("Loding");
    }

    public void onBack()
    {
        onclick();
        SceneManager.LoadScene("ModeSelection");
    }

    private void onclick()
    {
        audio.PlayOneShot(clickSound);
    }
}
