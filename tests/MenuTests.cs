/*
 * Walks the menu scene from launch through the title, main menu, options, level select and hangar.
 * Buttons are clicked by script and method name and Escape is pressed; the tests then read which
 * screens show, UI text, saved PlayerPrefs and printed output. Coins come either from a social
 * link visit, which pays 50, or from setting totalcoins directly. The shared Buy helper checks
 * purchases. Saved answers -1 for a key that is not stored, which tells a wipe or a refused
 * purchase apart from a saved 0.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Launch writes 1 to both sound and music, even over saved zeros.
    /// </summary>
    [Fact]
    public void LaunchTurnsSoundAndMusicOnAndOpensTheMainMenu()
    {
        PlayerPrefs.SetInt("sound", 0);
        PlayerPrefs.SetInt("music", 0);
        Menu();
        Assert.Equal("Main Menu", Engine.scene);
        Assert.Equal(1, Saved("sound"));
        Assert.Equal(1, Saved("music"));
        Assert.True(Shows("TitleScreen"));
    }

    /// <summary>
    /// Escape on the title asks to confirm exit. No closes the question, while Exit sets the quit
    /// flag.
    /// </summary>
    [Fact]
    public void TitleStartsEscapeAsksNoClosesExitQuits()
    {
        Menu();
        Engine.Press(KeyCode.Escape);
        Assert.True(Shows("ExitConfirmationScreen"));
        Click("TitleScreenScript.exitNo");
        Assert.False(Shows("ExitConfirmationScreen"));
        Click("TitleScreenScript.start");
        Assert.True(Shows("MainMenuScreen") && !Shows("TitleScreen"));
        Click("MainMenuScreenScript.MMback");
        Engine.Press(KeyCode.Escape);
        Click("TitleScreenScript.exit");
        Assert.True(Engine.quit);
    }

    /// <summary>
    /// Each of the three main-menu screens opens in place of the main menu, and its back button
    /// returns to it.
    /// </summary>
    [Fact]
    public void MainMenuOpensItsScreensAndReturnsToTheTitle()
    {
        Menu();
        Click("TitleScreenScript.start");
        foreach (var (open, screen, back) in new[] { ("Levels", "LevelSelectScreen", "LevelSelectScreenScript.back"), ("planes", "PlaneSelectScreen", "PlaneSelectScreenScript.back"), ("Options", "OptionsScreen", "OptionsScreenScript.OptionsBack") })
        {
            Click("MainMenuScreenScript." + open);
            Assert.True(Shows(screen) && !Shows("MainMenuScreen"));
            Click(back);
            Assert.True(Shows("MainMenuScreen") && !Shows(screen));
        }
        Click("MainMenuScreenScript.MMback");
        Assert.True(Shows("TitleScreen") && !Shows("MainMenuScreen"));
        Click("TitleScreenScript.start");
        // Escape on the main menu acts after a delay. Right after the press the main menu still
        // shows; 0.1 s later the title is back, without the exit question.
        Engine.Press(KeyCode.Escape);
        Assert.True(Shows("MainMenuScreen"));
        Engine.Run(0.1f);
        Assert.True(Shows("TitleScreen") && !Shows("MainMenuScreen") && !Shows("ExitConfirmationScreen"));
    }

    /// <summary>
    /// The link visit puts 50 coins in the balance so the reset has something to wipe. No keeps the
    /// coins; Yes deletes totalcoins, the link's reward key and the sound setting alike.
    /// </summary>
    [Fact]
    public void OptionsResetAsksYesWipesNoKeepsBackAndEscapeReturn()
    {
        Menu();
        Click("TitleScreenScript.start");
        Click("SocialMediaLinkScript.facebook");
        Click("MainMenuScreenScript.Options");
        Click("OptionsScreenScript.ResetProgressButton");
        Assert.True(Shows("ResetProgressConfirmation"));
        Click("OptionsScreenScript.ResetProgressNo");
        Assert.False(Shows("ResetProgressConfirmation"));
        Assert.Equal(50, Saved("totalcoins"));
        Click("OptionsScreenScript.ResetProgressButton");
        Click("OptionsScreenScript.ResetProgressYes");
        Assert.False(Shows("ResetProgressConfirmation"));
        Assert.Equal(new[] { -1, -1, -1 }, new[] { "totalcoins", "facebook", "sound" }.Select(Saved));
        Engine.Press(KeyCode.Escape);
        Engine.Run(0.2f);
        Assert.True(Shows("MainMenuScreen") && !Shows("OptionsScreen"));
        Click("MainMenuScreenScript.Options");
        Click("OptionsScreenScript.OptionsBack");
        Assert.True(Shows("MainMenuScreen") && !Shows("OptionsScreen"));
    }

    /// <summary>
    /// Muting music saves 0, shows musicBar and mutes the menu track. The sound toggle still prints
    /// a click when it turns sound off, but not when it turns it back on.
    /// </summary>
    [Fact]
    public void TogglesSaveAndShowTheMutedBarAndMuteMusicSoundsAndClicks()
    {
        Menu();
        Click("TitleScreenScript.start");
        Click("MainMenuScreenScript.Options");
        var music = Engine.Find("Bgm").GetComponent<AudioSource>();
        Click("MuteButtonScript.musicmute");
        Assert.True(Saved("music") == 0 && Shows("musicBar") && music.mute);
        Click("MuteButtonScript.musicmute");
        Assert.True(Saved("music") == 1 && !Shows("musicBar") && !music.mute);
        Printed();
        Click("MuteButtonScript.soundmute");
        Assert.True(Saved("sound") == 0 && Shows("soundBar"));
        Assert.Contains("plays click", Printed());
        Click("MuteButtonScript.soundmute");
        Assert.True(Saved("sound") == 1 && !Shows("soundBar"));
        Assert.DoesNotContain("plays click", Printed());

        // In a level, a coin hit while paused plays no sound and one after resume does. Turning
        // sound off from the pause panel silences coins again.
        Fly(1);
        Click("PauseScript.pause");
        Scenes.Hit("coin");
        Click("PauseScript.resume");
        Assert.DoesNotContain("plays coin", Printed());
        Scenes.Hit("coin");
        Assert.Contains("plays coin", Printed());
        Click("PauseScript.pause");
        Click("MuteButtonScript.soundmute");
        Click("PauseScript.resume");
        Scenes.Hit("coin");
        Assert.DoesNotContain("plays coin", Printed());
    }

    /// <summary>
    /// The level list shows each saved best followed by " miles", with 0 where none is saved, plus
    /// the 50 coins from the link visit. Levels 2 and 3 start locked and show their unlock buttons
    /// instead of play.
    /// </summary>
    [Fact]
    public void LevelSelectShowsBestsAndCoinsWalksTheLevelsPlaysAndReturns()
    {
        PlayerPrefs.SetInt("highscoreLv3", 7);
        Menu();
        Click("TitleScreenScript.start");
        Click("SocialMediaLinkScript.facebook");
        Click("MainMenuScreenScript.Levels");
        Assert.Equal(new[] { "0 miles", "0 miles", "7 miles", "50" }, new[] { "highscore", "highscoreLv2", "highscoreLv3", "coins" }.Select(Text));
        Click("LevelSelectScreenScript.Lv1Next");
        Assert.True(Shows("Lv2Screen") && !Shows("Lv1Screen") && Shows("Lv2UnlockButton") && !Shows("Lv2PlayButton"));
        Click("LevelSelectScreenScript.Lv2Next");
        Assert.True(Shows("Lv3Screen") && !Shows("Lv2Screen") && Shows("Lv3UnlockButton") && !Shows("Lv3PlayButton"));
        Click("LevelSelectScreenScript.Lv3Previous");
        Click("LevelSelectScreenScript.Lv2Previous");
        Assert.True(Shows("Lv1Screen") && !Shows("Lv2Screen") && !Shows("Lv3Screen"));
        Click("LevelSelectScreenScript.back");
        Assert.True(Shows("MainMenuScreen") && !Shows("LevelSelectScreen"));
        Click("MainMenuScreenScript.Levels");
        Engine.Press(KeyCode.Escape);
        Engine.Run(0.2f);
        Assert.True(Shows("MainMenuScreen") && !Shows("LevelSelectScreen"));
        Click("MainMenuScreenScript.Levels");
        Click("LevelSelectScreenScript.Lv1Play");
        Assert.Equal("scene 1", Engine.scene);
    }

    /// <summary>
    /// With no coins the balance reads 0. P1 is equipped, so it has no Equip button, and every
    /// later plane is locked and shows Unlock.
    /// </summary>
    [Fact]
    public void HangarShowsTheBalanceWalksThePlanesAndReturns()
    {
        Menu();
        Click("TitleScreenScript.start");
        Click("MainMenuScreenScript.planes");
        Assert.Equal("0", Text("coins"));
        Assert.True(Shows("P1") && !Shows("P1Equip"));
        for (int n = 1; n < 8; n++)
        {
            Click("PlaneSelectScreenScript.P" + n + "Next");
            Assert.True(Shows("P" + (n + 1)) && !Shows("P" + n) && Shows("P" + (n + 1) + "Unlock") && !Shows("P" + (n + 1) + "Equip"));
        }
        for (int n = 8; n > 1; n--)
        {
            Click("PlaneSelectScreenScript.P" + n + "Previous");
            Assert.True(Shows("P" + (n - 1)) && !Shows("P" + n));
        }
        Click("PlaneSelectScreenScript.back");
        Assert.True(Shows("MainMenuScreen") && !Shows("PlaneSelectScreen"));
        Click("MainMenuScreenScript.planes");
        Engine.Press(KeyCode.Escape);
        Engine.Run(0.2f);
        Assert.True(Shows("MainMenuScreen") && !Shows("PlaneSelectScreen"));
    }

    /// <summary>
    /// The first visit opens the page and pays 50. It hides that link's coin badge while the other
    /// link keeps its badge. The earned-coins panel appears only after half a second.
    /// </summary>
    [Fact]
    public void AFirstFacebookVisitPays50AndShowsTheEarnedCoins()
    {
        Menu();
        Click("TitleScreenScript.start");
        Printed();
        Click("SocialMediaLinkScript.facebook");
        Assert.Contains("opens https://www.facebook.com/sample.studio.page", Printed());
        Assert.Equal(50, Saved("totalcoins"));
        Assert.True(!Shows("coinFacebook") && Shows("coinTwitter") && !Shows("earnedCoins"));
        Engine.Run(0.5f);
        Assert.True(Shows("earnedCoins"));
        Click("SocialMediaLinkScript.earnedCoinsOk");
        Assert.False(Shows("earnedCoins"));
    }

    /// <summary>
    /// Sign-in happens on the way into the menus, so the boards open at once. After signing out,
    /// the same button shows the unable-to-connect panel instead, and signing in again restores the
    /// boards.
    /// </summary>
    [Fact]
    public void GooglePlaySignsInAtLaunchAndShowsTheBoardsOrTheSignInPanel()
    {
        Menu();
        Click("TitleScreenScript.start");
        Assert.Contains("signed in", Printed());
        Click("GooglePlayScript.ShowLeaderboardsUI");
        Assert.Contains("leaderboards open", Printed());
        Click("GooglePlayScript.SignOut");
        Click("GooglePlayScript.ShowLeaderboardsUI");
        Assert.True(Shows("unableToConnectScreen") && Shows("textSignInToViewLeaderboards"));
        Assert.DoesNotContain("leaderboards open", Printed());
        Click("GooglePlayScript.UnableOk");
        Assert.False(Shows("unableToConnectScreen") || Shows("textSignInToViewLeaderboards"));
        Click("GooglePlayScript.SignIn");
        Click("GooglePlayScript.ShowLeaderboardsUI");
        Assert.Contains("leaderboards open", Printed());
    }

    /// <summary>
    /// Level 2 costs 50 and level 3 costs 250. Planes P2 to P8 cost 25, 25, 100, 100, 250, 250 and
    /// 1000. prices[n - 2] gives plane n's price, so P4 costs prices[2] = 100.
    /// </summary>
    [Fact]
    public void PricesRefuseTooFewCoinsAndSpendExactlyThePrice()
    {
        Menu();
        Click("TitleScreenScript.start");
        Click("MainMenuScreenScript.Levels");
        Click("LevelSelectScreenScript.Lv1Next");
        Buy("LevelSelectScreenScript.Lv2Unlock", "Lv2UnlockButton", "Lv2PlayButton", "Lv2PurchaseConfirm", "Lv2Purchased?", 50);
        Click("LevelSelectScreenScript.Lv2Next");
        Buy("LevelSelectScreenScript.Lv3Unlock", "Lv3UnlockButton", "Lv3PlayButton", "Lv3PurchaseConfirm", "Lv3Purchased?", 250);
        Click("LevelSelectScreenScript.back");
        Click("MainMenuScreenScript.planes");
        int[] prices = { 25, 25, 100, 100, 250, 250, 1000 };
        for (int n = 2; n <= 8; n++)
        {
            Click("PlaneSelectScreenScript.P" + (n - 1) + "Next");
            Buy("PlaneSelectScreenScript.P" + n + "UnlockButton", "P" + n + "Unlock", "P" + n + "Equip", "P" + n + "PurchaseConfirm", "P" + n + "Purchased?", prices[n - 2]);
        }
    }

    // Locked, with one coin too few: the notice and nothing spent; then with the price: bought.
    void Buy(string unlock, string locked, string owned, string confirm, string key, int price)
    {
        // The script part of the unlock name, such as "LevelSelectScreenScript.", prefixes the
        // other buttons. The yes button follows the confirm panel's name, so Lv2PurchaseConfirm
        // gives Lv2PurchaseYes.
        string script = unlock.Split('.')[0] + ".";
        string yes = confirm.Replace("Confirm", "Yes");
        Assert.True(Shows(locked) && !Shows(owned));
        // One coin short, for example 49 for a price of 50, the notice shows. The balance stays at
        // 49 and the purchase key stays absent (-1).
        PlayerPrefs.SetInt("totalcoins", price - 1);
        Click(unlock);
        Assert.True(Shows(confirm));
        Click(script + yes);
        Assert.True(Shows("InsufficientCoins") && !Shows(confirm) && Shows(locked) && !Shows(owned));
        Assert.Equal(price - 1, Saved("totalcoins"));
        Assert.Equal(-1, Saved(key));
        // The notice's dismiss method is Ok on the level screen and ok on the plane screen.
        Click(script + (script.StartsWith("Level") ? "Ok" : "ok"));
        Assert.False(Shows("InsufficientCoins"));
        // With exactly the price, the balance drops to 0 and the purchase key is saved as 1.
        PlayerPrefs.SetInt("totalcoins", price);
        Click(unlock);
        Click(script + yes);
        Assert.True(!Shows("InsufficientCoins") && !Shows(confirm) && !Shows(locked) && Shows(owned));
        Assert.Equal(0, Saved("totalcoins"));
        Assert.Equal(1, Saved(key));
    }

    /// <summary>
    /// The 50 link coins pay for P2 and P3 at 25 each. An owned plane that is not equipped shows
    /// Equip and not Unlock, while the equipped plane shows neither. Equipping P1 again saves
    /// Plane.NO back to 1.
    /// </summary>
    [Fact]
    public void HangarButtonsFollowTheEquippedAndOwnedPlanes()
    {
        Menu();
        Click("TitleScreenScript.start");
        Click("SocialMediaLinkScript.facebook");
        Click("MainMenuScreenScript.planes");
        Click("PlaneSelectScreenScript.P1Next");
        Click("PlaneSelectScreenScript.P2UnlockButton");
        Click("PlaneSelectScreenScript.P2PurchaseYes");
        Click("PlaneSelectScreenScript.P2EquipButton");
        Assert.True(Saved("Plane.NO") == 2 && !Shows("P2Equip"));
        Click("PlaneSelectScreenScript.P2Next");
        Click("PlaneSelectScreenScript.P3UnlockButton");
        Click("PlaneSelectScreenScript.P3PurchaseYes");
        Click("PlaneSelectScreenScript.P3EquipButton");
        Assert.True(Saved("Plane.NO") == 3 && !Shows("P3Equip") && !Shows("P3Unlock"));
        Click("PlaneSelectScreenScript.P3Previous");
        Assert.True(Shows("P2Equip") && !Shows("P2Unlock"));
        Click("PlaneSelectScreenScript.P2Previous");
        Assert.True(Shows("P1Equip"));
        Click("PlaneSelectScreenScript.P1Next");
        Assert.True(Shows("P2Equip") && !Shows("P2Unlock"));
        Click("PlaneSelectScreenScript.P2Next");
        Assert.False(Shows("P3Equip") || Shows("P3Unlock"));
        Click("PlaneSelectScreenScript.P3Previous");
        Click("PlaneSelectScreenScript.P2Previous");
        Click("PlaneSelectScreenScript.P1EquipButton");
        Assert.True(Saved("Plane.NO") == 1 && !Shows("P1Equip"));
    }

    /// <summary>
    /// Escape does nothing while the reset question or a level's purchase question is open, even
    /// after 0.2 s.
    /// </summary>
    [Fact]
    public void EscapeIsIgnoredWhileADialogIsOpen()
    {
        Menu();
        Click("TitleScreenScript.start");
        Click("MainMenuScreenScript.Options");
        Click("OptionsScreenScript.ResetProgressButton");
        Engine.Press(KeyCode.Escape);
        Engine.Run(0.2f);
        Assert.True(Shows("OptionsScreen") && Shows("ResetProgressConfirmation"));
        Click("OptionsScreenScript.ResetProgressNo");
        Click("OptionsScreenScript.OptionsBack");
        Click("MainMenuScreenScript.Levels");
        Click("LevelSelectScreenScript.Lv1Next");
        foreach (int n in new[] { 2, 3 })
        {
            Click("LevelSelectScreenScript.Lv" + n + "Unlock");
            Engine.Press(KeyCode.Escape);
            Engine.Run(0.2f);
            Assert.True(Shows("LevelSelectScreen") && Shows("Lv" + n + "PurchaseConfirm"));
            Click("LevelSelectScreenScript.Lv" + n + "PurchaseNo");
            if (n == 2) Click("LevelSelectScreenScript.Lv2Next");
        }
    }

    /// <summary>
    /// Each link pays only once. A second twitter click, and another after a relaunch, add nothing,
    /// and the badge stays hidden. Facebook still pays its 50, leaving 100. Every click opens the
    /// page, so three twitter openings split the printed output into four parts.
    /// </summary>
    [Fact]
    public void SocialLinksPayOnceEachAcrossRuns()
    {
        Menu();
        Click("TitleScreenScript.start");
        Click("SocialMediaLinkScript.twitter");
        Click("SocialMediaLinkScript.twitter");
        Assert.Equal(50, Saved("totalcoins"));
        Menu();
        Click("TitleScreenScript.start");
        Assert.True(!Shows("coinTwitter") && Shows("coinFacebook"));
        Click("SocialMediaLinkScript.twitter");
        Click("SocialMediaLinkScript.facebook");
        Click("SocialMediaLinkScript.facebook");
        Assert.Equal(100, Saved("totalcoins"));
        Assert.Equal(4, Printed().Split("opens https://twitter.com/SampleStudio").Length);
    }
}
