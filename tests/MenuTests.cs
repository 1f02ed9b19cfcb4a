using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scenes as example/Scenes.cs builds them, from cleared PlayerPrefs, one test at a time.
public class MenuTests
{
    static MenuTests()
    {
        Scenes.Register();
    }

    readonly StringWriter printed = new StringWriter();

    public MenuTests()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Console.SetOut(printed);
    }

    [Fact]
    public void Job01_LaunchTurnsSoundAndMusicOnAndOpensTheMainMenu()
    {
        PlayerPrefs.SetInt("sound", 0);
        PlayerPrefs.SetInt("music", 0);
        Engine.Load("boot");
        Engine.Run(0.1f);
        Assert.Equal("Main Menu", Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.True(Engine.Find("TitleScreen").activeInHierarchy);
    }
}
