// Stand-in for the Unity engine, which cannot run here: components, behaviours and transforms.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Clone(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            c.awoken = c.started = false;
            return c;
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            if (this is Behaviour b && b.enabled) b.OnEnable();
        }

        // Calls one of the engine's messages (Awake, Start, Update, contacts) where the script has it.
        internal void Send(string message, params object[] args)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                bool was = on;
                on = value;
                if (value && !was && gameObject.activeInHierarchy) OnEnable();
            }
        }

        internal virtual void OnEnable() { }
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs to the first yield now; the engine resumes it after each frame's updates.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.routines.Add((this, routine));
        }
    }

    // Rotation is about the z axis only, as in this 2D game; a child follows its parent's position.
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        Vector3 origin => gameObject.parent == null ? default : gameObject.parent.transform.position;

        public Vector3 position
        {
            get => origin + localPosition;
            set => localPosition = value - origin;
        }

        // Moves along the object's own axes.
        public void Translate(float x, float y, float z)
        {
            double a = rotation.z * Math.PI / 180;
            localPosition += new Vector3((float)(x * Math.Cos(a) - y * Math.Sin(a)), (float)(x * Math.Sin(a) + y * Math.Cos(a)), z);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            rotation = Quaternion.Euler(0, 0, rotation.z + axis.z * angle);
        }
    }
}
