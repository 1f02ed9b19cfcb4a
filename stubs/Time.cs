// Stand-in for the Unity engine, which cannot run here: time, keys and real-time waits.
using System.Collections.Generic;

namespace UnityEngine
{
    // The scaled times follow timeScale; the engine advances them by one 1/60 s frame at a time.
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float smoothDeltaTime => deltaTime;
    }

    public enum KeyCode { Space, Escape }

    // Keys the host presses (down for one frame) or holds.
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool anyKey => held.Count > 0 || down.Count > 0;
        public static bool GetKey(KeyCode key) => held.Contains(key) || down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    // Ends once its span of real time has passed, even while timeScale is 0.
    public class WaitForSecondsRealtime
    {
        internal readonly double until;

        public WaitForSecondsRealtime(float time)
        {
            until = Engine.realtime + time;
        }
    }
}
