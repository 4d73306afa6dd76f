/*
 * Drives the gameplay level scene through the engine host. Each test writes the level number and
 * mode into PlayerPrefs, builds the scene with Scenes.GamePlay and runs one frame so the level
 * scripts start. It then collides tagged props with the dinosaur, calls the UI's button methods or
 * advances simulated time. Results are read from the scene's texts and panels, from PlayerPrefs,
 * from the host's logs, played clips and scene loads, and from the ad network last asked for.
 * Engine state is static, so every test relies on the reset in the EngineTest constructor.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CityTests : EngineTest
{
    /// <summary>
    /// The level scripts read levelno and carrierMode from PlayerPrefs when they start, so both are
    /// written before the scene is built, and the single Host.Frame runs that start-up. Mode 1 is
    /// the mode in which hits on the level's target are counted; the mode 0 test shows no score.
    /// </summary>
    static GamePlayScene Level(int levelno, int carrierMode = 1)
    {
        PlayerPrefs.SetInt("levelno", levelno);
        PlayerPrefs.SetInt("carrierMode", carrierMode);
        GamePlayScene s = Scenes.GamePlay();
        Host.Frame();
        return s;
    }

    /// <summary>
    /// Builds a prop whose tag names its kind and gives it an Animator, because a person's death is
    /// read from its isdead flag. It then reports one collision with the dinosaur.
    /// </summary>
    static GameObject Hit(GamePlayScene s, string tag)
    {
        var thing = Scenes.Make(tag);
        thing.tag = tag;
        thing.AddComponent<Animator>();
        Host.Collide(s.dino, thing);
        return thing;
    }

    /// <summary>
    /// Last with a predicate throws InvalidOperationException when nothing has been played on that
    /// source, which fails the calling test.
    /// </summary>
    static AudioClip LastClip(AudioSource source)
    {
        return Host.Played.Last(p => p.Key == source).Value;
    }

    [Fact]
    public void Job07_LevelStartSetsTheGoalTypesTheMissionAndSkipsTheObjective()
    {
        // Level 2 asks for 4 mailboxes, places the dinosaur at (20, 0, 0) and logs its spawn
        // point.
        GamePlayScene s = Level(2);
        Assert.Equal(4, s.levels.destroyObjectLimit);
        Assert.Equal("mailbox", s.levels.mailbox);
        Assert.Equal(new Vector3(20, 0, 0), s.dino.transform.position);
        Assert.Contains("spawn2", Host.Logs);
        // The mission sentence is typed one letter at a time, with a typewriter click per letter.
        // One letter shows right after start, two by 0.11 s, and the whole 21-character sentence
        // within a further 3 s.
        Assert.Equal("D", s.mission.text);
        Host.Run(0.11f);
        Assert.Equal("De", s.mission.text);
        Assert.Equal(s.sound.typewriter, LastClip(s.sound.soundManagerAudioSource));
        Host.Run(3);
        Assert.Equal("Destroy 4 Mail Boxes.", s.mission.text);

        s.ui.skipObjective();
        Assert.False(s.ui.objectivPanel.activeSelf);
        Assert.True(s.ui.timer.activeSelf);
    }

    [Fact]
    public void LevelStart_OutsideOneToTenHasNoGoalAndTypesTheInspectorText()
    {
        // Set without the Level helper, so carrierMode is not written and no frame runs before the
        // inspector text is put in place. Out of range, the level sets no goal or target names,
        // leaves the dinosaur at the origin, and types back the two letters of the existing text
        // within half a second.
        PlayerPrefs.SetInt("levelno", 11);
        GamePlayScene s = Scenes.GamePlay();
        s.mission.text = "Go";
        Host.Run(0.5f);
        Assert.Equal(0, s.levels.destroyObjectLimit);
        Assert.All(new[] { s.levels.mailbox, s.levels.phoneboth, s.levels.tree, s.levels.humen, s.levels.streetlight }, Assert.Empty);
        Assert.Equal(new Vector3(), s.dino.transform.position);
        Assert.Equal("Go", s.mission.text);
    }

    [Fact]
    public void Job08_CareerHitsOfTheLevelsTargetWinIt()
    {
        // Level 7's target is people, with a limit of 4; each hit sets isdead and plays the death
        // sound.
        GamePlayScene s = Level(7);
        var people = Enumerable.Range(0, 4).Select(i => Hit(s, "humen")).ToList();
        Assert.All(people, p => Assert.True(p.GetComponent<Animator>().GetBool("isdead")));
        Assert.Equal(s.sound.humanDeath, LastClip(s.sound.soundManagerAudioSource));
        // The counter text is refreshed on the following frame, hence the extra Host.Frame before
        // reading 4/4.
        Host.Frame();
        Assert.Equal("4/4", s.manager._text.text);
        // The success panel is held back: it is still hidden 2.4 s after the win and shown by 2.8
        // s. By then levelno and totallevels have both moved to 8, an ad was asked of the unity
        // network and timeScale is near zero.
        Host.Run(2.4f);
        Assert.False(s.ui.successPanel.activeSelf);
        Host.Run(0.4f);
        Assert.True(s.ui.successPanel.activeSelf);
        Assert.False(s.ui.rateUsPanel.activeSelf);
        Assert.Equal(8, PlayerPrefs.GetInt("levelno"));
        Assert.Equal(8, PlayerPrefs.GetInt("totallevels"));
        Assert.Equal("unity", AdsNetwork.lastNetwork);
        Assert.True(Time.timeScale < 0.001f);
    }

    [Fact]
    public void Job08_OtherModesClearHitsWithoutScoring()
    {
        // In mode 0 a hit mailbox loses its tag and a hit person still dies, but
        // destroyObjectCounter stays 0. By 3.6 s the dead person is destroyed, which the stub's
        // bool conversion reports as false.
        GamePlayScene s = Level(1, 0);
        GameObject mailbox = Hit(s, "mailbox");
        Assert.Equal("Untagged", mailbox.tag);
        Assert.Equal(s.sound.pickUp, LastClip(s.sound.soundManagerAudioSource));
        GameObject person = Hit(s, "humen");
        Assert.True(person.GetComponent<Animator>().GetBool("isdead"));
        Assert.Equal(0, s.levels.destroyObjectCounter);
        Host.Run(3.6f);
        Assert.False(person);
    }

    [Fact]
    public void DinoCollisions_ScoresOnlyTheLevelsTargetOnce()
    {
        // Level 1 counts mailboxes. The tree keeps its tag and scores nothing, and the person dies
        // without scoring. Colliding twice with the same mailbox still leaves the count at 1.
        GamePlayScene s = Level(1);
        GameObject tree = Hit(s, "tree");
        Assert.Equal("tree", tree.tag);
        GameObject person = Hit(s, "humen");
        Assert.True(person.GetComponent<Animator>().GetBool("isdead"));
        Assert.Equal(s.sound.humanDeath, LastClip(s.sound.soundManagerAudioSource));
        GameObject mailbox = Hit(s, "mailbox");
        Assert.Equal(s.sound.pickUp, LastClip(s.sound.soundManagerAudioSource));
        Host.Collide(s.dino, mailbox);
        Assert.Equal(1, s.levels.destroyObjectCounter);

        // With the dinosaur retagged Enemy, a fresh mailbox is not counted, so scoring depends on
        // the dinosaur's own tag.
        s.dino.tag = "Enemy";
        Hit(s, "mailbox");
        Assert.Equal(1, s.levels.destroyObjectCounter);
    }

    [Fact]
    public void GamePlaymanager_CompletesOnceAndNeverLowersTotallevels()
    {
        // totallevels starts at 5; completing level 4 stores levelno 5 and leaves totallevels at
        // 5. Ten completion checks give a single complete log, level 4 shows the rate-us panel
        // within 3 s, and two fail calls log fail only once.
        PlayerPrefs.SetInt("totallevels", 5);
        GamePlayScene s = Level(4);
        for (int i = 0; i < 10; i++)
            s.manager.checkTotalDestroyedObject();
        Host.Run(3);
        Assert.True(s.ui.rateUsPanel.activeSelf);
        Assert.Single(Host.Logs, "complete");
        Assert.Equal(5, PlayerPrefs.GetInt("levelno"));
        Assert.Equal(5, PlayerPrefs.GetInt("totallevels"));

        s.manager.levelFail();
        s.manager.levelFail();
        Assert.Single(Host.Logs, "fail");
    }

    [Fact]
    public void Job09_TimerRunsOutAndFailsTheLevel()
    {
        // The timer is set to 1:02 and started by skipping the objective. The display has no zero
        // padding: one second goes at once (1:1), and two more by 2.1 s give 1:0 and then 0:59.
        // After a further 59.5 s it reads 0:0, with the fail panel up, an ad asked for and time
        // stopped.
        GamePlayScene s = Level(1);
        s.timer.minutes = 1;
        s.timer.seconds = 2;
        s.ui.skipObjective();
        Host.Frame();
        Assert.Equal("1:1", s.timer.timerTxt.text);
        Host.Run(2.1f);
        Assert.Equal("0:59", s.timer.timerTxt.text);
        Host.Run(59.5f);
        Assert.Equal("0:0", s.timer.timerTxt.text);
        Assert.True(s.ui.failPanel.activeSelf);
        Assert.Equal("unity", AdsNetwork.lastNetwork);
        Assert.True(Time.timeScale < 0.001f);
    }

    /// <summary>
    /// Builds another gameplay scene with the PlayerPrefs left by the test, presses a button, then
    /// runs one frame, since scene loads take effect on a frame after the request. A scene loaded
    /// by number reports its build index.
    /// </summary>
    static string SceneAfter(Action<GamePlayUI> press)
    {
        GamePlayScene s = Scenes.GamePlay();
        Host.Frame();
        press(s.ui);
        Host.Frame();
        Scene scene = SceneManager.GetActiveScene();
        return scene.name ?? scene.buildIndex.ToString();
    }

    [Fact]
    public void Job10_GameplayMenu()
    {
        // Pause stops time, shows the pause panel and asks startapp for an ad; resume undoes the
        // first two. The four presses (pause, resume, rateUS, no) each play the general button
        // clip once.
        GamePlayScene s = Level(3);
        s.ui.pause();
        Assert.True(s.ui.pausePanel.activeSelf);
        Assert.True(Time.timeScale < 0.001f);
        Assert.Equal("startapp", AdsNetwork.lastNetwork);
        s.ui.resume();
        Assert.False(s.ui.pausePanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        s.ui.rateUsPanel.SetActive(true);
        s.ui.rateUS();
        Assert.Equal(UserPreferences.rateUsLink, Host.OpenedUrls.Last());
        Assert.False(s.ui.rateUsPanel.activeSelf);
        s.ui.rateUsPanel.SetActive(true);
        s.ui.no();
        Assert.False(s.ui.rateUsPanel.activeSelf);
        Assert.Equal(4, Host.Played.Count(p => p.Value == s.sound.generalButtonClip));

        // Both restarts reload build index 3, and pauseRestart puts timeScale back to 1. The two
        // main-menu buttons load index 0, and next loads LevelSelection by name. levelno stays 3
        // after next, while levelCompRestart takes it down by one, from 3 to 2.
        Assert.Equal("3", SceneAfter(ui => { ui.pause(); ui.pauseRestart(); }));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("3", SceneAfter(ui => ui.levelFailRestart()));
        Assert.Equal("0", SceneAfter(ui => ui.pauseMainMenu()));
        Assert.Equal("0", SceneAfter(ui => ui.levelEndMainMenu()));
        Assert.Equal("LevelSelection", SceneAfter(ui => ui.next()));
        Assert.Equal(3, PlayerPrefs.GetInt("levelno"));
        Assert.Equal("3", SceneAfter(ui => ui.levelCompRestart()));
        Assert.Equal(2, PlayerPrefs.GetInt("levelno"));
    }

    [Fact]
    public void Job11_SoundsPlayOnTheirSourcesAtTheirVolumes()
    {
        SoundManager sound = Scenes.Sound();
        Host.Frame();
        sound.playGenralButtonSound();
        Assert.Equal(sound.generalButtonClip, LastClip(sound.generalButtonAudioSource));
        Assert.True(sound.generalButtonAudioSource.isPlaying);
        // The general button clip has its own source, and every other sound goes through
        // soundManagerAudioSource. That source's volume is set on each play, as the typewriter's
        // 0.5 between two sounds at 1.0 shows. The scene's SoundManager is also the static
        // instance.
        foreach (var (play, clip, volume) in new (Action, AudioClip, float)[] {
            (sound.playHumanHitButtonSound, sound.humanHit, 1f), (sound.playTypeWriter, sound.typewriter, 0.5f),
            (sound.playHumenDeath, sound.humanDeath, 1f), (sound.playTypeWriter, sound.typewriter, 0.5f),
            (sound.pickUpItem, sound.pickUp, 1f) })
        {
            play();
            Assert.Equal(clip, LastClip(sound.soundManagerAudioSource));
            Assert.Equal(volume, sound.soundManagerAudioSource.volume);
        }
        Assert.Equal(SoundManager.instance, sound);
    }
}
