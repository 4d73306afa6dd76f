/*
 * Handles the gameplay screen's buttons. Each handler plays the shared button sound when a
 * SoundManager exists, then does one or more of these: toggles panels, changes Time.timeScale,
 * requests an interstitial ad, loads a scene or opens an external store page. Pausing slows the
 * time scale to a tiny nonzero value. Every handler that loads a scene first sets the scale back
 * to 1, because the time scale is global and would otherwise carry into the next scene. The static
 * _instance lets other scripts, such as the gameplay manager, reach the panels directly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GamePlayUI : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the instance that woke last; it stays null until this object has awakened.
	/// </summary>
	public static GamePlayUI _instance = null;
	public GameObject pauseBtn;
	public GameObject timer;
	/// <summary>
	/// Panel references are assigned in the inspector. The handlers below toggle them with
	/// SetActive, and the gameplay manager reads their activeSelf to avoid repeating level-end
	/// logic.
	/// </summary>
	public GameObject successPanel;
	public GameObject failPanel;
	public GameObject timesUpPanel;
	public GameObject pausePanel;
	public GameObject playercarPanel;
	public GameObject playerCharacterPanel;
	public GameObject objectivPanel;
	/// <summary>
	/// Shown by the level-complete routine after levels 1 and 4 and hidden again by either rate
	/// button.
	/// </summary>
	public GameObject rateUsPanel;

	void Awake(){
		_instance = this;
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Opens the pause panel and slows scaled time to 0.000001, so deltaTime becomes tiny but not
	/// zero. Only resume, or a handler that loads a scene, restores it.
	/// </summary>
	public void pause(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();

		pausePanel.SetActive (true);
		Time.timeScale =0.000001f;
		AdsNetwork.ShowNonIncentiveAd ("startapp");
    }
    public void resume(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();

		Time.timeScale =1;
		pausePanel.SetActive (false);
    }
	/// <summary>
	/// Restores normal time and reloads build index 3, the same index both level-end restarts use.
	/// </summary>
	public void pauseRestart(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();

		Time.timeScale =1;
		AdsNetwork.ShowNonIncentiveAd ("unity");
		SceneManager.LoadScene (3);
	}

	/// <summary>
	/// Returns to build index 0. The ad is requested before the time scale is reset, the reverse of
	/// the other handlers, but both steps finish before the scene load, so the end state is the
	/// same.
	/// </summary>
	public void pauseMainMenu(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();

		AdsNetwork.ShowNonIncentiveAd ("unity");
		Time.timeScale =1;
		SceneManager.LoadScene (0);
	}
	public void levelEndMainMenu(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();

		Time.timeScale =1;
		AdsNetwork.ShowNonIncentiveAd ("unity");
        SceneManager.LoadScene (0);
	}

	public void levelCompRestart(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();

		Time.timeScale =1;
		// The level-complete routine has already advanced levelno, so it is stepped back to replay
		// the finished level. After clearing level 5 the stored value is 6, and it becomes 5
		// again. The totallevels unlock count is left unchanged.
		PlayerPrefs.SetInt ("levelno", PlayerPrefs.GetInt ("levelno") - 1);
		AdsNetwork.ShowNonIncentiveAd ("chartboost");
		SceneManager.LoadScene (3);
	}

	/// <summary>
	/// Failing never changes levelno, so the same level reloads without adjustment.
	/// </summary>
	public void levelFailRestart(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();

		Time.timeScale =1;
		AdsNetwork.ShowNonIncentiveAd ("chartboost");
		SceneManager.LoadScene (3);
	}

	/// <summary>
	/// Loads the level selection scene by name rather than by build index.
	/// </summary>
	public void next(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Time.timeScale =1;
        SceneManager.LoadScene ("LevelSelection");
	}

	/// <summary>
	/// Hides the objective briefing and shows the timer; the time scale is not touched here.
	/// </summary>
	public void skipObjective(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();

		objectivPanel.SetActive (false);
		timer.SetActive (true);
	}

	public void rateUS(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		// The link comes from UserPreferences. The panel is hidden right after the call whether or
		// not the page opens.
		Application.OpenURL (UserPreferences.rateUsLink);
		rateUsPanel.SetActive (false);
	}
	public void no(){
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		rateUsPanel.SetActive (false);
	}

	/// <summary>
	/// Each promotion handler from here on plays the button sound and opens one fixed store page.
	/// The plain, s_ and W_ groups differ only in the identifier of the page they open.
	/// </summary>
	public void promotionImpossibleTracks()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.tracksone");
	}
	public void promotionUSTruck()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.truckone");
	}
	public void promotionPoliceHorse()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.horseone");
	}
	public void promotionCoastGuardBeachRescue()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.beachone");
	}
	public void promotionWaterSurfer()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.surferone");
	}
	public void promotionMonsterHero()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.monsterone");
	}
	public void promotionSuperSpider()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.spiderone");
	}

	public void s_promotionImpossibleTracks()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.trackstwo");
	}	
	public void s_promotionUSTruck()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.trucktwo");
	}
	public void s_promotionCoastGuardBeachRescue()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.beachtwo");
	}	
	public void s_promotionBottleShooter()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.bottleone");
	}	
	public void s_promotionMonsterHero()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.monstertwo");
	}	
	public void s_promotionZombieKiller()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.zombieone");
	}
	public void s_promotionTaxi()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.taxione");
	}	
	public void s_promotionNinja()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.ninjaone");
	}	
	public void s_promotionGrandGangster()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.gangsterone");
	}


	public void W_promotionImpossibleTracks()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.tracksthree");
	}
	public void W_promotionPoliceHorse()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.horsetwo");
	}	
	public void W_promotionCoastGuardBeachRescue()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.beachthree");
	}	
	public void W_promotionBottleShooter()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.bottletwo");
	}	
	public void W_promotionSuperHero()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.spidertwo");
	}	
	public void W_promotionMonsterHero()
	{
		if(SoundManager.instance != null)
			SoundManager.instance.playGenralButtonSound();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.monsterthree");
	}

}
