/*
 * Drives the menu scenes: buttons switch panels (mode, level selection, garage, exit), store
 * progress and choices in PlayerPrefs and load scenes by name. Start clamps the "totallevels"
 * count, picks the panel the level scene opens on, and hides the lock images of unlocked levels.
 * Level buttons write "levelno", and Next keeps it at least 1 before showing the loading object.
 * The garage buttons step vCounter around the items array. Almost every handler first plays the
 * shared click through SoundManager.instance, and several buttons also request a non-incentive ad
 * from AdsNetwork or open external pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class MainMenuManager : MonoBehaviour {
	/// <summary>
	/// Only one entry of items is shown at a time, chosen by vCounter. Entry i of lockImgs covers
	/// level i+1, so it needs as many entries as the stored level count, at most ten.
	/// </summary>
	public GameObject[] items,lockImgs;
	public GameObject garagePanel,mainMenuPanel,levelSelectionPanel,exitPanel,modePanel;
	/// <summary>
	/// vCounter is the index of the vehicle on show. totalVehicles must be above zero and no larger
	/// than items.Length, because the wrap steps divide by it and showItem indexes items with it.
	/// </summary>
	public int vCounter,totalVehicles;
	public GameObject loading;
    static Dictionary<string, int> em;
	void Start(){
		// Caps the stored count at ten so that unlockLevels never reads past ten lock images; a
		// stored 12 is rewritten as 10.
		if (PlayerPrefs.GetInt ("totallevels", 0) >= 10) {
			PlayerPrefs.SetInt ("totallevels", 10);
		}
		// A "levelselection" flag of 1 makes the scene with build index 2 open straight on level
		// selection. The flag is then cleared, so the next visit opens on the mode panel. In other
		// scenes both panels are left as they are.
		if(PlayerPrefs.GetInt("levelselection")==1){
			if (SceneManager.GetActiveScene().buildIndex == 2)
			{
				levelSelectionPanel.SetActive(true);
				modePanel.SetActive(false);
				PlayerPrefs.SetInt ("levelselection", 0);
			}
		}
		else{
			if (SceneManager.GetActiveScene().buildIndex == 2)
			{
				levelSelectionPanel.SetActive(false);
				modePanel.SetActive(true);
			}
		}
		// Runs in every scene using this component, so each of them needs lockImgs filled.
		unlockLevels ();
	}
	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape only opens the exit panel. While the panel is open, further presses do
			// nothing, and no() closes it again.
			if (exitPanel.activeSelf == false) {
				exitPanel.SetActive (true);
                AdsNetwork.ShowNonIncentiveAd("unity");
                    Debug.Log("unityad");
			}
		}
	}
	public void play()
    {
		// The null check skips the click sound when no SoundManager has run its Start yet.
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
        AdsNetwork.ShowNonIncentiveAd("admob");
        // Loads by scene name, so the scene has to be included in the build.
        Application.LoadLevel ("PromoGame");
	}
	public void moreAps()
    {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		Application.OpenURL (UserPreferences.moreAppsLink);
	}
	public void restore()
    {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		// Besides the click, restore only writes a log line.
		Debug.Log ("restore");
	}
	public void removeAds()
    {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		// Besides the click, removeAds only writes a log line.
		Debug.Log ("removeAds");
	}
	public void rateUS()
    {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		Application.OpenURL (UserPreferences.rateUsLink);
	}
	/// <summary>
	/// The mode buttons pass their mode; DinoCollisions scores targets only when "carrierMode" is 1.
	/// </summary>
	public void selectMode (int mode) {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		PlayerPrefs.SetInt ("carrierMode", mode);
		modePanel.SetActive (false);
		levelSelectionPanel.SetActive (true);
	}
	public void goToItems () {
		garagePanel.SetActive (true);
		mainMenuPanel.SetActive (false);
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
	}

	public void backItemSelection () {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		// Going back reloads the ModeSelection scene instead of switching panels.
		Application.LoadLevel ("ModeSelection");
	}

	public void selectItem() {
		// Only logs the index; nothing about the chosen vehicle is stored here.
		Debug.Log ("Selected vehicle number is: " + vCounter);
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
	}

	void unlockLevels () {
		// Each stored level unlocks one image: a count of 3 hides lockImgs 0 to 2 and opens levels
		// 1 to 3. The default of 0 hides none.
		int totallevels = PlayerPrefs.GetInt ("totallevels", 0);
		for (int i = 0; i < totallevels; i++) {
			lockImgs [i].SetActive (false);
		}
	}

	public void currentLevelNo(GameObject button){
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		// The button's GameObject name selects the level, from "1" to "10". Any other name leaves
		// the previous "levelno" unchanged.
		switch (button.name) {
		case "1":
			PlayerPrefs.SetInt ("levelno", 1);
			break;
		case "2":
			PlayerPrefs.SetInt ("levelno", 2);
			break;
		case "3":
			PlayerPrefs.SetInt ("levelno", 3);
			break;
		case "4":
			PlayerPrefs.SetInt ("levelno", 4);
			break;
		case "5":
			PlayerPrefs.SetInt ("levelno", 5);
			break;
		case "6":
			PlayerPrefs.SetInt ("levelno", 6);
			break;
		case "7":
			PlayerPrefs.SetInt ("levelno", 7);
			break;
		case "8":
			PlayerPrefs.SetInt ("levelno", 8);
			break;
		case "9":
			PlayerPrefs.SetInt ("levelno", 9);
			break;
		case "10":
			PlayerPrefs.SetInt ("levelno", 10);
			break;
		}
	}

	public void Next()
    {
        AdsNetwork.ShowNonIncentiveAd("chartboost");
        // An unset or zero "levelno" becomes 1, so the next scene always has a level to read. Any
        // other value is written back unchanged. The scene itself is not loaded here; only the
        // loading object is shown.
        if (PlayerPrefs.GetInt ("levelno") == 0) {
			PlayerPrefs.SetInt ("levelno", 1);
		} else {
			PlayerPrefs.SetInt ("levelno", PlayerPrefs.GetInt ("levelno"));		
		}

		levelSelectionPanel.SetActive (false);
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		loading.SetActive (true);
	}

	public void backLevelSelection () {
		Application.LoadLevel ("ModeSelection");
		mainMenuPanel.SetActive(false);
		levelSelectionPanel.SetActive (false);
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
	}

	public void nextItem() {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		// Steps forward with wrap-around: with 4 vehicles, index 3 goes to 0.
		vCounter = (vCounter + 1) % totalVehicles;
		showItem ();
	}

	public void previousItem() {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		// Adding totalVehicles before subtracting keeps the left operand non-negative, since C# %
		// returns a negative result for a negative operand. With 4 vehicles, index 0 becomes
		// (0+4-1)%4 = 3.
		vCounter = (vCounter + totalVehicles - 1) % totalVehicles;
		showItem ();
	}

	/// <summary>
	/// Shows the current vehicle alone; the steps above wrap vCounter over 0..totalVehicles-1.
	/// </summary>
	void showItem () {
		for (int i = 0; i < totalVehicles; i++) {
			items [i].SetActive (i == vCounter);
		}
	}

	public void yes() {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		// Application.Quit has no effect inside the editor, only in a built player.
		Application.Quit ();
	}

	public void no() {
		if (SoundManager.instance != null) {
			SoundManager.instance.playGenralButtonSound ();
		}
		exitPanel.SetActive (false);
	}
    /// <summary>
    /// Each promotion handler plays the click and then opens one fixed store page. The s_ and W_
    /// sets work the same way, for icons on other panels.
    /// </summary>
    public void promotionImpossibleTracks()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game01");
    }
    public void promotionUSTruck()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game02");
    }
    public void promotionPoliceHorse()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game03");
    }
    public void promotionCoastGuardBeachRescue()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game04");
    }
    public void promotionWaterSurfer()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game05");
    }
    public void promotionStormRacing()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game06");
    }
    public void promotionMonsterHero()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game07");
    }
    public void promotionSuperSpider()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game08");
    }
    public void promotionGrandGangster()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game09");
    }
    //security promotion icon
    public void s_promotionImpossibleTracks()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game10");
    }
    public void s_promotionUSTruck()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game11");
    }
    public void s_promotionCoastGuardBeachRescue()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game12");
    }
    public void s_promotionBottleShooter()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game13");
    }
    public void s_promotionMonsterHero()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game14");
    }
    public void s_promotionZombieKiller()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game15");
    }
    public void s_promotionTaxi()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game16");
    }
    public void s_promotionNinja()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game17");
    }
    public void s_promotionGrandGangster()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game18");
    }
    //win promition icon
    public void W_promotionImpossibleTracks()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game19");
    }
    public void W_promotionPoliceHorse()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game20");
    }
    public void W_promotionCoastGuardBeachRescue()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game21");
    }
    public void W_promotionBottleShooter()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game22");
    }
    public void W_promotionSuperHero()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game23");
    }
    public void W_promotionMonsterHero()
    {
        if (SoundManager.instance != null)
        {
            SoundManager.instance.playGenralButtonSound();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game24");
    }
}
