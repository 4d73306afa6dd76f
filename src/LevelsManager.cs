/*
 * Configures the current level from the saved levelno. It sets how many objects must be destroyed,
 * names the single target category for the level and moves the player character to that level's
 * spawn point.
 */
using UnityEngine;
using System.Xml.Serialization;

public class LevelsManager : MonoBehaviour {
	public static LevelsManager _instance=null;
	public GameObject[] levels;
	public GameObject[] characterSpawnPoint;
    bl_MiniMapItem[] mmi;
    public int destroyObjectLimit;
	public int destroyObjectCounter;
	public string mailbox;
	public string phoneboth;
	public string tree;
	public string humen;
	public string streetlight;
    void Awake()
    {
    }
	void Start () {
        // _instance is assigned in Start, so scripts that read it in their own Awake see null.
        // Reading GamePlaymanager._instance below works because the Awake of each object present
        // at scene load runs before any Start.
        _instance = this;
		// All target names are cleared first, so only the one that loadLevel sets is non-empty.
		mailbox = phoneboth = tree = humen = streetlight = string.Empty;
		loadLevel ();
	}

	void loadLevel(){
		// Levels pair up by category: 1–2 mailbox, 3–4 phoneboth, 5–6 tree, 7–8 humen and 9–10
		// streetlight. Level n uses characterSpawnPoint[n-1], so the array needs at least ten
		// entries. A levelno outside 1–10 matches no case, which leaves the limit at its inspector
		// value, every name empty and the character where it was.
		switch (PlayerPrefs.GetInt ("levelno")) {
		case 1:			
			destroyObjectLimit=2;
			mailbox="mailbox";
			Debug.Log(characterSpawnPoint[0].gameObject.name);
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[0].transform.position;
			break;
		case 2:
			destroyObjectLimit=4;
			mailbox="mailbox";
			Debug.Log(characterSpawnPoint[1].gameObject.name);
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[1].transform.position;
			break;

		case 3:
			destroyObjectLimit=5;
			phoneboth="phoneboth";
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[2].transform.position;
			break;
		case 4:
			destroyObjectLimit=9;
			phoneboth="phoneboth";
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[3].transform.position;
			break;

		case 5:
			destroyObjectLimit=8;
			tree="tree";
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[4].transform.position;
			break;
		case 6:
			destroyObjectLimit=12;
			tree="tree";
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[5].transform.position;
			break;

		case 7:
			destroyObjectLimit=4;
			humen="humen";
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[6].transform.position;
			break;
		case 8:
			destroyObjectLimit=7;
			humen="humen";
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[7].transform.position;
			break;

		case 9:
			destroyObjectLimit=8;
			streetlight="streetlight";
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[8].transform.position;
			break;
		case 10:
			destroyObjectLimit=15;
			streetlight="streetlight";
			GamePlaymanager._instance.character.transform.position=characterSpawnPoint[9].transform.position;
			break;
		}
	}
}
