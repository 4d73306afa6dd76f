// Plays one level of the city game as Unity would: the level list, level 1 in career mode, the
// loading screen, then the level, where the dino wrecks two mail boxes.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Host.Reset(2);
        LevelListScene list = Scenes.LevelList();
        Host.Frame();
        list.menu.selectMode(1);
        list.menu.currentLevelNo(new GameObject("1"));
        list.menu.Next();
        while (SceneManager.GetActiveScene().name != "GamePlay")
            Host.Frame();

        GamePlayScene play = Scenes.GamePlay();
        Host.Frame();
        play.ui.skipObjective();
        for (int i = 0; i < 2; i++)
        {
            GameObject mailbox = new GameObject("mailbox" + i);
            mailbox.tag = "mailbox";
            Host.Collide(play.dino, mailbox);
        }
        Host.Run(3);

        Console.WriteLine("label: " + play.manager._text.text);
        Console.WriteLine("success panel: " + play.ui.successPanel.activeSelf);
        Console.WriteLine("rate-us prompt: " + play.ui.rateUsPanel.activeSelf);
        Console.WriteLine("fail panel: " + play.ui.failPanel.activeSelf);
        Console.WriteLine("levelno: " + PlayerPrefs.GetInt("levelno"));
        Console.WriteLine("totallevels: " + PlayerPrefs.GetInt("totallevels"));
    }
}
