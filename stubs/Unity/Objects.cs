// Stands in for the Unity engine's object model: Object (null after Destroy), GameObject, Component, Transform, MonoBehaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        [NonSerialized] internal bool destroyed;
        [NonSerialized] internal readonly int id = ++lastId;
        [NonSerialized] string objectName = "";
        public virtual string name { get => objectName; set => objectName = value; }

        static bool Dead(Object o) => (object)o == null || o.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && Dead(this);
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives only the name, while Unity appends the type in parentheses, as in "Cube
        /// (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() => name;

        /// <summary>The active behaviours of type T.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object => Scene.behaviours.Where(b => b.isActiveAndEnabled && !b.destroyed).OfType<T>().ToArray();
        public static Object Instantiate(Object original) => Scene.Clone(original);
        public static T Instantiate<T>(T original) where T : Object => (T)Scene.Clone(original);
        /// <summary>Takes effect at the end of the frame; destroying twice is harmless.</summary>
        public static void Destroy(Object obj) { if (obj) Scene.pendingDestroy.Add(obj); }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        bool selfActive = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            transform = rect ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Scene.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => selfActive;
        public bool activeInHierarchy => selfActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value)
        {
            if (value == selfActive) return;
            bool was = activeInHierarchy;
            selfActive = value;
            Scene.ActiveChanged(this, was);
        }
        /// <summary>
        /// Any string is accepted here, while Unity logs an error for a tag that is not defined in
        /// the project.
        /// </summary>
        public bool CompareTag(string t) => tag == t;

        /// <summary>
        /// Matches the whole name only, while Unity treats a name containing '/' as a path and
        /// walks the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform))
            {
                if (!(transform is RectTransform)) transform = Transform.Rebuild(transform, new RectTransform());
                return transform;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Scene.Added(c);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return default;
        }
        public T[] GetComponents<T>() => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();

        internal IEnumerable<GameObject> Hierarchy()
        {
            yield return this;
            foreach (var c in transform.children.ToArray())
                foreach (var g in c.gameObject.Hierarchy()) yield return g;
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            foreach (var g in Hierarchy()) if (includeInactive || g.activeInHierarchy) { var c = g.GetComponent<T>(); if (c != null) return c; }
            return default;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            Hierarchy().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject { get => go; internal set => go = value; }
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string t) => go.tag == t;
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set { if (isEnabled == value) return; isEnabled = value; if (value && this is MonoBehaviour m) Scene.Enabled(m); else if (this is MonoBehaviour d) d.enableSent = false; }
        }
        public bool isActiveAndEnabled => isEnabled && go != null && go.activeInHierarchy;
    }

    /// <summary>Receives Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnTriggerEnter, OnMouseDown/Drag/Up and OnAnimatorIK by name.</summary>
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, enableSent;
    }

    /// <summary>Enumerates its children, as Unity's does.</summary>
    public class Transform : Component, System.Collections.IEnumerable
    {
        public System.Collections.IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        internal static Transform Rebuild(Transform old, Transform t)
        {
            t.gameObject = old.gameObject;
            t.localPosition = old.localPosition; t.localRotation = old.localRotation; t.localScale = old.localScale;
            t.parentT = old.parentT;
            if (t.parentT != null) t.parentT.children[t.parentT.children.IndexOf(old)] = t;
            foreach (var c in old.children) { c.parentT = t; t.children.Add(c); }
            t.gameObject.components[t.gameObject.components.IndexOf(old)] = t;
            return t;
        }

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
            bool was = go.activeInHierarchy;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
            }
            Scene.ActiveChanged(go, was);
        }

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
            set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentT == null ? v : parentT.TransformPoint(v);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (parentT != null) p = parentT.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(localRotation) * (p - localPosition);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }

        public void LookAt(Vector3 worldPosition) { Vector3 d = worldPosition - position; if (d != Vector3.zero) rotation = Quaternion.LookRotation(d); }
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
        public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Translate(Vector3 v) => position += rotation * v;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMax = new Vector2(1, 1);
        /// <summary>
        /// A settable field with a fixed default here, while Unity's rect is read-only and computed
        /// from the anchors, pivot and size.
        /// </summary>
        public Rect rect = new Rect(0, 0, 100, 30);
    }
}
