/*
 * Loads the gameplay scene asynchronously with activation held back and fills a progress bar on a
 * fixed timer. The scene is released once the bar reaches 60 percent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Loading : MonoBehaviour {

	private string sceneName="GamePlay";
	private AsyncOperation async;
	private float percent = 0;
	private string str = string.Empty;
	
	public Image bar;
	void OnEnable () 
	{
		sceneName = "GamePlay";
		StartCoroutine (LoadScene ());
	}
	
	IEnumerator LoadScene () {
		if (sceneName == string.Empty) {
			yield break;
		}
		
		load();				
		async = Application.LoadLevelAsync (sceneName);
		async.allowSceneActivation=false;
		yield return async;
	}
	
	void SwitchScene () {
		Debug.Log ("switching");
		if (async != null) {
			async.allowSceneActivation=true;
		}
	}
	public void ActivateScene()
	{
		if (async != null) {
			async.allowSceneActivation = true;
		}
	}
	void load () {
		InvokeRepeating ("ProgressBarCount", 0f, 1f);
	}
	
	/// <summary>
	/// Runs once per scaled second starting at time 0, so the sixth call, about five seconds in,
	/// reaches 60 and allows activation. Percent stays a multiple of 10, so the float equality
	/// checks match exactly.
	/// </summary>
	void ProgressBarCount () {
		
		percent=percent+10;
		
		if(percent==60)
		{
			ActivateScene();
		}
		if(percent==100)
		{
			CancelInvoke("ProgressBarCount");
		}
		bar.GetComponent<Image>().fillAmount=percent/100;
	}
}
