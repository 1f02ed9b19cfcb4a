// Stand-in for the Unity engine, which cannot run here: the engine's own side, for the start and
// the tests. It holds the scenes, runs 1/60 s frames, feeds keys and contacts, and prints the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GooglePlayGames;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static List<GameObject> roots = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        internal static readonly List<AudioSource> starting = new List<AudioSource>();
        internal static string pending;
        internal static int active, frames;
        internal static double realtime => frames / 60.0;
        public static bool quit;

        // Scenes take build indexes in the order they are added; build makes the scene's objects.
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        public static string scene => scenes[active].name;

        // Replaces the scene's objects, except those given to DontDestroyOnLoad, with the named scene's.
        public static void Load(string name)
        {
            active = scenes.FindIndex(s => s.name == name);
            var kept = roots.FindAll(g => g.kept);
            foreach (var g in roots.Except(kept).ToList()) Object.Destroy(g);
            roots = new List<GameObject>();
            scenes[active].build();
            Time.timeSinceLevelLoad = 0;
            foreach (var g in roots.ToList()) g.Wake();
            roots.AddRange(kept);
        }

        // A host object kept out of the scene, such as a prefab.
        public static GameObject Prefab(string name)
        {
            var g = new GameObject(name);
            roots.Remove(g);
            g.inScene = false;
            return g;
        }

        public static void Frame()
        {
            if (pending != null)
            {
                string next = pending;
                pending = null;
                Load(next);
            }
            frames++;
            Time.deltaTime = Time.timeScale / 60;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            for (var todo = Running(false); todo.Count > 0; todo = Running(false))
            {
                foreach (var b in todo)
                {
                    if (b.started || !Runs(b)) continue;
                    b.started = true;
                    b.Send("Start");
                }
            }
            foreach (var b in Running(true))
            {
                if (Runs(b)) b.Send("Update");
            }
            foreach (var r in routines.ToList())
            {
                bool live = r.owner.gameObject.activeInHierarchy;
                if (live && r.routine.Current is WaitForSecondsRealtime w && realtime + 1e-4 < w.until) continue;
                if (!live || !r.routine.MoveNext()) routines.Remove(r);
            }
            foreach (var body in All().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(rb => rb != null))
            {
                body.Step(Time.deltaTime);
            }
            foreach (var source in starting) source.Play();
            starting.Clear();
        }

        static bool Runs(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Running(bool started) => All().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => Runs(b) && b.started == started).ToList();

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60) && !quit; i++) Frame();
        }

        public static void Press(KeyCode key)
        {
            Input.down.Add(key);
            Frame();
            Input.down.Clear();
        }

        public static void Hold(KeyCode key, float seconds)
        {
            Input.held.Add(key);
            Press(key);
            Run(seconds - 1f / 60);
            Input.held.Remove(key);
        }

        // Hands target a contact with other; the physics engine is not rebuilt.
        public static void Hit(GameObject target, GameObject other, bool trigger)
        {
            foreach (var c in target.components.ToList())
            {
                if (trigger) c.Send("OnTriggerEnter2D", other.GetComponent<Collider2D>());
                else c.Send("OnCollisionEnter2D", new Collision2D { gameObject = other });
            }
        }

        // Calls the public method that a button is wired to, "Script.method", on the scene's script.
        public static void Click(string target)
        {
            var parts = target.Split('.');
            var script = All().SelectMany(g => g.components).FirstOrDefault(c => c.GetType().Name == parts[0]);
            var method = script?.GetType().GetMethod(parts.Last());
            if (method == null) throw new ArgumentException("no button for " + target);
            script.Send(method.Name);
        }

        public static GameObject Find(string name) => All().FirstOrDefault(g => g.name == name);
        public static T Find<T>() where T : Component => All().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

        static IEnumerable<GameObject> All() => roots.ToList().SelectMany(Tree);
        static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.children.ToList().SelectMany(Tree));

        // The objects active in the hierarchy, in order: each with its position and tilt (-180 to
        // 180 degrees, as NewPlaneScript reads it) when away from the origin or tilted, its Text's
        // text, its Image's fill, its Renderer's texture offset, and its AudioSource's clip,
        // playing, muted or stopped.
        public static string Show()
        {
            var screen = new StringBuilder("[" + scene + "]\n");
            foreach (var g in All().Where(g => g.activeInHierarchy))
            {
                int depth = 0;
                for (var p = g.parent; p != null; p = p.parent) depth++;
                screen.Append(' ', depth * 2).Append(g.name);
                var at = g.transform.position;
                float tilt = g.transform.rotation.eulerAngles.z;
                if (tilt > 180) tilt -= 360;
                string place = " " + Pair(at.x, at.y) + " " + Number(tilt, 1, "0.#");
                if (place != " (0.00, 0.00) 0") screen.Append(place);
                if (g.GetComponent<Text>() is Text t) screen.Append(": ").Append(t.text);
                if (g.GetComponent<Image>() is Image i) screen.Append(" [").Append(Number(i.fillAmount, 2)).Append(']');
                if (g.GetComponent<Renderer>() is Renderer r) screen.Append(" offset ").Append(Pair(r.material.mainTextureOffset.x, r.material.mainTextureOffset.y));
                if (g.GetComponent<AudioSource>() is AudioSource a && a.clip != null) screen.Append(" \"").Append(a.clip.name).Append("\" ").Append(!a.enabled ? "stopped" : a.mute ? "muted" : "playing");
                screen.Append('\n');
            }
            return screen.ToString();
        }

        static string Pair(float x, float y) => "(" + Number(x, 2) + ", " + Number(y, 2) + ")";

        // Rounded, with no minus sign on a zero.
        static string Number(float value, int digits, string format = "0.00") => (Math.Round(value, digits) + 0.0).ToString(format, CultureInfo.InvariantCulture);

        // For the tests: a fresh run, with no objects, waits, pending load, sign-in or scores.
        public static void Reset()
        {
            foreach (var g in roots.ToList()) Object.Destroy(g);
            routines.Clear();
            pending = null;
            quit = false;
            Time.timeScale = 1;
            Time.time = 0;
            PlayGamesPlatform.Instance.authenticated = false;
            PlayGamesPlatform.Instance.best.Clear();
        }
    }
}
