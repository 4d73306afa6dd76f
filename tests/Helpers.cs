using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine with no ad asked for.</summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        Host.Reset();
        AdsNetwork.lastNetwork = null;
        LevelSelections.pick_Target = 0;
    }

    /// <summary>Sets a private [SerializeField] field, as the scene's inspector values would.</summary>
    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    protected static Text Text(string name)
    {
        return Scenes.Make(name).AddComponent<Text>();
    }
}

/// <summary>A level of the shooter: the level objects, the HUD with its panels and sounds, the music,
/// and the player's dinosaur facing +z.</summary>
public class ShooterScene
{
    public GameObject[] levelObjects = new GameObject[10];
    public UI ui;
    public AudioSource hudAudio;
    public GamePlaySound music;
    public GameObject dino;

    public ShooterScene(bool withLevels = true)
    {
        Scenes.Begin();
        if (withLevels)
        {
            for (int i = 0; i < 10; i++)
                levelObjects[i] = Scenes.Make("level" + (i + 1));
            var levels = Scenes.Make("LevelSelections").AddComponent<LevelSelections>();
            EngineTest.Set(levels, "levels", levelObjects);
        }
        var hud = Scenes.Make("UI");
        hudAudio = hud.AddComponent<AudioSource>();
        ui = hud.AddComponent<UI>();
        ui.pausePanel = Scenes.Make("pausePanel");
        ui.winPanel = Scenes.Make("winPanel");
        ui.failPanel = Scenes.Make("failPanel");
        ui.ratePanel = Scenes.Make("ratePanel");
        ui.pauseButton = Scenes.Make("pauseButton");
        ui.t_Targets = Scenes.Make("t_Targets").AddComponent<Text>();
        ui.targetDestroyed = Scenes.Make("targetDestroyed").AddComponent<Text>();
        ui.levelCom_Sound = Scenes.Clip("levelComplete");
        ui.levelFail_Sound = Scenes.Clip("levelFail");
        ui.clickSound = Scenes.Clip("click");
        var musicObject = Scenes.Make("music");
        musicObject.AddComponent<AudioSource>();
        music = musicObject.AddComponent<GamePlaySound>();
        dino = Scenes.Make("dino");
        dino.tag = "Player";
        dino.AddComponent<Collider>();
        dino.AddComponent<Animator>();
        dino.AddComponent<SimpleAllosaurusUserController>();
        dino.AddComponent<Raycast>();
        Scenes.Open();
        Host.Frame();
    }
}
