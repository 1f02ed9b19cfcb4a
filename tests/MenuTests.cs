using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Job01_LaunchTurnsSoundAndMusicOnAndOpensTheMainMenu()
    {
        PlayerPrefs.SetInt("sound", 0);
        PlayerPrefs.SetInt("music", 0);
        Menu();
        Assert.Equal("Main Menu", Engine.scene);
        Assert.Equal(1, Saved("sound"));
        Assert.Equal(1, Saved("music"));
        Assert.True(Shows("TitleScreen"));
    }
}
