/*
 * Cycles three promo images and opens a fixed store page for each of three click handlers.
 */
using UnityEngine;

public class NewScriptPromo2 : MonoBehaviour {
	public GameObject[] obj;
	bool isPromo2;
	int val = 0;
	// Use this for initialization
	void Start () {
		// The first swap comes after 5 seconds, then one every 4 seconds. obj needs at least three
		// entries; the order shown is 0, 1, 2 and then repeats.
		InvokeRepeating ("RotateImage", 5.0f, 4f);
	}
	void RotateImage () {
		if (val == 0) {
			obj [0].SetActive (true);
			obj [1].SetActive (false);
			obj [2].SetActive (false);
			val = 1;
		}
		else if (val == 1) {
			obj [0].SetActive (false);
			obj [1].SetActive (true);
			obj [2].SetActive (false);
			val = 2;
		} else {
			obj [0].SetActive (false);
			obj [1].SetActive (false);
			obj [2].SetActive (true);
			val = 0;
		}
	}
	public void OnClick1(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game25");
	}
	public void OnClick2(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game26");
	}
	public void OnClick3(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game27");
	}
}
