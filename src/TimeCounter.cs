/*
 * Counts down a per-level time limit shown as "m:ss". Start writes the limit for the current
 * LevelID into the label, parses it back and ticks once a second. At "0:00" ticking stops, the
 * music pauses and the fail sound plays; a second later the ad, the fail panel and a zero time
 * scale follow.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCounter : MonoBehaviour
{

    public Text time;
    private int minuts;
    private int seconds;

    void Start()
    {
        SetTime(PlayerPrefs.GetInt("LevelID",0));
        // SetTime must run first because the counters are parsed from the label. A LevelID outside
        // 0 to 9 leaves the label's existing text to be parsed.
        minuts = int.Parse(time.text.Split(':')[0]);
        seconds = int.Parse(time.text.Split(':')[1]);
        InvokeRepeating("StartCount", 1, 1);
    }

    public void StartCount()
    {
        // A minute is borrowed here: from 2:00, seconds becomes 60 and minutes 1, and the
        // decrement then shows 1:59.
        if (seconds == 0)
        {
            seconds = 60;
            minuts--;
        }
        seconds--;

        // Single-digit seconds get a leading zero, so 5 shows as 1:05 and the "0:00" check can
        // match.
        if (seconds.ToString().Length == 1)
            time.text = minuts.ToString() + ":0" + seconds.ToString();
        else
        {
            time.text = minuts.ToString() + ":" + seconds.ToString();
        }

        if (time.text.Equals("0:00"))
        {
            CancelInvoke();
            Invoke("Wait", 1);
            GamePlaySound.audio_Instance.Audio.Pause();
            UI.ui_Intance.audio.PlayOneShot(UI.ui_Intance.levelFail_Sound);
        }
    }

    void Wait()
    {
        AdsNetwork.ShowNonIncentiveAd("unity");
        UI.ui_Intance.failPanel.SetActive(true);
        Time.timeScale = 0;
              
    }

    public void SetTime(int levelId)
    {
        switch (levelId)
        {
            case 0:
                time.text = "2:00";
                break;

            case 1:
                time.text = "5:00";
                break;

            case 2:
                time.text = "7:00";
                break;

            case 3:
                time.text = "8:00";
                break;

            case 4:
                time.text = "8:00";
                break;

            case 5:
                time.text = "10:00";
                break;

            case 6:
                time.text = "10:00";
                break;

            case 7:
                time.text = "12:00";
                break;

            case 8:
                time.text = "14:00";
                break;

            case 9:
                time.text = "14:00";
                break;
        }
    }
}
