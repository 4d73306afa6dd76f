/*
 * Checks the shooter game's menus, level lists, level play, timer, health bar and HUD through the
 * Host and Scenes engine helpers. Each test builds components, drives them by calling their
 * handlers or advancing frames and seconds, then checks panels, stored PlayerPrefs, played sounds,
 * ads and the active scene. Two shared routines run one script against two menu types and against
 * two level-list types, each with its own log texts and pop-up time. Stored LevelID and
 * UnlockLevel and the static LevelSelections.pick_Target carry state between handlers, so tests
 * set them first where a result depends on them.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ShooterTests : EngineTest
{
    /// <summary>
    /// A handler's scene load is read only after one frame has run, so callers check the active
    /// name here and not right after the call.
    /// </summary>
    static string SceneAfterFrame()
    {
        Host.Frame();
        return SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// The select delegate receives bare new GameObjects, so routing can depend only on their
    /// names. The five selections must yield exactly the four given log lines in order.
    /// </summary>
    static void MenuRoutesByName(GameObject main, GameObject exit, Action<GameObject> select, string[] logs)
    {
        Host.Frame();
        foreach (string name in new[] { "Rate", "More", "Restore", "RemoveAids", "Other" })
            select(new GameObject(name));
        Assert.Equal(logs, Host.Logs);
        // Escape is handled on a frame, hence the frame before the panel check.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(exit.activeSelf && !main.activeSelf);
        // No closes the exit panel and restores the main one, Yes requests quit, and Play routes
        // to LevelSelection.
        select(new GameObject("No"));
        Assert.True(!exit.activeSelf && main.activeSelf);
        select(new GameObject("Yes"));
        Assert.True(Host.QuitAsked);
        select(new GameObject("Play"));
        Assert.Equal("LevelSelection", SceneAfterFrame());
    }

    [Fact]
    public void Job15_MainMenusRouteByButtonName()
    {
        var menuObject = Scenes.Make("menu");
        AudioSource audio = menuObject.AddComponent<AudioSource>();
        var menu = menuObject.AddComponent<MainMenus>();
        menu.clickSound = Scenes.Clip("click");
        menu.ePanel = Scenes.Make("exit");
        menu.mainPanel = Scenes.Make("main");
        MenuRoutesByName(menu.mainPanel, menu.ePanel, menu._OnSelect,
            new[] { "RateUs", "More", "Restore...........", "Remove Aids......" });
        // MenuRoutesByName makes eight selections, and seven click plays on this AudioSource are
        // expected.
        Assert.Equal(7, Host.Played.Count(p => p.Key == audio && p.Value == menu.clickSound));

        // Host.Logs accumulates and is compared whole, so the first menu's lines must be dropped
        // before the second menu runs.
        Host.Logs.Clear();
        var manu = Scenes.Make("menu").AddComponent<MainsManu>();
        manu.exitPanel = Scenes.Make("exit");
        // The main panel starts inactive here, and the No step must still show it.
        manu.mainPanel = Scenes.Make("main", false);
        MenuRoutesByName(manu.mainPanel, manu.exitPanel, manu._OnClick,
            new[] { "RateUs...", "More...", "Restore...", "RemoveAids..." });
    }

    /// <summary>A level list of five levels with UnlockLevel 1 stored: levels 1 and 2 are open.</summary>
    static T LevelList<T>() where T : MonoBehaviour, new()
    {
        PlayerPrefs.SetInt("UnlockLevel", 1);
        Scenes.Begin();
        var listObject = Scenes.Make("list");
        listObject.AddComponent<AudioSource>();
        T typed = listObject.AddComponent<T>();
        // dynamic lets one builder set the same-named fields on either list type.
        dynamic list = typed;
        list.clickSound = Scenes.Clip("click");
        list.popUp = Scenes.Make("popUp");
        list.locks = Enumerable.Range(1, 5).Select(i => Scenes.Make("lock" + i)).ToArray();
        list.unlocks = Enumerable.Range(1, 5).Select(i => Scenes.Make("unlock" + i)).ToArray();
        // Only LevelS_UI takes a levels array.
        if (list is LevelS_UI)
            list.levels = Enumerable.Range(1, 5).Select(i => Scenes.Make("level" + i)).ToArray();
        // All fields are assigned between Begin and Open, and one frame runs before the list is
        // returned.
        Scenes.Open();
        Host.Frame();
        return typed;
    }

    static void PicksOpenLevelsOnly(MonoBehaviour levelList, Action<GameObject> pick, float popUpSeconds)
    {
        dynamic list = levelList;
        GameObject[] locks = list.locks, unlocks = list.unlocks;
        GameObject popUp = list.popUp;
        Assert.Equal(new[] { false, false, true, true, true }, locks.Select(l => l.activeSelf));
        // LevelID reads 1 before any pick.
        Assert.Equal(1, PlayerPrefs.GetInt("LevelID"));
        // Button names are one-based: picking "1" stores LevelID 0 and shows only the first unlock
        // marker.
        pick(new GameObject("1"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelID"));
        Assert.Equal(new[] { true, false, false, false, false }, unlocks.Select(u => u.activeSelf));
        // Level 4 is locked, so the pick only shows the pop-up and leaves LevelID and the markers
        // as they were.
        pick(new GameObject("4"));
        Assert.True(popUp.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("LevelID"));
        Assert.Equal(new[] { true, false, false, false, false }, unlocks.Select(u => u.activeSelf));
        // The pop-up is checked 0.1 s either side of popUpSeconds: still shown just before, hidden
        // just after.
        Host.Run(popUpSeconds - 0.1f);
        Assert.True(popUp.activeSelf);
        Host.Run(0.2f);
        Assert.False(popUp.activeSelf);
    }

    [Fact]
    public void Job16_LevelListsOpenUnlockedLevelsAndMoveOn()
    {
        var list = LevelList<_UIOfLevelSelection>();
        PicksOpenLevelsOnly(list, list.OnClick, 2);
        // onNext shows a chartboost ad and loads Loding.
        list.onNext();
        Assert.Equal("chartboost", AdsNetwork.lastNetwork);
        Assert.Equal("Loding", SceneAfterFrame());
        LevelList<_UIOfLevelSelection>().onBack();
        Assert.Equal("ModeSelection", SceneAfterFrame());

        var list2 = LevelList<LevelS_UI>();
        PicksOpenLevelsOnly(list2, list2._OnLevelSelect, 1);
        // LevelS_UI routes Next and Back through one handler by the GameObject's name.
        list2.onNextBack(new GameObject("Next"));
        Assert.Equal("Loding", SceneAfterFrame());
        LevelList<LevelS_UI>().onNextBack(new GameObject("Back"));
        Assert.Equal("MainMenu", SceneAfterFrame());
    }

    [Fact]
    public void Job17_LevelPlayCountsTargetsAndWins()
    {
        // Level 2 with 2 as the highest unlocked level, so winning it must raise UnlockLevel to 3.
        PlayerPrefs.SetInt("LevelID", 2);
        PlayerPrefs.SetInt("UnlockLevel", 2);
        var scene = new ShooterScene();
        var hud = Scenes.Make("hud").AddComponent<_UI>();
        hud.t_Targets = Text("total");
        hud.p_targets = Text("shot");
        Host.Frame();
        // Of the ten level objects only index 2, matching LevelID, is active.
        Assert.Equal(Enumerable.Range(0, 10).Select(i => i == 2), scene.levelObjects.Select(l => l.activeSelf));
        Assert.Equal("/ 5", scene.ui.t_Targets.text);
        Assert.Equal("0", scene.ui.targetDestroyed.text);
        Assert.Equal("Totel :5", hud.t_Targets.text);
        Assert.Equal("Shoot :0", hud.p_targets.text);
        Assert.False(scene.ui.winPanel.activeSelf);

        // pick_Target is static and counts shots; the HUD shows it after the next frame, and
        // reaching 5, the target total, wins the level.
        LevelSelections.pick_Target = 4;
        Host.Frame();
        Assert.Equal("Shoot :4", hud.p_targets.text);
        LevelSelections.pick_Target = 5;
        Host.Frame();
        Assert.True(scene.ui.winPanel.activeSelf);
        Assert.False(scene.music.Audio.isPlaying);
        Assert.Equal(scene.ui.levelCom_Sound, Host.Played.Last().Value);
        Assert.Equal("unity", AdsNetwork.lastNetwork);
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockLevel"));
    }

    [Fact]
    public void LevelSelections_WinningAnEarlierLevelUnlocksNothing()
    {
        // Level 1 lies below the unlocked level 3, so winning it with four shots leaves
        // UnlockLevel at 3.
        PlayerPrefs.SetInt("LevelID", 1);
        PlayerPrefs.SetInt("UnlockLevel", 3);
        var scene = new ShooterScene();
        LevelSelections.pick_Target = 4;
        Host.Frame();
        Assert.True(scene.ui.winPanel.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockLevel"));
    }

    [Fact]
    public void Job17_TimeCounterCountsDownAndFails()
    {
        var scene = new ShooterScene();
        var counter = Scenes.Make("clock").AddComponent<TimeCounter>();
        counter.time = Text("time");
        Host.Frame();
        Assert.Equal("2:00", counter.time.text);
        // The readings match one whole-second step down from 120: 1.05 s gives one step and 1:59,
        // 55.05 s in total gives 55 steps and 65 s left, shown 1:05, and 120.05 s reads 0:00.
        Host.Run(1.05f);
        Assert.Equal("1:59", counter.time.text);
        Host.Run(54);
        Assert.Equal("1:05", counter.time.text);
        Host.Run(65);
        Assert.Equal("0:00", counter.time.text);
        FailsAfter(scene, 1);
    }

    /// <summary>The music has stopped for the fail sound; the fail panel, an ad and a stop of time follow.</summary>
    static void FailsAfter(ShooterScene scene, float seconds)
    {
        // Music and fail sound are checked at once; the fail panel is checked 0.1 s before and
        // after the given delay.
        Assert.False(scene.music.Audio.isPlaying);
        Assert.Equal(scene.ui.levelFail_Sound, Host.Played.Last().Value);
        Host.Run(seconds - 0.1f);
        Assert.False(scene.ui.failPanel.activeSelf);
        Host.Run(0.2f);
        Assert.True(scene.ui.failPanel.activeSelf);
        Assert.Equal("unity", AdsNetwork.lastNetwork);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void Job19_PlayerHealthBarFollowsHitsAndFailsAtZero()
    {
        var scene = new ShooterScene();
        var health = scene.dino.AddComponent<PlayerHealth>();
        var bar = Scenes.Make("bar").AddComponent<RectTransform>();
        bar.sizeDelta = new Vector2(100, 10);
        // Set assigns the component's field named healthbar.
        Set(health, "healthbar", bar);
        // Each 10-point hit shrinks the 100-wide bar by 10: one hit leaves 90, ten leave 0.
        health._PlayerHeathDec(10);
        Assert.Equal(90, bar.sizeDelta.x);
        for (int i = 0; i < 9; i++)
            health._PlayerHeathDec(10);
        Assert.Equal(0, bar.sizeDelta.x);
        // An eleventh hit at zero; across all eleven hits exactly one fail sound is played.
        health._PlayerHeathDec(10);
        Assert.Single(Host.Played, p => p.Value == scene.ui.levelFail_Sound);
        FailsAfter(scene, 2);
    }

    [Fact]
    public void Job20_HudMenus()
    {
        var scene = new ShooterScene();
        // Pause stops the music and time, swaps the pause panel for the pause button and shows a
        // chartboost ad; resume reverses all but the ad.
        scene.ui.onPause();
        Assert.False(scene.music.Audio.isPlaying);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(scene.ui.pausePanel.activeSelf && !scene.ui.pauseButton.activeSelf);
        Assert.Equal("chartboost", AdsNetwork.lastNetwork);
        scene.ui.onResume();
        Assert.True(scene.music.Audio.isPlaying);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(!scene.ui.pausePanel.activeSelf && scene.ui.pauseButton.activeSelf);
        scene.ui.onLater();
        Assert.False(scene.ui.ratePanel.activeSelf);
        scene.ui.onRate();
        Assert.Equal(UserPreferences.rateUsLink, Host.OpenedUrls.Last());
        // Four click sounds across pause, resume, later and rate.
        Assert.Equal(4, Host.Played.Count(p => p.Value == scene.ui.clickSound));

        // onNext advances the stored LevelID by one, 3 to 4, before loading LevelSelection.
        PlayerPrefs.SetInt("LevelID", 3);
        new ShooterScene().ui.onNext();
        Assert.Equal(4, PlayerPrefs.GetInt("LevelID"));
        Assert.Equal("LevelSelection", SceneAfterFrame());
        // pick_Target is static and outlives the scene, so onRestart must zero it; the restart
        // also shows a startapp ad.
        LevelSelections.pick_Target = 3;
        new ShooterScene().ui.onRestart();
        Assert.Equal(0, LevelSelections.pick_Target);
        Assert.Equal("startapp", AdsNetwork.lastNetwork);
        Assert.Equal("GamePlay", SceneAfterFrame());
        new ShooterScene().ui.onMainMenu();
        Assert.Equal("MainMenu", SceneAfterFrame());
    }
}
