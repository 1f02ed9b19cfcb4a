using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test drives the scenes as example/Scenes.cs builds them, from cleared PlayerPrefs.
public abstract class GameTest
{
    static GameTest()
    {
        Scenes.Register();
    }

    readonly StringWriter printed = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Console.SetOut(printed);
    }

    // What was printed since the last call.
    protected string Printed()
    {
        string text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    protected static void Menu()
    {
        Engine.Load("boot");
        Engine.Run(0.1f);
    }

    protected static void Click(string method)
    {
        Scenes.Click(method);
        Engine.Frame();
    }

    // Opens a level from the menu, steps through a first play's tutorial and waits out the countdown.
    protected static void Fly(int level)
    {
        Menu();
        Engine.Load("scene " + level);
        Engine.Frame();
        for (int i = 1; i <= 6 && Shows("Intro"); i++) Click("IntroScript.Intro" + i);
        Engine.Run(1.6f);
    }

    protected static bool Shows(string name) => Engine.Find(name).activeInHierarchy;
    protected static string Text(string name) => Engine.Find(name).GetComponent<Text>().text;
    protected static int Saved(string key) => PlayerPrefs.GetInt(key, -1);
}
