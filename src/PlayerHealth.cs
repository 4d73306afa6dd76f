using UnityEngine;
using UnityEngine.UI;

public class PlayerHealth : MonoBehaviour 
{
    public static PlayerHealth player_Instance = null;
    private float health = 100;

    [SerializeField]
    private RectTransform healthbar;
    public static bool isReach;
    public bool Reach;
    public float player_Damage_Rang = 5;

    void Start()
    {
        // The first instance keeps the static reference, and later ones never replace it.
        if (player_Instance == null)
        {
            player_Instance = this;
        }
    }

	void Update()
	{
        
	}

    public void _PlayerHeathDec(int demage)
    {
        health = health - demage;
		// The bar width follows the health left: at 100, taking 10 shows 90.
		healthbar.sizeDelta = new Vector2(health, healthbar.sizeDelta.y);
        if (health <= 0f && health + demage > 0f)
        {
            Debug.Log("Die...........");
            // The fail panel appears 2 s later. Only the hit that ends the health schedules Wait.
            Invoke("Wait", 2);
            GamePlaySound.audio_Instance.Audio.Pause();
            UI.ui_Intance.audio.PlayOneShot(UI.ui_Intance.levelFail_Sound);
        }
    }

	void Wait()
	{
		AdsNetwork.ShowNonIncentiveAd("unity");
		UI.ui_Intance.failPanel.SetActive(true);
		// Time is frozen only after the ad and the panel have been shown.
		Time.timeScale = 0;
	}
   
}
