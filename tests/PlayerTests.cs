/*
 * Tests the shooter scene built by ShooterScene. The dinosaur's Raycast attack is aimed at an
 * enemy 5 units ahead on its facing axis, and the mobile buttons write InputControl's state.
 * Host.Run advances time so attack delays and deaths play out.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : EngineTest
{
    [Fact]
    public void Job18_TenAttacksKillAnEnemyAndTheLastTargetWinsTheLevel()
    {
        var scene = new ShooterScene();
        var enemy = Scenes.Make("enemy");
        enemy.tag = "Enemy";
        enemy.transform.position = new Vector3(0, 0, 5);
        enemy.AddComponent<Collider>();
        var ai = enemy.AddComponent<AI_Enemy>();
        // pick_Target 1 makes this enemy the last target, so its death wins the level.
        LevelSelections.pick_Target = 1;

        // Each attack comes 2.5 s after the last, past the 1.5 s wait between hits. At 10 health
        // per hit, ten hits take the enemy from 100 to 0. It is then destroyed, the win panel
        // shows, the music stops and unity is asked for an ad.
        for (int i = 0; i < 10; i++)
        {
            scene.dino.GetComponent<Raycast>().onClick();
            Host.Run(2.5f);
        }

        Assert.True(scene.dino.GetComponent<Animator>().GetBool("Attack"));
        Assert.Equal(0, ai.health);
        Assert.False(enemy);
        Assert.True(scene.ui.winPanel.activeSelf);
        Assert.False(scene.music.Audio.isPlaying);
        Assert.Equal("unity", AdsNetwork.lastNetwork);
    }

    [Fact]
    public void Raycast_NoDamageWithinOneAndAHalfSecondsOfAShotOrBeyondTwelveUnits()
    {
        var scene = new ShooterScene(false);
        var enemy = Scenes.Make("enemy");
        enemy.tag = "Enemy";
        enemy.transform.position = new Vector3(0, 0, 5);
        enemy.AddComponent<Collider>();
        var ai = enemy.AddComponent<AI_Enemy>();
        var attack = scene.dino.GetComponent<Raycast>();
        // One hit takes health from 100 to 90; the click a second later falls inside 1.5 s and
        // does nothing. At 12.6 units the enemy is beyond the 12-unit reach. Moved to 12.4 and
        // clicked after the wait, it drops to 80.
        attack.onClick();
        Host.Run(1);
        attack.onClick();
        Host.Run(1);
        Assert.Equal(90, ai.health);

        enemy.transform.position = new Vector3(0, 0, 12.6f);
        Host.Run(1);
        attack.onClick();
        Host.Run(1);
        Assert.Equal(90, ai.health);
        enemy.transform.position = new Vector3(0, 0, 12.4f);
        Host.Run(1.5f);
        attack.onClick();
        Host.Run(1);
        Assert.Equal(80, ai.health);
    }

    [Fact]
    public void Job14_MobileButtonsSetTheInputState()
    {
        var input = Scenes.Make("input").AddComponent<InputControl>();
        var buttons = Scenes.Make("buttons").AddComponent<MobileInput>();
        Host.Frame();

        // Each button writes InputControl directly. Zoom is a toggle, so a second press clears
        // both zoomHold and zoomPress.
        buttons.onJump(true);
        buttons.onFire(true);
        buttons.onGun(2);
        buttons.onRun(true);
        buttons.onZoom(true);
        Assert.True(input.jumpPress && input.fireHold && input.sprintHold && input.zoomHold && input.zoomPress);
        Assert.Equal(2, input.mouseWheel);

        buttons.onZoom(true);
        Assert.False(input.zoomHold || input.zoomPress);
    }
}
