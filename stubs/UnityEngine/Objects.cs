// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only what the game's scripts, the example and the tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Removes a GameObject at the end of the frame; null does nothing.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Engine.doomed.Add(go);
            else if (obj is Component c) Engine.doomed.Add(c.gameObject);
        }

        /// <summary>Clones a prefab with its components at a position; the clone is named "NAME(Clone)".</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            clone.activeSelf = source.activeSelf;
            clone.transform.position = position;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component copy = c.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            Engine.Awake(clone);
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.GetComponent(original.GetType());
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        /// <summary>Made in the current scene, as in Unity; Engine.Asset takes a prefab out of it.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        /// <summary>Active objects of the scene, oldest first.</summary>
        static IEnumerable<GameObject> live => Engine.objects.Where(o => o.activeInHierarchy).ToList();

        public static GameObject Find(string name) { return live.FirstOrDefault(o => o.name == name); }

        public static GameObject FindWithTag(string tag) { return live.FirstOrDefault(o => o.tag == tag); }

        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

        public static GameObject[] FindGameObjectsWithTag(string tag) { return live.Where(o => o.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal virtual Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine at once up to its first yield; the rest runs in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            Engine.Step(c);
            return c;
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;

        public void Translate(Vector3 translation) { position = position + translation; }
    }
}
