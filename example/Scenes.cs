// The host's part for the city game's two scenes that one play goes through. Unity would load them
// from scene files, which are not written: here each object is built inactive under a scene root,
// given its inspector values, and the root is then activated, so that every Awake sees its values.
using UnityEngine;
using UnityEngine.UI;

public class LevelListScene
{
    public MainMenuManager menu;
    public GameObject loading;
    public Image bar;
    public SoundManager sound;
}

public class GamePlayScene
{
    public LevelsManager levels;
    public GamePlaymanager manager;
    public GamePlayUI ui;
    public Text mission;
    public Timer timer;
    public GameObject dino;
    public SoundManager sound;
}

public static class Scenes
{
    static GameObject root;

    public static GameObject Make(string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        if (root != null)
            go.transform.SetParent(root.transform);
        return go;
    }

    /// <summary>Starts a scene: what Make builds until Open waits under an inactive root.</summary>
    public static void Begin()
    {
        root = null;
        root = Make("scene", false);
    }

    public static void Open()
    {
        root.SetActive(true);
        root = null;
    }

    public static SoundManager Sound()
    {
        var sound = Make("SoundManager").AddComponent<SoundManager>();
        sound.soundManagerAudioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.generalButtonAudioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.generalButtonClip = Clip("click");
        sound.typewriter = Clip("typewriter");
        sound.humanHit = Clip("hit");
        sound.humanDeath = Clip("death");
        sound.pickUp = Clip("pickup");
        return sound;
    }

    public static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    /// <summary>The menu of the mode, garage and level screens: its panels, three vehicles, ten level
    /// locks and the loading object with its bar.</summary>
    public static LevelListScene LevelList()
    {
        Begin();
        var s = new LevelListScene();
        s.menu = Make("MainMenuManager").AddComponent<MainMenuManager>();
        s.menu.garagePanel = Make("garagePanel", false);
        s.menu.mainMenuPanel = Make("mainMenuPanel");
        s.menu.levelSelectionPanel = Make("levelSelectionPanel");
        s.menu.exitPanel = Make("exitPanel", false);
        s.menu.modePanel = Make("modePanel");
        s.menu.items = new GameObject[3];
        for (int i = 0; i < 3; i++)
            s.menu.items[i] = Make("vehicle" + i, i == 0);
        s.menu.totalVehicles = 3;
        s.menu.lockImgs = new GameObject[10];
        for (int i = 0; i < 10; i++)
            s.menu.lockImgs[i] = Make("lock" + (i + 1));
        s.loading = Make("loading", false);
        s.loading.AddComponent<Loading>().bar = s.bar = s.loading.AddComponent<Image>();
        s.menu.loading = s.loading;
        s.sound = Sound();
        Make("UserPreferences").AddComponent<UserPreferences>();
        Open();
        return s;
    }

    /// <summary>The city level: ten spawn points, the goal keeper with its label, the panels, the
    /// mission text, the timer (shown by skipObjective) and the Player dino.</summary>
    public static GamePlayScene GamePlay()
    {
        Begin();
        var s = new GamePlayScene();
        s.dino = Make("dino");
        s.dino.tag = "Player";
        s.dino.AddComponent<Collider>();
        s.dino.AddComponent<DinoCollisions>();
        s.levels = Make("LevelsManager").AddComponent<LevelsManager>();
        s.levels.characterSpawnPoint = new GameObject[10];
        for (int i = 0; i < 10; i++)
            (s.levels.characterSpawnPoint[i] = Make("spawn" + (i + 1))).transform.position = new Vector3(10 * (i + 1), 0, 0);
        s.manager = Make("GamePlaymanager").AddComponent<GamePlaymanager>();
        s.manager.character = s.dino;
        s.manager._text = Make("label").AddComponent<Text>();
        s.ui = Make("GamePlayUI").AddComponent<GamePlayUI>();
        s.ui.pauseBtn = Make("pauseBtn");
        s.ui.successPanel = Make("successPanel", false);
        s.ui.failPanel = Make("failPanel", false);
        s.ui.timesUpPanel = Make("timesUpPanel", false);
        s.ui.pausePanel = Make("pausePanel", false);
        s.ui.objectivPanel = Make("objectivPanel");
        s.ui.rateUsPanel = Make("rateUsPanel", false);
        s.ui.timer = Make("timer", false);
        s.timer = s.ui.timer.AddComponent<Timer>();
        s.timer.minutes = 2;
        s.timer.seconds = 1;
        s.timer.timerTxt = s.ui.timer.AddComponent<Text>();
        s.mission = Make("mission").AddComponent<Text>();
        s.mission.gameObject.AddComponent<UITextTypeWriter>();
        s.sound = Sound();
        Open();
        return s;
    }
}
