// Stand-in for the Unity engine, which cannot run here: sound, 2D physics bodies and contacts,
// animation, rendering, the log and the application. What a player would see or hear is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quit = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("opens " + url);
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    // Prints each sound it plays, none while muted, disabled or inactive. A source that plays on
    // enabling starts once the frame's updates are done, as the engine mixes sound after them.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute, playOnAwake;

        public void Play() => PlayOneShot(clip);

        public void PlayOneShot(AudioClip sound)
        {
            if (!mute && enabled && gameObject.activeInHierarchy) Console.WriteLine("plays " + sound.name);
        }

        internal override void OnEnable()
        {
            if (playOnAwake) Engine.starting.Add(this);
        }
    }

    // Moves its body each frame by the forces added since the last one, by gravity (mass 1) and
    // slowed by its linear drag, which the scene sets.
    public class Rigidbody2D : Component
    {
        public float drag;
        Vector2 velocity, force;

        public void AddForce(Vector2 f) => force += f;

        internal void Step(float dt)
        {
            velocity = (velocity + (force + new Vector2(0, -9.81f)) * dt) * (1 / (1 + dt * drag));
            force = default;
            transform.position += velocity * dt;
        }
    }

    public class Collider2D : Component { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => values[name] = value;
        public int GetInteger(string name) => values.TryGetValue(name, out int value) ? value : 0;
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }
}
