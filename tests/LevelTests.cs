using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void Job18_OutOfFuelEndsEachLevelRetryRestartsMenuLeaves()
    {
        foreach (var (level, over) in new[] { (1, "GameOverScript.retry"), (2, "GameOverScriptLv2.retryLv2"), (3, "GameOverScriptLv3.retryLv3") })
        {
            PlayerPrefs.SetInt("highscore" + (level == 1 ? "" : "Lv" + level), 99);
            Fly(level);
            Engine.Run(49);
            Assert.False(Shows("gameoverUI"));
            Engine.Run(2);
            Assert.True(Shows("gameoverUI") && Shows("noFuelText") && !Shows("crashedText"));
            Assert.Equal(0, Time.timeScale);
            Assert.Contains("LEADERBOARD_ID_LEVEL_" + level + " best 50", Printed());
            Click(over);
            Assert.Equal("scene " + level, Engine.scene);
            Assert.False(Shows("gameoverUI"));
            Engine.Run(2);
            Assert.Equal(1, Time.timeScale);
        }
        Click("GameOverScriptLv3.backToMenu");
        Assert.Equal("Main Menu", Engine.scene);
    }

    [Fact]
    public void Job21_GameSceneButtonsPauseResumeRetryMenuExitAndShowACrash()
    {
        Engine.AddScene("buttons", () =>
        {
            var ui = new GameObject("ui");
            var buttons = ui.AddComponent<GameSceneButtonScript>();
            buttons.pauseUI = new GameObject("pauseUI", ui, false);
            buttons.gameoverUI = new GameObject("gameoverUI", ui, false);
            new GameObject("explosion").AddComponent<explosionScript>();
        });
        Engine.Load("buttons");
        Engine.Click("GameSceneButtonScript.pause");
        Assert.True(Shows("pauseUI"));
        Assert.Equal(0, Time.timeScale);
        Engine.Click("GameSceneButtonScript.resume");
        Assert.False(Shows("pauseUI"));
        Assert.Equal(1, Time.timeScale);
        Engine.Run(0.9f);
        Assert.False(Shows("gameoverUI"));
        Engine.Run(0.2f);
        Assert.True(Shows("gameoverUI"));
        Assert.Equal(0, Time.timeScale);
        Engine.Click("GameSceneButtonScript.retry");
        Engine.Frame();
        Assert.Equal("scene 1", Engine.scene);
        Engine.Load("buttons");
        Engine.Click("GameSceneButtonScript.backToMenu");
        Engine.Frame();
        Assert.Equal("Main Menu", Engine.scene);
        Engine.Load("buttons");
        Engine.Click("GameSceneButtonScript.exit");
        Assert.True(Engine.quit);
    }
}
