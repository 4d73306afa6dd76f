/*
 * Picks the briefing text for the stored "levelno", clears the Text, and then types it back one
 * character at a time with a sound per character.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class UITextTypeWriter : MonoBehaviour {
	Text txt;
    private string story;
	// Use this for initialization
	void Start () 
    {
        assigCurrentLevelText();
    }

    private void assigCurrentLevelText()
    {
        txt = GetComponent<Text>();
        // A "levelno" outside 1 to 10 matches no case, so whatever text the component already
        // holds is typed instead.
        switch (PlayerPrefs.GetInt("levelno"))
        {
            case 1:
                txt.text = "Ready to Destroy the City Step By Step. Your first task is to destroy 2 blue Mail Boxes.";
                break;
            case 2:
                txt.text = "Destroy 4 Mail Boxes.";
                break;
            case 3:
                txt.text = "Search and destroy 5 red phone booth at different location of city.";
                break;
            case 4:
                txt.text = "Destroy 9 red phone booth.";
                break;
            case 5:
                txt.text = "Now its time to destroy trees, Go and break 8 trees.";
                break;
            case 6:
                txt.text = "Go and break 12 trees.";
                break;
            case 7:
                txt.text = "You have done enough destruction in city, Now your target is to kill 4 civillions.";
                break;
            case 8:
                txt.text = "People are running randomly your task is to kill 7 civillions.";
                break;
            case 9:
                txt.text = "Destroy at least 8 city street lights.";
                break;
            case 10:
                txt.text = "Destroy at least 15 city street lights.";
                break;
        }

        story = txt.text;
        //Clean the text
        txt.text = string.Empty;
        // Starting the coroutine by name means the string has to match the method name PlayText.
        StartCoroutine("PlayText");
    }
	
    IEnumerator PlayText()
    {
        foreach (char c in story)
        {
            txt.text += c;
            // Waits 0.1 s per character, so a 20-character line takes about 2 seconds. The click
            // sounds after each wait, provided a SoundManager exists.
            yield return new WaitForSeconds(0.1f);

            if (SoundManager.instance != null)
            {
                SoundManager.instance.playTypeWriter();
            }
        }
    }
}
