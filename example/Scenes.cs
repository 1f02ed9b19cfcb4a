// The scenes as the Unity editor would hold them: each function makes one scene's objects, with
// the scripts placed as ../shared/JOBS.md says and each empty public field of a script wired to
// the scene's object of that name. Art is blank.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Scripts added through Add since the last Wire. Wire fills their fields and then clears the
    /// list, so each scene build wires only its own scripts.
    /// </summary>
    static readonly List<MonoBehaviour> placed = new List<MonoBehaviour>();
    /// <summary>
    /// A contact with any of these tags reaches the plane as OnTriggerEnter2D with the other
    /// object's Collider2D. Every other tag arrives as OnCollisionEnter2D with a Collision2D.
    /// </summary>
    static readonly string[] triggers = { "cloud", "raincloud", "fuel", "coin", "gear" };

    // Build indexes: "Main Menu" 0, "scene 1" to "scene 3" 1 to 3, then the boot scene.
    public static void Register()
    {
        Engine.AddScene("Main Menu", MainMenu);
        // All three levels share Level and differ only in their score and game-over script types.
        Engine.AddScene("scene 1", Level<ScoreScript, GameOverScript, GameOverScript2>);
        Engine.AddScene("scene 2", Level<ScoreScriptLv2, GameOverScriptLv2, GameOverScript2Lv2>);
        Engine.AddScene("scene 3", Level<ScoreScriptLv3, GameOverScriptLv3, GameOverScript2Lv3>);
        // Program loads this scene first and runs frames until the active scene is "Main Menu".
        Engine.AddScene("boot", () => new GameObject("start").AddComponent<startScript>());
    }

    // The object that each button sits on, as ../shared/JOBS.md places them: "object: Script.method
    // method ...", where a method without its script's name belongs to the script before it.
    static readonly Dictionary<string, string> menuButtons = Buttons(new[]
    {
        "TitleScreen: TitleScreenScript.start",
        "ExitConfirmationScreen: TitleScreenScript.exit exitNo",
        "MainMenuScreen: MainMenuScreenScript.Levels planes Options MMback SocialMediaLinkScript.facebook twitter GooglePlayScript.SignIn SignOut ShowLeaderboardsUI",
        "earnedCoins: SocialMediaLinkScript.earnedCoinsOk",
        "unableToConnectScreen: GooglePlayScript.UnableOk",
        "LevelSelectScreen: LevelSelectScreenScript.back",
        "Lv1Screen: LevelSelectScreenScript.Lv1Next Lv1Play",
        "Lv2Screen: LevelSelectScreenScript.Lv2Next Lv2Previous",
        "Lv3Screen: LevelSelectScreenScript.Lv3Previous",
        "InsufficientCoins: LevelSelectScreenScript.Ok PlaneSelectScreenScript.ok",
        "PlaneSelectScreen: PlaneSelectScreenScript.back",
        "OptionsScreen: OptionsScreenScript.OptionsBack ResetProgressButton MuteButtonScript.soundmute musicmute",
        "ResetProgressConfirmation: OptionsScreenScript.ResetProgressYes ResetProgressNo",
    }.Concat(new[] { 2, 3 }.SelectMany(n => new[]
    {
        $"Lv{n}UnlockButton: LevelSelectScreenScript.Lv{n}Unlock",
        $"Lv{n}PlayButton: LevelSelectScreenScript.Lv{n}Play",
        $"Lv{n}PurchaseConfirm: LevelSelectScreenScript.Lv{n}PurchaseYes Lv{n}PurchaseNo",
    })).Concat(Enumerable.Range(1, 8).SelectMany(n => new[]
    {
        $"P{n}: PlaneSelectScreenScript." + (n < 8 ? $"P{n}Next " : "") + (n > 1 ? $"P{n}Previous" : ""),
        $"P{n}Unlock: PlaneSelectScreenScript.P{n}UnlockButton",
        $"P{n}PurchaseConfirm: PlaneSelectScreenScript.P{n}PurchaseYes P{n}PurchaseNo",
        $"P{n}Equip: PlaneSelectScreenScript.P{n}EquipButton",
    })));

    /// <summary>
    /// The game-over line names backToMenu after each of its three scripts, so each script gets its
    /// own key, such as "GameOverScriptLv2.backToMenu". All three keys map to gameoverUI. The intro
    /// lines map IntroScript.Intro1 to button1, and so on up to button6.
    /// </summary>
    static readonly Dictionary<string, string> levelButtons = Buttons(new[]
    {
        "PlayUI: PauseScript.pause",
        "pauseUI: PauseScript.resume backToMenu exit MuteButtonScript.soundmute musicmute",
        "gameoverUI: GameOverScript.retry backToMenu GameOverScriptLv2.retryLv2 backToMenu GameOverScriptLv3.retryLv3 backToMenu",
    }.Concat(Enumerable.Range(1, 6).Select(n => $"button{n}: IntroScript.Intro{n}")));

    /// <summary>
    /// Maps "Script.method" to the object the button sits on. A later line with the same key
    /// overwrites an earlier one.
    /// </summary>
    static Dictionary<string, string> Buttons(IEnumerable<string> lines)
    {
        var buttons = new Dictionary<string, string>();
        // RemoveEmptyEntries drops blanks such as the trailing space in
        // "PlaneSelectScreenScript.P1Next ", which P1 gets because it has no Previous.
        foreach (var words in lines.Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
        {
            string script = "";
            // For "Lv1Screen: LevelSelectScreenScript.Lv1Next Lv1Play", the first word sets script
            // to LevelSelectScreenScript and adds "LevelSelectScreenScript.Lv1Next". The undotted
            // "Lv1Play" keeps that script, giving "LevelSelectScreenScript.Lv1Play". Both keys map
            // to "Lv1Screen".
            foreach (var word in words.Skip(1))
            {
                if (word.Contains('.')) script = word.Split('.')[0];
                buttons[script + "." + word.Split('.').Last()] = words[0].TrimEnd(':');
            }
        }
        return buttons;
    }

    // A button press, only while the object that the button sits on shows: then every button
    // also plays the click sound.
    public static void Click(string method)
    {
        // Any scene other than "Main Menu", including every level, uses the level buttons.
        var buttons = Engine.scene == "Main Menu" ? menuButtons : levelButtons;
        // An unknown key, an object that does not exist, and a hidden object all throw the same
        // ArgumentException, which Program prints. A "P1UnlockButton" key exists, but no P1Unlock
        // object is built, so that click is refused.
        if (!buttons.TryGetValue(method, out string on) || Engine.Find(on)?.activeInHierarchy != true) throw new ArgumentException("no button for " + method + " shows");
        // The click sound is sent first, so its output comes before anything the button's method
        // prints.
        Engine.Click("buttonClickSoundScript.buttonclick");
        Engine.Click(method);
    }

    // The flying plane meets a new object of that tag, kept out of the scene.
    public static GameObject Hit(string tag)
    {
        // The first of P1 to P8 that is active in the hierarchy is taken as the flying plane.
        var plane = Enumerable.Range(1, 8).Select(i => Engine.Find("P" + i)).FirstOrDefault(p => p != null && p.activeInHierarchy);
        if (plane == null) throw new ArgumentException("no plane is flying");
        // The object is made outside the scene, so it is neither shown nor updated. It gets the
        // tag that scripts read, and the Collider2D that the trigger path passes on.
        var other = Engine.Prefab(tag);
        other.tag = tag;
        other.AddComponent<Collider2D>();
        Engine.Hit(plane, other, triggers.Contains(tag));
        // Program ignores the returned object; other callers can inspect it after the contact.
        return other;
    }

    /// <summary>
    /// Objects built with a false third argument start hidden. Among the screens, only TitleScreen
    /// shows at first.
    /// </summary>
    static void MainMenu()
    {
        var canvas = new GameObject("Canvas");
        var title = new GameObject("TitleScreen", canvas);
        new GameObject("ExitConfirmationScreen", title, false);
        var menu = new GameObject("MainMenuScreen", canvas, false);
        new GameObject("coinFacebook", menu);
        new GameObject("coinTwitter", menu);
        new GameObject("earnedCoins", menu, false);
        var levels = new GameObject("LevelSelectScreen", canvas, false);
        // Lv1Screen starts shown. Lv2 and Lv3 start hidden, each showing its unlock button and
        // hiding its play button and purchase panel.
        Text("highscore", new GameObject("Lv1Screen", levels));
        for (int n = 2; n <= 3; n++)
        {
            var screen = new GameObject("Lv" + n + "Screen", levels, false);
            Text("highscoreLv" + n, screen);
            new GameObject("Lv" + n + "UnlockButton", screen);
            new GameObject("Lv" + n + "PlayButton", screen, false);
            new GameObject("Lv" + n + "PurchaseConfirm", screen, false);
        }
        var planes = new GameObject("PlaneSelectScreen", canvas, false);
        for (int n = 1; n <= 8; n++)
        {
            // Only P1 and its Equip start active. P1 gets no Unlock or PurchaseConfirm panel.
            var plane = new GameObject("P" + n, planes, n == 1);
            new GameObject("P" + n + "Equip", plane, n == 1);
            if (n == 1) continue;
            new GameObject("P" + n + "Unlock", plane, false);
            new GameObject("P" + n + "PurchaseConfirm", plane, false);
        }
        var options = new GameObject("OptionsScreen", canvas, false);
        new GameObject("ResetProgressConfirmation", options, false);
        Bars(options);
        Text("coins", canvas);
        new GameObject("InsufficientCoins", canvas, false);

        // The sign-in stand-in keeps its panel with it when DontDestroyOnLoad keeps it.
        var google = new GameObject("GooglePlay");
        // The panel and its two texts are children of GooglePlay, not of Canvas.
        var unable = new GameObject("unableToConnectScreen", google, false);
        new GameObject("textSignInToViewLeaderboards", unable, false);
        new GameObject("textUnableToConnectToGoogle", unable, false);
        Add<GooglePlayScript>(google);
        // Bgm plays when it is enabled; the click source does not.
        Add<BgmRegulatorScript>(Sound("Bgm", "menu music", true).gameObject);
        Sound("audioSource", "click", false);

        // Every menu script sits on Canvas, in this order.
        Add<TitleScreenScript>(canvas);
        Add<MainMenuScreenScript>(canvas);
        Add<LevelSelectScreenScript>(canvas);
        Add<PlaneSelectScreenScript>(canvas);
        Add<OptionsScreenScript>(canvas);
        Add<MuteButtonScript>(canvas);
        Add<SocialMediaLinkScript>(canvas);
        Add<buttonClickSoundScript>(canvas);
        // Wire must come last, because it finds objects by name and throws when one is not yet
        // built.
        Wire();
    }

    // One level; the build index picks the Lv2 or Lv3 names of the score texts.
    static void Level<TScore, TGameOver, TCrash>() where TScore : MonoBehaviour, new() where TGameOver : MonoBehaviour, new() where TCrash : MonoBehaviour, new()
    {
        // In scene 2, n is 2 and lv is "Lv2", giving names such as "scoretextLv2" and
        // "cointext1Lv2". Scene 1 uses the plain names.
        int n = SceneManager.GetActiveScene().buildIndex;
        string lv = n == 1 ? "" : "Lv" + n;
        // Smoke and explosion are built outside the scene. Their scripts still go through Add, so
        // Wire fills their fields too.
        var smoke = Engine.Prefab("smoke");
        Add<smokeScript>(smoke);
        var explosion = Engine.Prefab("explosion");
        Add<explosionScript>(explosion);
        // One set of clips is shared by the collision scripts of all eight planes.
        AudioClip collision = new AudioClip("collision"), coin = new AudioClip("coin"), collectible = new AudioClip("collectible");

        var background = new GameObject("Background");
        background.AddComponent<Renderer>();
        Add<parallaxScript>(background).speed = 0.1f;
        for (int i = 1; i <= 8; i++)
        {
            // All eight planes start hidden at (-3, 0) with drag 2. Each has its own AudioSource.
            var plane = new GameObject("P" + i, null, false);
            plane.transform.position = new Vector2(-3, 0);
            plane.AddComponent<Rigidbody2D>().drag = 2;
            var source = plane.AddComponent<AudioSource>();
            var fly = Add<NewPlaneScript>(plane);
            // The smoke point is a child placed one unit behind the plane, and it follows the
            // plane's position.
            fly.smokePos = new GameObject("smokePos" + i, plane).transform;
            fly.smokePos.localPosition = new Vector2(-1, 0);
            fly.smokeprefab = smoke;
            // Fields set here are not null, so Wire leaves them as they are.
            fly.jumpPower = 20;
            fly.tiltSpeed = 60;
            fly.tiltSpeedfall = 30;
            fly.adjustSpeed = 60;
            var hits = Add<CollisionScript>(plane);
            hits.source = source;
            hits.collision = collision;
            hits.coin = coin;
            hits.collectible = collectible;
            hits.explosionPrefab = explosion;
            Add<SoundRegulatorScript>(plane);
        }

        // PlayUI, Intro, pauseUI and gameoverUI all start hidden. Only button1 of the intro shows
        // at first.
        var play = new GameObject("PlayUI", null, false);
        Add<GoScript>(new GameObject("Go", play));
        Text("scoretext" + lv, play);
        Text("cointext" + lv, play);
        var health = new GameObject("healthBar", play);
        health.AddComponent<Image>();
        Add<healthBarScript>(health);
        var fuel = new GameObject("fuelBar", play);
        fuel.AddComponent<Image>();
        Add<fuelBarScript>(fuel);
        var intro = new GameObject("Intro", null, false);
        for (int i = 1; i <= 6; i++) new GameObject("button" + i, intro, i == 1);
        var pause = new GameObject("pauseUI", null, false);
        Bars(pause);
        var over = new GameObject("gameoverUI", null, false);
        // The four result texts start hidden under gameoverUI.
        foreach (var name in new[] { "crashedText", "noFuelText", "survivedText", "newHighScoreText" }) new GameObject(name, over, false);
        Text("scoretext1" + lv, over);
        Text("cointext1" + lv, over);
        // The tracks come before Game, so their BgmRegulatorScript updates before BgmScript, whose
        // mute of the game-over track on a new best then holds with music on.
        Add<BgmRegulatorScript>(Sound("GameOverBgm", "game over music", true, over).gameObject);
        Add<BgmRegulatorScript>(Sound("PlayBgm", "level music", true).gameObject);
        Sound("audioSource", "click", false);

        var game = new GameObject("Game");
        Add<PlayerPrefsScript>(game);
        Add<PauseScript>(game);
        Add<IntroScript>(game);
        Add<TScore>(game);
        Add<TGameOver>(game);
        Add<TCrash>(game);
        var bgm = Add<BgmScript>(game);
        bgm.pauseScreen = pause;
        bgm.gameOverScreen = over;
        // This lookup runs during the build; it works because newHighScoreText was created above.
        bgm.highScoreScreen = Engine.Find("newHighScoreText");
        var ground = Add<groundMoveScript>(game);
        ground.ground = Engine.Prefab("ground");
        // An array with four empty slots. Because the array itself is not null, Wire skips it.
        ground.g = new GameObject[4];
        // Ten obstacle prefabs, obstacles1 to obstacles10, each carrying an ObstacleScript that is
        // also wired.
        Add<ObstaclesMoveScript>(game).ObstaclesSet = Enumerable.Range(1, 10).Select(i => Add<ObstacleScript>(Engine.Prefab("obstacles" + i)).gameObject).ToArray();
        Add<MuteButtonScript>(game);
        Add<buttonClickSoundScript>(game);
        Wire();
    }

    /// <summary>
    /// Every script placed through here is recorded for the next Wire.
    /// </summary>
    static T Add<T>(GameObject g) where T : MonoBehaviour, new()
    {
        var script = g.AddComponent<T>();
        placed.Add(script);
        return script;
    }

    // The editor's wiring: each script's empty public field gets the object of its name, or
    // that object's component of the field's type.
    static void Wire()
    {
        foreach (var script in placed)
        {
            // DeclaredOnly limits wiring to fields declared on the script's own class, so
            // inherited ones such as gameObject are never touched.
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.GetValue(script) == null))
            {
                var g = Engine.Find(field.Name) ?? throw new InvalidOperationException("no object for " + field.Name);
                // If the named object has no component of the field's type, GetComponent gives
                // null and the field stays empty.
                field.SetValue(script, field.FieldType == typeof(GameObject) ? g : g.GetComponent(field.FieldType));
            }
        }
        // Clearing the list stops the next scene's Wire from revisiting these scripts.
        placed.Clear();
    }

    /// <summary>
    /// The Text sits on a new child that is active.
    /// </summary>
    static Text Text(string name, GameObject parent) => new GameObject(name, parent).AddComponent<Text>();

    static void Bars(GameObject parent)
    {
        new GameObject("soundBar", parent, false);
        new GameObject("musicBar", parent, false);
    }

    /// <summary>
    /// A root object when no parent is given. Only music sets playOnAwake, which queues the sound
    /// to play once the frame's updates are done after enabling.
    /// </summary>
    static AudioSource Sound(string name, string clip, bool music, GameObject parent = null)
    {
        var source = new GameObject(name, parent).AddComponent<AudioSource>();
        source.clip = new AudioClip(clip);
        source.playOnAwake = music;
        return source;
    }
}
