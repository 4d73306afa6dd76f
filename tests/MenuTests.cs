/*
 * Checks the menu-side scripts: splash and loading screens, the main menu with its garage, mode
 * and level lists, promotion screens and banners, and the user preference set. Each test builds
 * scripts or a prepared level-list scene, calls their public methods and advances the host's
 * simulated time. It then reads the active scene, opened links, logs, PlayerPrefs, panel states
 * and the last ad network asked for. Scripts only request scene changes, and the host applies them
 * on a later frame, so most ActiveScene checks follow a Host.Frame or Host.Run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : EngineTest
{
    /// <summary>
    /// A scene loaded by build index has no name here, so its index is returned as text. After a
    /// plain reset "0" is also the scene in place before any load.
    /// </summary>
    static string ActiveScene()
    {
        Scene scene = SceneManager.GetActiveScene();
        return scene.name ?? scene.buildIndex.ToString();
    }

    /// <summary>
    /// Counts only plays of the button clip on its dedicated source, so other sounds and other
    /// sources don't inflate the number.
    /// </summary>
    static int Clicks(SoundManager sound)
    {
        return Host.Played.Count(p => p.Key == sound.generalButtonAudioSource && p.Value == sound.generalButtonClip);
    }

    [Fact]
    public void Job01_SplashLoadsBuildIndexOne()
    {
        // With no other set-up, the splash loads build index 1 within a second of starting.
        Scenes.Make("splash").AddComponent<AsynchLoading>();
        Host.Run(1);
        Assert.Equal("1", ActiveScene());
    }

    [Fact]
    public void Job02_MainMenuButtons()
    {
        LevelListScene s = Scenes.LevelList();
        Host.Frame();
        // The two link buttons open their links in call order; restore and removeAds only log
        // their names.
        s.menu.moreAps();
        s.menu.rateUS();
        Assert.Equal(new[] { UserPreferences.moreAppsLink, UserPreferences.rateUsLink }, Host.OpenedUrls);
        s.menu.restore();
        s.menu.removeAds();
        Assert.Equal(new[] { "restore", "removeAds" }, Host.Logs.TakeLast(2));

        // Escape opens the exit panel and asks unity for an ad. A second Escape while the panel is
        // open asks for none, which is why lastNetwork is cleared in between.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(s.menu.exitPanel.activeSelf);
        Assert.Equal("unity", AdsNetwork.lastNetwork);
        AdsNetwork.lastNetwork = null;
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Null(AdsNetwork.lastNetwork);
        s.menu.no();
        Assert.False(s.menu.exitPanel.activeSelf);
        s.menu.yes();
        Assert.True(Host.QuitAsked);

        // Play asks admob for an ad. Seven clicks in all come from moreAps, rateUS, restore,
        // removeAds, no, yes and play; the Escape presses add none. The PromoGame load lands on
        // the next frame.
        s.menu.play();
        Assert.Equal("admob", AdsNetwork.lastNetwork);
        Assert.Equal(7, Clicks(s.sound));
        Host.Frame();
        Assert.Equal("PromoGame", ActiveScene());
    }

    [Fact]
    public void Job03_GarageStepsOverTheVehiclesAndWraps()
    {
        LevelListScene s = Scenes.LevelList();
        Host.Frame();
        s.menu.goToItems();
        Assert.True(s.menu.garagePanel.activeSelf);
        Assert.False(s.menu.mainMenuPanel.activeSelf);

        // With three vehicles, previous from 0 wraps to 2. Two nexts go from 2 to 0 to 1, leaving
        // only item 1 shown and selected.
        s.menu.previousItem();
        Assert.Equal(2, s.menu.vCounter);
        s.menu.nextItem();
        s.menu.nextItem();
        Assert.Equal(new[] { false, true, false }, s.menu.items.Select(i => i.activeSelf));
        s.menu.selectItem();
        Assert.Equal("Selected vehicle number is: 1", Host.Logs.Last());

        s.menu.backItemSelection();
        Host.Frame();
        Assert.Equal("ModeSelection", ActiveScene());
    }

    [Fact]
    public void Job04_ModeAndLevelList()
    {
        Host.Reset(2);
        // With 3 levels unlocked, the lock images at indices 3 to 9 (levels 4 to 10) are shown and
        // the first three hidden. The list opens on the mode panel.
        PlayerPrefs.SetInt("totallevels", 3);
        LevelListScene s = Scenes.LevelList();
        Host.Frame();
        Assert.True(s.menu.modePanel.activeSelf);
        Assert.False(s.menu.levelSelectionPanel.activeSelf);
        Assert.Equal(Enumerable.Range(0, 10).Select(i => i >= 3), s.menu.lockImgs.Select(l => l.activeSelf));

        s.menu.selectMode(1);
        Assert.Equal(1, PlayerPrefs.GetInt("carrierMode"));
        Assert.False(s.menu.modePanel.activeSelf);
        Assert.True(s.menu.levelSelectionPanel.activeSelf);

        // The pressed button's name is the level number, so a button named 4 stores levelno 4.
        // Next keeps it, asks chartboost for an ad and swaps the list for the loading screen.
        s.menu.currentLevelNo(new GameObject("4"));
        Assert.Equal(4, PlayerPrefs.GetInt("levelno"));
        s.menu.Next();
        Assert.Equal("chartboost", AdsNetwork.lastNetwork);
        Assert.Equal(4, PlayerPrefs.GetInt("levelno"));
        Assert.False(s.menu.levelSelectionPanel.activeSelf);
        Assert.True(s.loading.activeSelf);

        s.menu.backLevelSelection();
        Host.Frame();
        Assert.Equal("ModeSelection", ActiveScene());
    }

    [Fact]
    public void MainMenuManager_CapsLevelsOpensTheListOnceAndKeepsLevelnoOnUnknownButtons()
    {
        Host.Reset(2);
        // totallevels 12 is cut to 10, so no lock shows. A levelselection flag of 1 opens the
        // level list directly and is then cleared to 0.
        PlayerPrefs.SetInt("totallevels", 12);
        PlayerPrefs.SetInt("levelselection", 1);
        LevelListScene s = Scenes.LevelList();
        Host.Frame();
        Assert.Equal(10, PlayerPrefs.GetInt("totallevels"));
        Assert.All(s.menu.lockImgs, l => Assert.False(l.activeSelf));
        Assert.True(s.menu.levelSelectionPanel.activeSelf);
        Assert.False(s.menu.modePanel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("levelselection"));

        // A button named 11 is outside the list and leaves levelno unset, read back as 0; Next
        // then stores 1.
        s.menu.currentLevelNo(new GameObject("11"));
        Assert.Equal(0, PlayerPrefs.GetInt("levelno"));
        s.menu.Next();
        Assert.Equal(1, PlayerPrefs.GetInt("levelno"));
    }

    [Fact]
    public void Job05_PromotionScreensLaterAndPlayNow()
    {
        // PlayNow opens the promoted game's store page and loads the next scene after a delay:
        // still index 0 at 0.4 s, MainMenu by 0.6 s. The newer screen goes to ModeSelection
        // instead, within 0.6 s.
        Scenes.Make("promo").AddComponent<PromotionGame>().PlayNow();
        Host.Run(0.4f);
        Assert.Equal("0", ActiveScene());
        Host.Run(0.2f);
        Assert.Equal("MainMenu", ActiveScene());
        Scenes.Make("promo").AddComponent<PromotionGameNew>().PlayNow();
        Host.Run(0.6f);
        Assert.Equal("ModeSelection", ActiveScene());
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.promo.first",
            "https://play.google.com/store/apps/details?id=com.example.promo.second" }, Host.OpenedUrls);

        // Later opens no link and has no delay: each screen's scene is active after one frame.
        Scenes.Make("promo").AddComponent<PromotionGame>().Later();
        Host.Frame();
        Assert.Equal("MainMenu", ActiveScene());
        Scenes.Make("promo").AddComponent<PromotionGameNew>().Later();
        Host.Frame();
        Assert.Equal("ModeSelection", ActiveScene());
    }

    [Fact]
    public void Job05_PromotionButtonsOpenTheirOwnPages()
    {
        SoundManager sound = Scenes.Sound();
        var menu = Scenes.Make("menu").AddComponent<MainMenuManager>();
        var ui = Scenes.Make("ui").AddComponent<GamePlayUI>();
        Host.Frame();
        // Every public method of the two classes whose name contains promotion is found by
        // reflection and called with no arguments. Each must open a different link and play one
        // click, 46 in all, so adding or removing such a method changes the expected counts.
        var buttons = typeof(MainMenuManager).GetMethods().Where(m => m.Name.Contains("promotion")).Select(m => (m, (object)menu))
            .Concat(typeof(GamePlayUI).GetMethods().Where(m => m.Name.Contains("promotion")).Select(m => (m, (object)ui))).ToList();
        foreach (var (method, target) in buttons)
            method.Invoke(target, null);
        Assert.Equal(46, buttons.Count);
        Assert.Equal(46, Host.OpenedUrls.Distinct().Count());
        Assert.Equal(46, Clicks(sound));

        // Promo opens its url field and NewGamePromo1 its str field, in that order.
        var promo = Scenes.Make("banner").AddComponent<Promo>();
        promo.url = "https://store.example/one";
        promo.OnPromo();
        var promo1 = Scenes.Make("banner").AddComponent<NewGamePromo1>();
        promo1.str = "https://store.example/two";
        promo1._OnPromo();
        Assert.Equal(new[] { promo.url, promo1.str }, Host.OpenedUrls.TakeLast(2));
    }

    [Fact]
    public void Job05_RotatingPromoImages()
    {
        // Two rotators of three images each. All images stay on until about 5 s, and then each
        // rotator shows only its first. The later checks (second image at 9.1 s, first again at
        // 17.1 s) fit one step every 4 s over three images.
        var images = Enumerable.Range(0, 6).Select(i => Scenes.Make("image" + i)).ToArray();
        Scenes.Make("promo").AddComponent<NewScriptPromo>().obj = images.Take(3).ToArray();
        var promo2 = Scenes.Make("promo2").AddComponent<NewScriptPromo2>();
        promo2.obj = images.Skip(3).ToArray();
        Host.Run(4.9f);
        Assert.All(images, i => Assert.True(i.activeSelf));
        Host.Run(0.2f);
        Assert.Equal(new[] { true, false, false, true, false, false }, images.Select(i => i.activeSelf));
        Host.Run(4);
        Assert.Equal(new[] { false, true, false, false, true, false }, images.Select(i => i.activeSelf));
        Host.Run(8);
        Assert.Equal(new[] { true, false, false, true, false, false }, images.Select(i => i.activeSelf));

        // The three click handlers open three different links.
        promo2.OnClick1();
        promo2.OnClick2();
        promo2.OnClick3();
        Assert.Equal(3, Host.OpenedUrls.Distinct().Count());
    }

    [Fact]
    public void Job06_LoadingSwitchesToGamePlayAtSixtyPercent()
    {
        // With the default level, Next starts the loading bar. At 4.5 s it is half full and no
        // scene has loaded; GamePlay is active a second later, once the bar has passed the switch
        // point.
        LevelListScene s = Scenes.LevelList();
        Host.Frame();
        s.menu.Next();
        Host.Run(4.5f);
        Assert.Equal(0.5f, s.bar.fillAmount);
        Assert.Equal("0", ActiveScene());
        Host.Run(1);
        Assert.Equal("GamePlay", ActiveScene());
    }

    [Fact]
    public void Job06_SceneLodingShowsTheProgressRoundedUp()
    {
        // The loading screen starts inactive and is shown within two frames. A load progress of
        // 0.1 is divided by 0.9 to give 0.111, which the text rounds up to 12% and the slider
        // shows as is. After a further second the text reads 100% and GamePlay is active.
        var loding = Scenes.Make("loader").AddComponent<SceneLoding>();
        loding.lodingScene = Scenes.Make("lodingScene", false);
        loding.progressText = Text("percent");
        loding.progressBar = Scenes.Make("bar").AddComponent<UnityEngine.UI.Slider>();
        Host.Frame();
        Host.Frame();
        Assert.True(loding.lodingScene.activeSelf);
        Assert.Equal("12%", loding.progressText.text);
        Assert.Equal(0.1f / 0.9f, loding.progressBar.value);
        Host.Run(1);
        Assert.Equal("100%", loding.progressText.text);
        Assert.Equal("GamePlay", ActiveScene());
    }

    [Fact]
    public void Job12_UserPreferencesPicksThe4WGSet()
    {
        // The three static links are blanked first, so the values checked can only come from this
        // component. Adding it selects the 4WG set, stores that key under UserPref and fills all
        // three links.
        UserPreferences.moreAppsLink = UserPreferences.rateUsLink = UserPreferences.unityGameId = string.Empty;
        Scenes.Make("prefs").AddComponent<UserPreferences>();
        Assert.Equal("4WG", PlayerPrefs.GetString("UserPref", null));
        Assert.Equal("https://store.example/apps/developer?id=Publisher+Three", UserPreferences.moreAppsLink);
        Assert.Equal("https://store.example/apps/details?id=com.example.gamethree", UserPreferences.rateUsLink);
        Assert.Equal("YOUR_UNITY_GAME_ID", UserPreferences.unityGameId);
    }
}
