// The start: plays the engine's part. It keeps PlayerPrefs in a file in the working folder,
// opens the boot scene and, once the Main Menu shows, takes typed commands, one a line, running
// one frame after each as the engine draws between a player's inputs.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        PlayerPrefs.Open("playerprefs.txt");
        Scenes.Register();
        Engine.Load("boot");
        while (Engine.scene != "Main Menu") Engine.Frame();
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null; Engine.Frame())
        {
            var words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            try
            {
                if (words[0] == "quit") return;
                Command(words[0], arg);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidOperationException)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    static void Command(string verb, string arg)
    {
        switch (verb)
        {
            case "show": Console.Write(Engine.Show()); break;
            case "click": Scenes.Click(arg); break;
            case "press": Engine.Press(Enum.Parse<KeyCode>(arg)); break;
            case "hold": Engine.Hold(KeyCode.Space, float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "wait": Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "hit": Scenes.Hit(arg); break;
            case "": break;
            default: Console.WriteLine("commands: show, click Script.method, press KEY, hold S, wait S, hit TAG, quit"); break;
        }
    }
}
