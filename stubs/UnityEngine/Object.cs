// Stand-in for the Unity engine (UnityEngine): objects, game objects and components, with the
// members that src/ uses. Engine.cs runs their life cycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t) { if (obj != null) Engine.destroys.Add((Engine.time + t, obj)); }

        /// <summary>
        /// A call on a child marks its whole root hierarchy as kept here; Unity keeps only root
        /// objects, or components on them, and ignores a child with a warning.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            var go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.kept = true;
        }

        /// <summary>
        /// Only a GameObject or a Component is copied here; any other Object, such as a Material,
        /// fails with a NullReferenceException, whereas Unity clones it.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            var clone = Copy(source, null, map);
            clone.name = source.name + "(Clone)";
            foreach (var copy in map.Values)
                if (copy is Component c && !(c is Transform)) Remap(c, map);
            Engine.Log("created " + clone.name);
            clone.Wake();
            return (T)map[original];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var clone = Instantiate(original);
            var t = (clone as GameObject)?.transform ?? (clone as Component).transform;
            t.position = position;
            t.rotation = rotation;
            return clone;
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, selfActive = source.selfActive };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.SetParent(parent);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (var c in source.components)
            {
                if (c is Transform) continue;
                // MemberwiseClone copies every field, private and unserialized ones too, and lists
                // and arrays stay shared with the original unless Remap replaces an Object array;
                // Unity copies only serialized fields, each with its own collections.
                var copy = (Component)c.MemberwiseClone();
                copy.Reset(go);
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children.ToArray())
                Copy(child.gameObject, go.transform, map);
            return go;
        }

        // Links inside the copied object point at the copy, as Unity does for a prefab's own parts.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out var to)) f.SetValue(c, to);
                    if (f.GetValue(c) is Object[] array && Array.Exists(array, e => e != null && map.ContainsKey(e)))
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy[i] != null && map.TryGetValue(copy[i], out var e)) copy[i] = e;
                        f.SetValue(c, copy);
                    }
                }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool selfActive = true, kept, awake, prefab;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            awake = !Engine.building;
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return selfActive; } }

        public bool activeInHierarchy { get { return selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            if (awake) c.Woken();
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

        public static GameObject Find(string name)
        {
            foreach (var go in Engine.objects)
                if (go.name == name && !go.destroyed && go.activeInHierarchy) return go;
            return null;
        }

        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            selfActive = value;
            Engine.Log((value ? "shown " : "hidden ") + name);
            if (value) Wake(); else Sleep();
        }

        public void SetActiveRecursively(bool value)
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.SetActiveRecursively(value);
            SetActive(value);
        }

        /// <summary>
        /// The options argument is ignored, so RequireReceiver with no receiver reports nothing
        /// here, where Unity logs an error; only methods without parameters are called.
        /// </summary>
        public void SendMessage(string methodName, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour b && b.Call(methodName) is IEnumerator routine) b.StartCoroutine(routine);
        }

        // Awake for every part that has become active, as Unity does on load and on SetActive(true).
        internal void Wake()
        {
            if (Engine.building || prefab || !activeInHierarchy) return;
            awake = true;
            foreach (var c in components.ToArray()) if (!c.awake) c.Woken();
            foreach (var child in transform.children.ToArray()) child.gameObject.Wake();
        }

        // Deactivation stops the coroutines of this object and its children.
        internal void Sleep()
        {
            Engine.routines.RemoveAll(r => r.owner.gameObject == this);
            foreach (var child in transform.children) child.gameObject.Sleep();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awake, started;

        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }

        internal virtual void Woken() { awake = true; }

        internal virtual void Reset(GameObject owner) { gameObject = owner; awake = started = false; }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { if (isEnabled != value) Engine.Log(name + " " + GetType().Name + (value ? " shown" : " hidden")); isEnabled = value; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal MethodInfo Method(string methodName)
        {
            var key = (GetType(), methodName);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m;
        }

        internal object Call(string methodName, params object[] args)
        {
            var m = Method(methodName);
            if (m == null || m.GetParameters().Length != args.Length) return null;
            try { return m.Invoke(this, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        internal override void Woken()
        {
            base.Woken();
            Call("Awake");
        }

        /// <summary>
        /// Starts even on an inactive object here; Unity refuses and logs an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Engine.routines.Add(c);
            c.Step();
            return c;
        }

        public static void print(object message) { Engine.Log(message.ToString()); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt = -1;
        internal int frame;

        internal void Step()
        {
            frame = Engine.frame;
            if (!routine.MoveNext()) { Engine.routines.Remove(this); return; }
            // Only WaitForSeconds sets a wait; a yielded Coroutine gets none, whereas Unity waits
            // until that coroutine finishes.
            resumeAt = routine.Current is WaitForSeconds w ? Engine.time + w.seconds : -1;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
