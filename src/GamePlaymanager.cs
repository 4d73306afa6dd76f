/*
 * Tracks the level goal. It counts destroyed objects against the limit that LevelsManager sets and
 * redraws the count every frame. When the limit is reached, or when failure is reported, it opens
 * the matching panel; 0.2 s later it requests an ad and nearly freezes scaled time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlaymanager : MonoBehaviour {
	public static GamePlaymanager _instance=null;
	public GameObject character;
	public GameObject DeadEnemy;
	public GameObject camera;
	public GameObject minimapTarget;
	public GameObject powerUpCapsul;
	public GameObject mainGate;
	public Text _text;
	void Awake(){
		_instance = this;
	}

	void LateUpdate(){
		// Shows progress as counter over limit, for example "3/8".
		_text.text =LevelsManager._instance.destroyObjectCounter+"/"+ LevelsManager._instance.destroyObjectLimit;
	}
	public void levelFail(){
		
		// The activeSelf check makes repeated failure calls act only once.
		if (!GamePlayUI._instance.failPanel.activeSelf) {
            Debug.Log("fail");
            
            GamePlayUI._instance.failPanel.SetActive (true);
			Invoke("levelEndDelay",0.2f);
		}
	}
	/// <summary>
	/// Waits 2.5 s of scaled time, then saves progress. For example, levelno 3 becomes 4, and
	/// totallevels rises to 4 only if it was lower, so replaying an early level never lowers the
	/// unlock count.
	/// </summary>
	IEnumerator levelComplete()
	{
		yield return new WaitForSeconds(2.5f);
		// Checked before the increment, so this matches completing level 1 or level 4.
		if(PlayerPrefs.GetInt ("levelno")==1 || PlayerPrefs.GetInt ("levelno")==4)
			GamePlayUI._instance.rateUsPanel.SetActive (true);
		if (!GamePlayUI._instance.successPanel.activeSelf) {
			Debug.Log("complete");
			GamePlayUI._instance.successPanel.SetActive(true);
			int levelno=PlayerPrefs.GetInt("levelno");
			levelno++;
			PlayerPrefs.SetInt("levelno",levelno);
			int totallevels=PlayerPrefs.GetInt ("totallevels");
			if(totallevels<levelno){
				totallevels=levelno;
				PlayerPrefs.SetInt ("totallevels",totallevels);
			}
			Invoke("levelEndDelay",0.2f);
		}
	}

	void levelEndDelay(){		
		if (GamePlayUI._instance.failPanel.activeSelf) {
			AdsNetwork.ShowNonIncentiveAd ("unity"); 
		} else {
			AdsNetwork.ShowNonIncentiveAd ("unity");  
		}
		Time.timeScale = 0.000001f;
	}
	public void checkTotalDestroyedObject(){
		LevelsManager._instance.destroyObjectCounter ++;
		// Equality rather than >= means the coroutine starts once, on the hit that reaches the
		// limit; later hits only raise the counter.
		if (LevelsManager._instance.destroyObjectLimit == LevelsManager._instance.destroyObjectCounter) {
			StartCoroutine("levelComplete");
		}
	}
}
