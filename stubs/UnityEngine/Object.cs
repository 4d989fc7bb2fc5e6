// Stand-in for the Unity engine: objects, components and the transform hierarchy, with Unity's
// names and meanings. Only the members that the game's scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // A copy of the object and of its components: public fields keep their values, the rest
        // start as new, as Unity copies only what it serializes.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { layer = original.layer };
            copy.SetActive(original.activeSelf);
            foreach (var c in original.components)
            {
                var clone = copy.Add((Component)Activator.CreateInstance(c.GetType()));
                foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    f.SetValue(clone, f.GetValue(c));
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            return copy;
        }

        // Gone at the end of the frame; null is ignored.
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
                go.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string name { get; set; }
        public int layer { get; set; }
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T found)
                    return found;
            return default;
        }

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        // Calls the method, private ones too, on each component of an object active in the hierarchy.
        public void SendMessage(string methodName, object value = null)
        {
            if (activeInHierarchy)
                foreach (var c in components.ToArray())
                    Host.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        internal bool awoken, started;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        public void SetParent(Transform parent) => this.parent = parent;
    }
}
