// Stand-in for the Unity engine, which cannot run here: objects, their life in the scene and
// the engine's null comparison.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);

        // Copies a prefab, or any object, with its components into the scene at the given place.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)", null, original.activeSelf) { tag = original.tag };
            copy.components.AddRange(original.components.Select(c => c.Clone(copy)));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.Wake();
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject g)
            {
                foreach (var child in g.children.ToArray()) Destroy(child);
                foreach (var c in g.components) c.destroyed = true;
                if (g.parent != null) g.parent.children.Remove(g);
                Engine.roots.Remove(g);
            }
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal bool activeSelf, inScene, kept;
        internal readonly GameObject parent;
        internal readonly List<GameObject> children = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        // A root object joins the scene; Engine.Prefab keeps one out of it.
        public GameObject(string name, GameObject parent = null, bool active = true)
        {
            this.name = name;
            this.parent = parent;
            activeSelf = active;
            transform = new Transform { gameObject = this };
            if (parent != null)
            {
                parent.children.Add(this);
            }
            else
            {
                inScene = true;
                Engine.roots.Add(this);
            }
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (parent == null ? inScene : parent.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was) Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        // Awake and enable what has just become active in the hierarchy.
        internal void Wake()
        {
            if (!activeInHierarchy) return;
            foreach (var c in components.ToArray()) c.Wake();
            foreach (var child in children.ToArray()) child.Wake();
        }
    }
}
