/*
 * Counts a minutes:seconds display down once per second and calls levelFail on GamePlaymanager
 * when both values reach zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour {

	public float minutes,seconds;
	public Text timerTxt;

	void Start () {
		InvokeRepeating ("timerFunction", 0, 1.0f);
	}

	void timerFunction () {

		seconds = seconds - 1;
		timerTxt.text = minutes.ToString()+":"+seconds.ToString();

		if (seconds == 0 && minutes > 0) {
			minutes--;
			// Resetting to 60 means the next tick shows 59; 2:01 ticks to 2:0, then becomes 1:60.
			seconds = 60;	
		}

		if (minutes == 0 && seconds == 0) {
			GamePlaymanager._instance.levelFail ();
		}
	}
	void Update () {

	}
}
