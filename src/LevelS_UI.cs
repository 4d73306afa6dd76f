/*
 * Runs the level-select screen. Awake resets the lock, highlight and level objects, reads the
 * unlocked index from PlayerPrefs and opens the locks up to it. Clicking an open level stores its
 * index as "LevelID" and highlights it, while clicking a locked one flashes a popup. Next and Back
 * load other scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelS_UI : MonoBehaviour {

	public GameObject[] levels;
	public GameObject[] locks;
	public GameObject[] unlocks;
	public GameObject popUp;
    public AudioClip clickSound;
    private AudioSource audio;
    private int unlockedLevels;

	void Awake()
	{
        audio = GetComponent<AudioSource>();
        // The loop runs over unlocks.Length, so locks and levels need at least as many entries.
        for (int i = 0; i < unlocks.Length; i++)
		{
			unlocks[i].SetActive (false);
			locks[i].SetActive(true);
			levels[i].SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("UnlockLevel", 0).Equals (0))
		{
			PlayerPrefs.SetInt("UnlockLevel", 0);
        }
        popUp.SetActive(false);
        unlockedLevels = PlayerPrefs.GetInt("UnlockLevel", 0);
        _setLevels();
    }

    void Start()
    {
        // WaitForSeconds in ShowpopUp runs on scaled time, so a zero time scale would keep the
        // popup open.
        Time.timeScale = 1;
    }

    public void _setLevels()
    {
        // The bound is inclusive: an unlocked index of 2 opens locks 0, 1 and 2.
        for (int i = 0; i <= unlockedLevels; i++)
        {
            locks[i].SetActive(false);
        }

        PlayerPrefs.SetInt("LevelID", unlockedLevels);
    }

	public void _OnLevelSelect(GameObject levelNumber)
	{
        onClick();
        // Button names are 1-based level numbers, so a button named "3" checks lock index 2.
        if (!locks[int.Parse(levelNumber.name) - 1].gameObject.activeSelf)
        {
            for (int i = 0; i < unlocks.Length; i++)
            {
                unlocks[i].SetActive(false);
            }

            PlayerPrefs.SetInt("LevelID", int.Parse(levelNumber.name) - 1);
            unlocks[int.Parse(levelNumber.name) - 1].gameObject.SetActive(true);
        }
		else if(!popUp.activeSelf)
        {
            // The activeSelf test keeps repeated taps from starting a second hide coroutine.
            popUp.SetActive(true);
            StartCoroutine(ShowpopUp());
        }
	}

    public IEnumerator ShowpopUp()
    {
        Debug.Log("Notselect");
        yield return new WaitForSeconds(1f);
        popUp.gameObject.SetActive(false);
    }

    public void onNextBack(GameObject obj)
    {
        switch (obj.name)
        {
            case "Next":
                onClick();
                SceneManager.LoadScene("Loding");
                break;

            case "Back":
                onClick();
                SceneManager.LoadScene("MainMenu");
                break;
        }
    }
    public void onClick()
    {
        audio.PlayOneShot(clickSound);
    }
}
