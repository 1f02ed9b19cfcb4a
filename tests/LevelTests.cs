/*
 * Plays the three levels through the shared helpers. Each test flies a level from the menu and
 * drives it with frames, held keys and scripted hits. It then reads object visibility, UI text,
 * bar fills, the CollisionScript and score statics, saved PlayerPrefs and printed output. Level
 * 1's objects, buttons and keys carry no suffix, while levels 2 and 3 use Lv2 and Lv3. The levels
 * table supplies those suffixes, so one loop covers all three. Some tests register small scenes of
 * their own to drive single components directly.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Pairs each level number with the suffix its keys and object names use. Level 1's suffix is
    /// empty, so "highscore" + lv is "highscore" for level 1 and "highscoreLv3" for level 3.
    /// </summary>
    static readonly (int level, string lv)[] levels = { (1, ""), (2, "Lv2"), (3, "Lv3") };

    static float Fill(string name) => Engine.Find(name).GetComponent<Image>().fillAmount;

    /// <summary>
    /// Level 1's game-over script and button carry no suffix. Level 1 therefore clicks
    /// GameOverScript.retry, while level 2 clicks GameOverScriptLv2.retryLv2.
    /// </summary>
    static void Retry(int level, string lv) => Click(level == 1 ? "GameOverScript.retry" : "GameOverScript" + lv + ".retry" + lv);

    /// <summary>
    /// Hits a mountain until the health static reaches zero or below. This works because each
    /// Scenes.Hit lowers health at once, as the hit test reads it with no frame in between. The
    /// closing frame lets the crash take effect before the caller checks the screen.
    /// </summary>
    static void Crash()
    {
        while (CollisionScript.health > 0) Scenes.Hit("mountain");
        Engine.Frame();
    }

    /// <summary>
    /// Equips and flies each plane number from 1 to 8 in turn. The models table lists each plane's
    /// expected (health, maxfuel), so P3 starts with 125 and 50 and P8 with 300 and 1000. The coin
    /// total and level 2 best saved before the first flight must reach the statics unchanged.
    /// </summary>
    [Fact]
    public void LevelStartLoadsSavesAndShowsOnlyTheEquippedPlaneWithItsModel()
    {
        PlayerPrefs.SetInt("totalcoins", 30);
        PlayerPrefs.SetInt("highscoreLv2", 12);
        var models = new[] { (100, 50), (100, 75), (125, 50), (150, 50), (150, 50), (200, 75), (200, 75), (300, 1000) };
        for (int n = 1; n <= 8; n++)
        {
            PlayerPrefs.SetInt("Plane.NO", n);
            Fly(1);
            Assert.Equal(new[] { "P" + n }, Enumerable.Range(1, 8).Select(i => "P" + i).Where(Shows));
            Assert.Equal(models[n - 1], (CollisionScript.health, CollisionScript.maxfuel));
            Assert.Equal(1, Fill("healthBar"));
        }
        Assert.Equal(30, CollisionScript.totalcoins);
        Assert.Equal(12, ScoreScriptLv2.highScoreLv2);
    }

    /// <summary>
    /// On a first play the tutorial freezes time and moves from button1 to button6. FirstTime is
    /// saved only by the sixth step, so Saved still answers -1 after five steps. A second load of
    /// the level skips the tutorial because FirstTime is now 1.
    /// </summary>
    [Fact]
    public void AFirstPlayShowsTheTutorialFrozenUntilItsLastStep()
    {
        Menu();
        Engine.Load("scene 1");
        Engine.Frame();
        Assert.True(Shows("Intro") && Shows("button1") && !Shows("PlayUI"));
        Assert.Equal(0, Time.timeScale);
        for (int i = 1; i <= 5; i++)
        {
            Click("IntroScript.Intro" + i);
            Assert.True(!Shows("button" + i) && Shows("button" + (i + 1)));
        }
        Assert.Equal(-1, Saved("FirstTime"));
        Click("IntroScript.Intro6");
        Assert.True(!Shows("Intro") && Shows("PlayUI"));
        Assert.Equal(1, Saved("FirstTime"));
        Engine.Run(2);
        Assert.Equal(1, Time.timeScale);
        Engine.Load("scene 1");
        Engine.Frame();
        Assert.True(!Shows("Intro") && Shows("PlayUI"));
    }

    /// <summary>
    /// Fly has already saved FirstTime, so this second load goes straight to the countdown. Time
    /// stays frozen while Go shows, so the wait must count real time. Go is still up at 1.4 s and
    /// gone by 1.6 s.
    /// </summary>
    [Fact]
    public void TheCountdownHidesGoAfterOneAndAHalfRealSeconds()
    {
        Fly(1);
        Engine.Load("scene 1");
        Engine.Frame();
        Assert.True(Shows("Go"));
        Assert.Equal(0, Time.timeScale);
        Engine.Run(1.4f);
        Assert.True(Shows("Go"));
        Assert.Equal(0, Time.timeScale);
        Engine.Run(0.2f);
        Assert.False(Shows("Go"));
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Half a second of held Space lifts the plane more than 0.5 and tilts it about 15 degrees nose
    /// up. After release it sinks and tilts to about -10.5, which eulerAngles reports as 349 to
    /// 350.5 because angles wrap at 360.
    /// </summary>
    [Fact]
    public void AHeldKeyClimbsNoseUpReleaseSinksNoseDownAndLowHealthSmokes()
    {
        Fly(1);
        var plane = Engine.Find("P1").transform;
        float start = plane.position.y;
        Engine.Hold(KeyCode.Space, 0.5f);
        Assert.True(plane.position.y > start + 0.5f);
        Assert.InRange(plane.rotation.eulerAngles.z, 14.5f, 16);
        Engine.Run(1);
        float high = plane.position.y;
        Engine.Run(0.2f);
        Assert.True(plane.position.y < high);
        Assert.InRange(plane.rotation.eulerAngles.z, 349, 350.5f);

        // Each raincloud costs 15 on level 1. Three hits leave P1 at 55 with no smoke, and the
        // fourth, at 40, brings smoke out behind the plane.
        Scenes.Hit("raincloud");
        Scenes.Hit("raincloud");
        Scenes.Hit("raincloud");
        Engine.Frame();
        Assert.Null(Engine.Find("smoke(Clone)"));
        Scenes.Hit("raincloud");
        Engine.Frame();
        var smoke = Engine.Find("smoke(Clone)");
        Assert.True(smoke.transform.position.x < plane.position.x);
        // Half a second later the first puff compares equal to null, while another smoke object is
        // present.
        Engine.Run(0.5f);
        Assert.True(smoke == null);
        Assert.NotNull(Engine.Find("smoke(Clone)"));
    }

    /// <summary>
    /// Builds a scene holding only the two other plane scripts. After a held second both have risen
    /// above 1; the tilting one sits near 15 degrees and the animated one's plane state is 1. One
    /// frame after release the tilt has eased to 12 to 13 degrees and the state is back to 0.
    /// </summary>
    [Fact]
    public void PlaneVariantsClimbAndTiltInTheirOwnScene()
    {
        Engine.AddScene("plane variants", () =>
        {
            var tilt = new GameObject("planeScript");
            tilt.AddComponent<Rigidbody2D>();
            var plane = tilt.AddComponent<planeScript>();
            plane.speed = 20;
            plane.rotSmoothness = 5;
            var anim = new GameObject("NewPlaneAnimScript");
            anim.AddComponent<Rigidbody2D>();
            anim.AddComponent<Animator>();
            anim.AddComponent<NewPlaneAnimScript>().jumpPower = 20;
        });
        Engine.Load("plane variants");
        var tilted = Engine.Find("planeScript").transform;
        var animated = Engine.Find("NewPlaneAnimScript");
        Engine.Hold(KeyCode.Space, 1);
        Assert.True(tilted.position.y > 1 && animated.transform.position.y > 1);
        Assert.InRange(tilted.rotation.eulerAngles.z, 14.5f, 15);
        Assert.Equal(1, animated.GetComponent<Animator>().GetInteger("plane state"));
        Engine.Frame();
        Assert.InRange(tilted.rotation.eulerAngles.z, 12, 13);
        Assert.Equal(0, animated.GetComponent<Animator>().GetInteger("plane state"));
    }

    [Fact]
    public void GroundSpeedsUpToACapOneObstacleSetAtATimeBackgroundScrolls()
    {
        Fly(1);
        var tiles = Engine.Find<groundMoveScript>().g;
        var background = Engine.Find("Background").GetComponent<Renderer>().material;
        var first = ObstacleScript.obj;
        // Measures one frame's scroll as the largest leftward move of any tile. Taking the maximum
        // skips a tile that wrapped during that frame, whose difference is a large negative
        // number.
        float Speed()
        {
            var before = tiles.Select(t => t.transform.position.x).ToArray();
            Engine.Frame();
            return tiles.Select((t, i) => before[i] - t.transform.position.x).Max();
        }
        float early = Speed(), offset = background.mainTextureOffset.x;
        Engine.Run(10);
        Assert.True(Speed() > early);
        Assert.True(background.mainTextureOffset.x > offset);
        // Runs past 40 s of flight, then a fuel pickup keeps the plane flying beyond the roughly
        // 50 s that P1's fuel lasts; the out-of-fuel test ends between 49 and 51 s. By about 60 s
        // the scroll has reached its cap of 0.2 per frame.
        Engine.Run(30);
        Scenes.Hit("fuel");
        Engine.Run(20);
        Assert.Equal(0.2f, Speed(), 3);
        Assert.All(tiles, t => Assert.InRange(t.transform.position.x, -40.2f, 60));
        // The first obstacle set must be destroyed and replaced, and the screen print must list
        // exactly one obstacles line.
        Assert.True(first == null && ObstacleScript.obj != null);
        Assert.Single(Engine.Show().Split('\n'), line => line.StartsWith("obstacles"));
    }

    /// <summary>
    /// Calls the private Start 1000 more times through reflection. With the set made at load, that
    /// gives 1001 obstacles lines. Each one must be named after an ObstaclesSet entry once
    /// "(Clone)" is removed, and across so many picks all ten sets must turn up.
    /// </summary>
    [Fact]
    public void ObstacleSetsArePickedFromTheWeightedTableWithinObstaclesSet()
    {
        Fly(1);
        var obstacles = Engine.Find<ObstaclesMoveScript>();
        var start = typeof(ObstaclesMoveScript).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic);
        for (int i = 0; i < 1000; i++) start.Invoke(obstacles, null);
        var picks = Engine.Show().Split('\n').Where(line => line.StartsWith("obstacles")).Select(line => line.Split(" ")[0]).ToList();
        Assert.Equal(1001, picks.Count);
        Assert.All(picks, p => Assert.Contains(p.Replace("(Clone)", ""), obstacles.ObstaclesSet.Select(s => s.name)));
        Assert.Equal(10, picks.Distinct().Count());
    }

    /// <summary>
    /// Steps through 45 s one frame at a time. After each frame, neighbouring sorted tile positions
    /// may be at most 20.01 apart. Any tile whose x grew marks a wrap to the right.
    /// </summary>
    [Fact]
    public void GroundTilesWrapToTheRightWithoutGaps()
    {
        Fly(1);
        var tiles = Engine.Find<groundMoveScript>().g;
        bool wrapped = false;
        for (int frame = 0; frame < 45 * 60; frame++)
        {
            float[] before = tiles.Select(t => t.transform.position.x).ToArray();
            Engine.Frame();
            var xs = tiles.Select(t => t.transform.position.x).ToArray();
            wrapped |= xs.Where((x, i) => x > before[i]).Any();
            var sorted = xs.OrderBy(x => x).ToArray();
            Assert.All(sorted.Skip(1).Select((x, i) => x - sorted[i]), gap => Assert.InRange(gap, 0, 20.01f));
            if (frame == 40 * 60) Scenes.Hit("fuel");
        }
        Assert.True(wrapped);
    }

    /// <summary>
    /// Builds one scene with the three single-purpose ground scripts. groundMoveScript0 gets one
    /// tile; the other two get two tiles 19.93 apart plus an empty g array.
    /// </summary>
    [Fact]
    public void GroundVariantsScrollAndWrapInTheirOwnScene()
    {
        Engine.AddScene("ground variants", () =>
        {
            GameObject Tile(string name, float x)
            {
                var tile = Engine.Prefab(name);
                tile.transform.localPosition = new Vector2(x, -4.87f);
                return tile;
            }
            new GameObject("zero").AddComponent<groundMoveScript0>().ground = Tile("tile0", 0);
            var one = new GameObject("one").AddComponent<groundMoveScript1>();
            one.ground = new[] { Tile("tile1a", 0), Tile("tile1b", 19.93f) };
            one.g = new GameObject[2];
            var two = new GameObject("two").AddComponent<groundMoveScript2>();
            two.ground = new[] { Tile("tile2a", 0), Tile("tile2b", 19.93f) };
            two.g = new GameObject[2];
        });
        Engine.Load("ground variants");
        Engine.Frame();
        var zero = Engine.Find("tile0(Clone)").transform;
        var one = Engine.Find<groundMoveScript1>().g;
        var two = Engine.Find<groundMoveScript2>().g;
        // After 12 s the single tile and the first tile of pair one have passed -15. One more
        // second and the single tile has jumped past 15, while pair one's tile 0 now leads by 18.9
        // to 19.93.
        Engine.Run(12);
        Assert.True(zero.position.x < -15 && one[0].transform.position.x < -15);
        Engine.Run(1);
        Assert.True(zero.position.x > 15);
        Assert.InRange(one[0].transform.position.x - one[1].transform.position.x, 18.9f, 19.93f);
        // The tiles of groundMoveScript2 stay between -20.4 and 20, about one tile width apart
        // whichever one is ahead.
        Assert.All(two, g => Assert.InRange(g.transform.position.x, -20.4f, 20));
        Assert.InRange(System.Math.Abs(two[1].transform.position.x - two[0].transform.position.x), 19, 19.93f);
        Engine.Run(6);
        Assert.InRange(one[1].transform.position.x - one[0].transform.position.x, 18.9f, 19.93f);
    }

    /// <summary>
    /// After the countdown and two seconds of flight, a mountain takes 15 of P1's 100 health. A
    /// coin adds one to the run and is destroyed. The fuel bar at 0.94 is 47 of P1's 50 and reads
    /// 0.98 after a pickup. A gear brings health back to the full 100.
    /// </summary>
    [Fact]
    public void HitsCostHealthCoinsPayFuelRefillsGearsHealWithTheirSounds()
    {
        Fly(1);
        Engine.Run(2);
        Printed();
        Scenes.Hit("mountain");
        Assert.Equal(85, CollisionScript.health);
        Assert.Contains("plays collision", Printed());
        var coin = Scenes.Hit("coin");
        Assert.True(CollisionScript.coins == 1 && coin == null);
        Assert.Contains("plays coin", Printed());
        Assert.Equal(0.94f, Fill("fuelBar"), 3);
        Scenes.Hit("fuel");
        Engine.Frame();
        Assert.Equal(0.98f, Fill("fuelBar"), 3);
        Assert.Contains("plays collectible", Printed());
        Scenes.Hit("gear");
        Assert.Equal(100, CollisionScript.health);
        Assert.Contains("plays collectible", Printed());
    }

    /// <summary>
    /// Hit costs scale with the level, and level 3 is four times level 1, so on level 2 a mountain
    /// costs 30 and a prop 10. Hitting the same obstacle again through Engine.Hit must not lower
    /// health further. A coin is worth the level number and counts toward both the run and the
    /// total.
    /// </summary>
    [Fact]
    public void DamageAndCoinValuesFollowTheLevelAndEachObstacleHitsOnce()
    {
        foreach (var (level, _) in levels)
        {
            Fly(level);
            int scale = level == 3 ? 4 : level;
            foreach (var (tag, cost) in new[] { ("mountain", 15), ("raincloud", 15), ("prop", 5), ("tree", 5), ("cloud", 5) })
            {
                int before = CollisionScript.health;
                var obstacle = Scenes.Hit(tag);
                Assert.Equal(before - cost * scale, CollisionScript.health);
                Engine.Hit(Engine.Find("P1"), obstacle, tag.Contains("cloud"));
                Assert.Equal(before - cost * scale, CollisionScript.health);
            }
            Scenes.Hit("coin");
            Assert.Equal((level, level), (CollisionScript.coins, CollisionScript.totalcoins));
        }
    }

    /// <summary>
    /// After 2.5 s each level's HUD, whose objects carry the level suffix, reads "2 miles" plus a
    /// coin count equal to the level number. The bar checks run on level 3, the last level in the
    /// loop. A prop costs 5 × 4 = 20, so health shows 0.8 of 100, and fuel falls from 0.94 to 0.92
    /// in one second, one unit of P1's 50.
    /// </summary>
    [Fact]
    public void HudShowsWholeMilesTheRunsCoinsAndBothBars()
    {
        foreach (var (level, lv) in levels)
        {
            Fly(level);
            Engine.Run(2.5f);
            Scenes.Hit("coin");
            Engine.Frame();
            Assert.Equal(new[] { "2 miles", level.ToString() }, new[] { "scoretext", "cointext" }.Select(t => Text(t + lv)));
        }
        Scenes.Hit("prop");
        Engine.Frame();
        Assert.Equal(0.8f, Fill("healthBar"), 3);
        Assert.Equal(0.94f, Fill("fuelBar"), 3);
        Engine.Run(1);
        Assert.Equal(0.92f, Fill("fuelBar"), 3);
    }

    /// <summary>
    /// Coins add up across the loop, so the saved totalcoins is 1, then 3, then 6. The crashed
    /// panel appears between 0.9 and 1.1 s after the crash, with time frozen. Against a saved best
    /// of 99 the one-mile run sets no local best, yet its score still goes to that level's
    /// leaderboard.
    /// </summary>
    [Fact]
    public void ACrashExplodesThenShowsTheCrashedPanelSavesCoinsReportsTheScore()
    {
        int coins = 0;
        foreach (var (level, lv) in levels)
        {
            PlayerPrefs.SetInt("highscore" + lv, 99);
            Fly(level);
            Scenes.Hit("coin");
            coins += level;
            Crash();
            Assert.True(!Shows("P1") && Shows("explosion(Clone)"));
            Engine.Run(0.9f);
            Assert.False(Shows("gameoverUI"));
            Engine.Run(0.2f);
            Assert.True(Shows("gameoverUI") && Shows("crashedText") && !Shows("noFuelText") && !Shows("newHighScoreText"));
            Assert.Equal(0, Time.timeScale);
            Assert.Equal(coins, Saved("totalcoins"));
            Assert.Equal(99, Saved("highscore" + lv));
            Assert.Contains("LEADERBOARD_ID_LEVEL_" + level + " best 1", Printed());
        }
    }

    /// <summary>
    /// P1's fuel runs out between 49 and 51 s, which brings the out-of-fuel panel and reports a
    /// score of 50. Retry reloads the same scene with the panel hidden. After a crash, back-to-menu
    /// on that level's game-over panel opens the Main Menu.
    /// </summary>
    [Fact]
    public void OutOfFuelEndsEachLevelRetryRestartsMenuLeaves()
    {
        foreach (var (level, lv) in levels)
        {
            PlayerPrefs.SetInt("highscore" + lv, 99);
            Fly(level);
            Engine.Run(49);
            Assert.False(Shows("gameoverUI"));
            Engine.Run(2);
            Assert.True(Shows("gameoverUI") && Shows("noFuelText") && !Shows("crashedText"));
            Assert.Equal(0, Time.timeScale);
            Assert.Contains("LEADERBOARD_ID_LEVEL_" + level + " best 50", Printed());
            Retry(level, lv);
            Assert.Equal("scene " + level, Engine.scene);
            Assert.False(Shows("gameoverUI"));
            Engine.Run(2);
            Assert.Equal(1, Time.timeScale);
            Crash();
            Engine.Run(1.1f);
            Click("GameOverScript" + lv + ".backToMenu");
            Assert.Equal("Main Menu", Engine.scene);
        }
    }

    /// <summary>
    /// Tests against a saved best of 3. An immediate crash keeps 3 and shows the crashed text. A
    /// crash after six more seconds saves 5 and shows the new-best text instead. Running out of
    /// fuel after 52 s saves 50.
    /// </summary>
    [Fact]
    public void ABestIsSavedOnlyWhenTheRunBeatsIt()
    {
        foreach (var (level, lv) in levels)
        {
            PlayerPrefs.SetInt("highscore" + lv, 3);
            Fly(level);
            Crash();
            Engine.Run(1.1f);
            Assert.True(Shows("crashedText") && !Shows("newHighScoreText"));
            Assert.Equal(3, Saved("highscore" + lv));
            Retry(level, lv);
            Engine.Run(6);
            Crash();
            Engine.Run(1.1f);
            Assert.True(Shows("newHighScoreText") && !Shows("crashedText"));
            Assert.Equal(5, Saved("highscore" + lv));
            Retry(level, lv);
            Engine.Run(52);
            Assert.True(Shows("newHighScoreText") && !Shows("noFuelText"));
            Assert.Equal(50, Saved("highscore" + lv));
        }
    }

    /// <summary>
    /// Escape opens the pause panel just as the pause button does. Exit sets the quit flag, and
    /// back-to-menu still works from the paused panel.
    /// </summary>
    [Fact]
    public void PauseFreezesAndShowsThePanelResumeMenuExit()
    {
        Fly(1);
        Click("PauseScript.pause");
        Assert.True(Shows("pauseUI") && Time.timeScale == 0);
        Click("PauseScript.resume");
        Assert.True(!Shows("pauseUI") && Time.timeScale == 1);
        Engine.Press(KeyCode.Escape);
        Assert.True(Shows("pauseUI") && Time.timeScale == 0);
        Click("PauseScript.exit");
        Assert.True(Engine.quit);
        Click("PauseScript.backToMenu");
        Assert.Equal("Main Menu", Engine.scene);
    }

    /// <summary>
    /// Pausing disables the level track; resuming enables it and plays it again. At game over after
    /// a new best, the level track is off and the game-over track is muted.
    /// </summary>
    [Fact]
    public void LevelMusicStopsWhilePausedAndAtGameOverANewBestMutesTheGameOverTrackBothFollowTheMusicFlag()
    {
        AudioSource Track(string name) => Engine.Find(name).GetComponent<AudioSource>();
        Fly(1);
        Click("PauseScript.pause");
        Assert.False(Track("PlayBgm").enabled);
        Printed();
        Click("PauseScript.resume");
        Assert.True(Track("PlayBgm").enabled);
        Assert.Contains("plays level music", Printed());
        Engine.Run(2);
        Crash();
        Engine.Run(1.1f);
        Assert.True(Shows("newHighScoreText") && !Track("PlayBgm").enabled && Track("GameOverBgm").mute);

        // Flips the music flag from the pause panel before each run, first to off and then back
        // on. While music is off both tracks are muted and nothing plays on resume.
        foreach (bool musicOn in new[] { false, true })
        {
            Retry(1, "");
            Engine.Run(1.6f);
            Click("PauseScript.pause");
            Click("MuteButtonScript.musicmute");
            Printed();
            Click("PauseScript.resume");
            Assert.Equal(!musicOn, Track("PlayBgm").mute);
            Assert.Equal(musicOn, Printed().Contains("plays level music"));
            Crash();
            Engine.Run(1.1f);
            Assert.True(Shows("crashedText"));
            Assert.Equal(!musicOn, Track("GameOverBgm").mute);
        }
    }

    /// <summary>
    /// Drives GameSceneButtonScript alone in a small scene that holds an explosion object.
    /// gameoverUI opens and time freezes between 0.9 and 1.1 s after load. Retry and back-to-menu
    /// take effect only on the next frame, so the scene is loaded again before each later button.
    /// </summary>
    [Fact]
    public void GameSceneButtonsPauseResumeRetryMenuExitAndShowACrash()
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
        Engine.Frame();
        Assert.True(Shows("pauseUI") && Time.timeScale == 0);
        Engine.Click("GameSceneButtonScript.resume");
        Assert.True(!Shows("pauseUI") && Time.timeScale == 1);
        Engine.Run(0.9f);
        Assert.False(Shows("gameoverUI"));
        Engine.Run(0.2f);
        Assert.True(Shows("gameoverUI") && Time.timeScale == 0);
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
