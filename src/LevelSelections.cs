/*
 * Shows only the level object chosen by "LevelID" and sets the static target total for it. Each
 * frame it checks the static shot count against that total, and on a match shows the win panel,
 * plays the win sound and may advance "UnlockLevel".
 */
using UnityEngine;

public class LevelSelections : MonoBehaviour {

    [SerializeField]
    private GameObject[] levels;
    private int levelNO;
    public static int pick_Target;
    public static int totel_Target = 0;
    /// <summary>
    /// Targets per level, indexed by LevelID, so LevelID must be 0 to 9; for example, LevelID 3
    /// needs 5 targets.
    /// </summary>
    private int[] targetsOfAllLevels = new int[10] { 2, 4, 5, 5, 7, 7, 9, 10, 11, 12 };

    private bool isActive = true;


    void Start()
    {
        for (int i = 0; i < levels.Length; i++)      ///////////Initial every LevelAre False ///////////////////////
        {
            levels[i].SetActive(false);
        }
        levelNO = PlayerPrefs.GetInt("LevelID", 0);
        totel_Target = targetsOfAllLevels[levelNO];
        levels[levelNO].SetActive(true);         ////////When Level is Set is Ture ////////////////
    }



    void Update()
    {
        if (totel_Target == pick_Target)
        {
            if(isActive.Equals(true))
                AdsNetwork.ShowNonIncentiveAd("unity");

            UI.ui_Intance.winPanel.SetActive(true);
            // Zeroing the count stops the win block from running again on the next frame.
            pick_Target = 0;
            GamePlaySound.audio_Instance.Audio.Pause();
            UI.ui_Intance.audio.PlayOneShot(UI.ui_Intance.levelCom_Sound);
            
            // Unlocking advances only when the level just won is the highest unlocked one: winning
            // LevelID 2 with UnlockLevel 2 makes it 3, and replaying level 0 changes nothing.
            if (PlayerPrefs.GetInt("LevelID", 1) == PlayerPrefs.GetInt("UnlockLevel", 0))
            {
                PlayerPrefs.SetInt("UnlockLevel", PlayerPrefs.GetInt("UnlockLevel", 0) + 1);
            }
            Debug.Log("LevelComplete..........");
        }
    }
}
