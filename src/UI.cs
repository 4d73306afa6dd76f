/*
 * Holds the gameplay HUD and its panels, exposed as a static instance that other scripts use for
 * the win and fail panels and sounds. Each frame it copies the static target counts into labels.
 * Pause and resume switch the time scale and music, and restart, menu and next reset the time
 * scale to 1 before loading a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI : MonoBehaviour {

    public GameObject pausePanel;
    public GameObject winPanel;
    public GameObject failPanel;
    [HideInInspector]
    public GameObject ratePanel;
    public GameObject pauseButton;
    public Text t_Targets;
    public Text targetDestroyed;

    public static UI ui_Intance;
    public AudioClip levelCom_Sound;
    public AudioClip levelFail_Sound;
    public AudioClip clickSound;
    public AudioClip attackSound;
    [HideInInspector]
    public AudioSource audio;

    private bool isPlaying = true;
    

    void Start()
    {
        // The first UI to reach Start becomes ui_Intance. It is assigned in Start, so any caller
        // that runs earlier sees null.
        if (ui_Intance == null)
        {
            ui_Intance = this;
        }

        pauseButton.SetActive(true);
        pausePanel.SetActive(false);
        winPanel.SetActive(false);
        failPanel.SetActive(false);
        audio = GetComponent<AudioSource>();
	}

	public void Update()
	{
        t_Targets.text = "/ " + LevelSelections.totel_Target.ToString();
        targetDestroyed.text = string.Empty + LevelSelections.pick_Target.ToString();
    }


    public void onPause()
    {
        GamePlaySound.audio_Instance.Audio.Pause();
        onClick();
        // A time scale of 0 freezes scaled time until onResume or another button sets it back to
        // 1.
        Time.timeScale = 0;
        pauseButton.SetActive(false);
        pausePanel.SetActive(true);
		AdsNetwork.ShowNonIncentiveAd("chartboost");

	}

    public void onMainMenu()
    {   
        onClick();
        // Time.timeScale carries over between scene loads, so it is reset to 1 before leaving.
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
        AdsNetwork.ShowNonIncentiveAd("unity");
    }

    public void onResume()
    {
        onClick();
        GamePlaySound.audio_Instance.Audio.UnPause();
        Time.timeScale = 1;
        pauseButton.SetActive(true);
        pausePanel.SetActive(false);
    }

    public void onRestart()
    {
        onClick();
        Time.timeScale = 1;
        // Clears the shot-target count before the scene reloads.
        LevelSelections.pick_Target = 0;
        Application.LoadLevel("GamePlay");
		AdsNetwork.ShowNonIncentiveAd("startapp");
	}

    public void onNext()
    {
        onClick();
        Time.timeScale = 1;
        // LevelID is read without a default, so a missing key counts as 0 and is stored as 1.
        PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID")+1);
        SceneManager.LoadScene("LevelSelection");
    }

    public void onLater()
    {
        onClick();
        ratePanel.SetActive(false);
    }
    public void onRate()
    {
        onClick();
        Application.OpenURL(UserPreferences.rateUsLink);
    }

    public void onClick()
    {
        audio.PlayOneShot(clickSound);
    }

}
