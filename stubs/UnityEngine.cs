// Stand-in for the Unity engine, not the engine: only the members that src/ and the start use, with
// the rules of shared/scene.md (Start once before the first Update while active, Destroy at the end of
// the frame, "(Clone)" names, inactive objects left out of GetComponentsInChildren).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<GameObject> destroyed = new List<GameObject>();
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>
        /// A copy of original and its children, named original's name + "(Clone)", under parent. Components are
        /// not copied: the prefabs here carry none.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool instantiateInWorldSpace)
        {
            GameObject clone = original.Copy(original.name + "(Clone)");
            clone.transform.SetParent(parent, instantiateInWorldSpace);
            return clone;
        }

        /// <summary>The object leaves its parent at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject && !destroyed.Contains(gameObject)) destroyed.Add(gameObject);
        }

        internal static void EndFrame()
        {
            foreach (GameObject gameObject in destroyed) gameObject.transform.SetParent(null);
            destroyed.Clear();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        /// <summary>This object's and its descendants' components of type T, depth first, inactive ones left out.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            if (gameObject.activeInHierarchy) Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform node, List<T> found)
        {
            if (!node.gameObject.activeSelf) return;
            foreach (Component component in node.gameObject.components)
                if (component is T match) found.Add(match);
            for (int i = 0; i < node.childCount; i++) Collect(node.GetChild(i), found);
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T match) return match;
            return default;
        }

        internal GameObject Copy(string copyName)
        {
            var copy = new GameObject(copyName) { activeSelf = activeSelf };
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject;
                child.Copy(child.name).transform.SetParent(copy.transform);
            }
            return copy;
        }
    }

    public static class Time
    {
        /// <summary>The length of the current frame in seconds.</summary>
        public static float deltaTime { get; internal set; }
    }

    /// <summary>The stand-in's own frame step, the engine's part that Unity plays itself.</summary>
    public static class Engine
    {
        /// <summary>Start for the behaviours under root that are active and not started, then their Update, then the Destroys.</summary>
        public static void Frame(GameObject root, float deltaTime)
        {
            Time.deltaTime = deltaTime;
            MonoBehaviour[] behaviours = root.transform.GetComponentsInChildren<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started || !behaviour.gameObject.activeInHierarchy) continue;
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.started && behaviour.gameObject.activeInHierarchy) behaviour.Call("Update");
            Object.EndFrame();
        }
    }
}
