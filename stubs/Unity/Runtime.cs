// Stands in for the Unity engine's player loop: scene registry, scene filling, Instantiate/Destroy and the frame loop (EngineLoop).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>The host's handle on the engine: build and wire the scene, then Begin, then Step/RunFor/RunUntil/RunRealtime.</summary>
    public static class EngineLoop
    {
        public const float FrameSeconds = 0.02f;

        /// <summary>Gives every behaviour's unassigned serialized fields their blanks now (Begin does it too), so a host can wire them.</summary>
        public static void FillBlanks()
        {
            foreach (var b in Scene.behaviours.ToArray()) Scene.Fill(b);
        }

        /// <summary>Fills unassigned serialized fields, then Awake, OnEnable and Start on every active behaviour.</summary>
        public static void Begin()
        {
            // Unity does not create an EventSystem at run time; this stub adds one when none
            // exists, so UI code finds EventSystem.current.
            if (EventSystem.current == null) new GameObject("EventSystem").AddComponent<EventSystem>();
            FillBlanks();
            var all = Scene.behaviours.ToArray();
            Scene.started = true;
            // Here every Awake runs before any OnEnable, whereas Unity calls Awake and then
            // OnEnable on each script before moving to the next; Activated below keeps Unity's
            // per-script order.
            foreach (var b in all) if (!b.awoken && b.go.activeInHierarchy) { b.awoken = true; Scene.Send(b, "Awake"); }
            foreach (var b in all) if (b.awoken && !b.enableSent && b.isActiveAndEnabled && !b.destroyed) { b.enableSent = true; Scene.Send(b, "OnEnable"); }
            Scene.RunStarts();
        }

        public static void Step()
        {
            Time.BeginFrame(FrameSeconds);
            Scene.RunStarts();
            while (Time.fixedTimeD + Time.fixedDeltaTime <= Time.timeD + 1e-6)
            {
                Time.fixedTimeD += Time.fixedDeltaTime;
                Time.inFixedStep = true;
                try
                {
                    Scene.RunStarts();
                    Scene.SendAll("FixedUpdate");
                    Physics.Simulate(Time.fixedDeltaTime);
                }
                finally { Time.inFixedStep = false; }
            }
            // Only the left button is handled, through the nearest hit from Camera.main.
            // OnMouseEnter, OnMouseOver, OnMouseExit and OnMouseUpAsButton, which Unity sends, are
            // never raised.
            Scene.MouseEvents();
            Scene.RunStarts();
            Scene.SendAll("Update");
            // OnAnimatorIK is sent once per frame with layer 0, whatever the Animator's layers or
            // IK settings; Unity calls it only for layers with IK Pass enabled.
            foreach (var a in Scene.animators.ToArray()) if (a.isActiveAndEnabled) Scene.SendTo(a.go, "OnAnimatorIK", 0);
            Scene.SendAll("LateUpdate");
            Scene.FlushDestroys();
            Input.EndFrame();
        }

        /// <summary>Steps as fast as possible until Time.time has advanced by gameSeconds.</summary>
        public static void RunFor(float gameSeconds) => RunUntil(() => false, gameSeconds);

        /// <summary>Steps as fast as possible until done() is true (checked before each frame); false when maxGameSeconds pass first
        /// (or 100 times as many unscaled seconds, so a time scale of 0 cannot hang).</summary>
        public static bool RunUntil(Func<bool> done, float maxGameSeconds)
        {
            double end = Time.timeD + maxGameSeconds, realEnd = Time.realD + maxGameSeconds * 100.0;
            while (!done())
            {
                if (Time.timeD >= end - 1e-6 || Time.realD >= realEnd || Application.quitRequested) return false;
                Step();
            }
            return true;
        }

        /// <summary>Steps one frame every 0.02 real seconds until cancelled or Application.Quit; beforeFrame is the input device's turn.</summary>
        public static void RunRealtime(CancellationToken stop, Action beforeFrame = null)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            long frames = 0;
            while (!stop.IsCancellationRequested && !Application.quitRequested)
            {
                beforeFrame?.Invoke();
                Step();
                frames++;
                double wait = frames * FrameSeconds - clock.Elapsed.TotalSeconds;
                if (wait > 0) stop.WaitHandle.WaitOne(TimeSpan.FromSeconds(wait));
            }
        }

        /// <summary>Forgets every object and the static state so a test can build a fresh scene.</summary>
        public static void Reset()
        {
            Scene.Reset();
            Time.Reset();
            Input.Reset();
            Physics.gravity = new Vector3(0, -9.81f, 0);
            Application.quitRequested = false;
            EventSystem.current = null;
            Random.Reset();
            Debug.logger.logHandler = new ConsoleLogHandler();
        }
    }

    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Collider> colliders = new List<Collider>();
        internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        internal static readonly List<Camera> cameras = new List<Camera>();
        internal static readonly List<Animator> animators = new List<Animator>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static bool started;
        static GameObject mouseTarget;

        internal static void Reset()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear(); behaviours.Clear(); colliders.Clear(); bodies.Clear(); cameras.Clear(); animators.Clear();
            pendingDestroy.Clear(); Physics.overlaps.Clear();
            started = false; mouseTarget = null;
        }

        static IList ListOf(Component c) => c switch
        {
            MonoBehaviour => behaviours, Collider => colliders, Rigidbody => bodies, Camera => cameras, Animator => animators, _ => null,
        };
        static void Register(Component c) => ListOf(c)?.Add(c);

        internal static void Added(Component c)
        {
            Register(c);
            if (c is MonoBehaviour m && started) { Fill(m); Activated(m.go); }
        }

        // Awake (first time) and OnEnable for behaviours that just became active.
        internal static void Activated(GameObject root)
        {
            if (!started) return;
            foreach (var g in root.Hierarchy().Where(g => g.activeInHierarchy).ToArray())
                foreach (var b in g.GetComponents<MonoBehaviour>())
                {
                    if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
                    if (!b.enableSent && b.isActiveAndEnabled && !b.destroyed) { b.enableSent = true; Send(b, "OnEnable"); }
                }
        }

        internal static void Deactivated(GameObject root)
        {
            foreach (var b in root.GetComponentsInChildren<MonoBehaviour>(true)) b.enableSent = false;
        }

        internal static void ActiveChanged(GameObject g, bool was)
        {
            if (!was && g.activeInHierarchy) Activated(g);
            else if (was && !g.activeInHierarchy) Deactivated(g);
        }

        internal static void Enabled(MonoBehaviour b)
        {
            if (started && b.awoken && !b.enableSent && b.isActiveAndEnabled) { b.enableSent = true; Send(b, "OnEnable"); }
        }

        internal static void RunStarts()
        {
            foreach (var b in behaviours.ToArray())
                if (b.awoken && !b.started && b.isActiveAndEnabled && !b.destroyed) { b.started = true; Send(b, "Start"); }
        }

        internal static void SendAll(string message)
        {
            foreach (var b in behaviours.ToArray())
                if (b.started && !b.destroyed && b.isActiveAndEnabled) Send(b, message);
        }

        internal static void SendTo(GameObject g, string message, params object[] args)
        {
            foreach (var b in g.GetComponents<MonoBehaviour>()) Send(b, message, args);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message);
            if (!methods.TryGetValue(key, out var mi))
            {
                for (var t = b.GetType(); mi == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                methods[key] = mi;
            }
            if (mi == null) return;
            // A message method declared as returning IEnumerator is invoked and its enumerator
            // dropped, so its body never runs; Unity would run a Start like that as a coroutine.
            try { mi.Invoke(b, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static void MouseEvents()
        {
            if (Input.GetMouseButtonDown(0))
            {
                mouseTarget = null;
                var cam = Camera.main;
                if (cam != null && Physics.Nearest(cam.ScreenPointToRay(Input.mousePosition), out var hit))
                    mouseTarget = hit.collider.gameObject;
                if (mouseTarget != null) SendTo(mouseTarget, "OnMouseDown");
            }
            else if (mouseTarget != null && Input.GetMouseButton(0)) { if (mouseTarget) SendTo(mouseTarget, "OnMouseDrag"); }
            else if (mouseTarget != null && !Input.GetMouseButton(0))
            {
                var t = mouseTarget;
                mouseTarget = null;
                if (t) SendTo(t, "OnMouseUp");
            }
        }

        internal static void FlushDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                var list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (var o in list)
                {
                    if (o.destroyed) continue;
                    if (o is GameObject g)
                    {
                        g.transform.parentT?.children.Remove(g.transform);
                        g.transform.parentT = null;
                        // Destroyed objects and components are only marked and unregistered;
                        // OnDisable and OnDestroy, which Unity sends, are never called.
                        foreach (var h in g.Hierarchy().ToArray()) { foreach (var c in h.components.ToArray()) Remove(c); h.destroyed = true; objects.Remove(h); }
                    }
                    else if (o is Component c && !(c is Transform)) { c.go.components.Remove(c); Remove(c); }
                    else if (!(o is Component)) o.destroyed = true;
                }
            }
        }

        static void Remove(Component c)
        {
            c.destroyed = true;
            ListOf(c)?.Remove(c);
        }

        static readonly Type[] widgetTypes = { typeof(Text), typeof(Button), typeof(Image), typeof(Slider), typeof(AudioSource), typeof(ParticleSystem),
            typeof(LineRenderer), typeof(TrailRenderer), typeof(MeshRenderer), typeof(Light), typeof(Canvas), typeof(RectTransform), typeof(GameObject) };
        static readonly Type[] assetTypes = { typeof(Sprite), typeof(Texture), typeof(Texture2D), typeof(Material), typeof(AudioClip) };

        static bool Fillable(Type t) => widgetTypes.Contains(t) || assetTypes.Contains(t);

        /// <summary>
        /// Only public fields count as serialized here; Unity also serializes private fields marked
        /// SerializeField.
        /// </summary>
        static IEnumerable<FieldInfo> Serialized(Type t) => t.GetFields(BindingFlags.Instance | BindingFlags.Public)
            .Where(f => !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && f.DeclaringType.Assembly != typeof(Scene).Assembly);

        /// <summary>Gives a behaviour's unassigned public fields what a scene would: "" strings, empty lists and arrays, blank widgets and art.</summary>
        internal static void Fill(MonoBehaviour b)
        {
            // Unity leaves unassigned object references null; this stub builds blank objects for
            // them instead, while strings, arrays and lists get empty values as in Unity.
            foreach (var f in Serialized(b.GetType()))
            {
                Type t = f.FieldType;
                object v = f.GetValue(b);
                if (t == typeof(string)) { if (v == null) f.SetValue(b, ""); }
                else if (t.IsArray && t.GetArrayRank() == 1)
                {
                    var arr = (Array)v ?? Array.CreateInstance(t.GetElementType(), 0);
                    if (Fillable(t.GetElementType())) for (int i = 0; i < arr.Length; i++) if (!(arr.GetValue(i) is Object o && o)) arr.SetValue(Placeholder(t.GetElementType(), b, f.Name + i), i);
                    f.SetValue(b, arr);
                }
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    var list = (IList)v ?? (IList)Activator.CreateInstance(t);
                    Type e = t.GetGenericArguments()[0];
                    if (Fillable(e)) for (int i = 0; i < list.Count; i++) if (!(list[i] is Object o && o)) list[i] = Placeholder(e, b, f.Name + i);
                    f.SetValue(b, list);
                }
                else if (Fillable(t) && !(v is Object ov && ov))
                {
                    if (t == typeof(GameObject) && LeaveNullName(f.Name)) continue;
                    f.SetValue(b, Placeholder(t, b, f.Name));
                }
            }
        }

        // Public GameObject fields that are runtime state (or prefabs) are left null.
        static readonly HashSet<string> leaveNull = new HashSet<string> { "soccerBall", "objectCurrentlySelected", "hoveringOverPlayer" };
        static bool LeaveNullName(string n) => leaveNull.Contains(n) || n.EndsWith("prefab", StringComparison.OrdinalIgnoreCase);

        /// <summary>A blank stand-in made as a child of the behaviour's object (so a clone gets its own); a panel (GameObject) starts hidden.</summary>
        internal static object Placeholder(Type t, Component owner, string name)
        {
            if (assetTypes.Contains(t)) { var a = (Object)Activator.CreateInstance(t, true); a.name = name; return a; }
            var g = new GameObject(name, t == typeof(RectTransform) || typeof(Graphic).IsAssignableFrom(t) || typeof(Selectable).IsAssignableFrom(t));
            g.transform.SetParent(owner.transform, false);
            if (t == typeof(GameObject)) { g.SetActive(false); return g; }
            if (t == typeof(RectTransform)) return g.transform;
            var c = g.AddComponent(t);
            if (c is Button button)
            {
                button.image = g.AddComponent<Image>();
                new GameObject("Text", true).AddComponent<Text>().transform.SetParent(g.transform, false);
            }
            return c;
        }

        internal static Object Clone(Object original)
        {
            if (original is Component oc) return ((GameObject)Clone(oc.go)).GetComponent(oc.GetType());
            if (!(original is GameObject src))
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<object, object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>();
            var pairs = new List<(Component from, Component to)>();
            GameObject root = CloneTree(src, null, map, pairs);
            root.name = src.name + "(Clone)";
            root.transform.localPosition = src.transform.position;
            root.transform.localRotation = src.transform.rotation;
            root.transform.localScale = src.transform.lossyScale;
            foreach (var (from, to) in pairs) CopyFields(from, to, map);
            foreach (var (_, to) in pairs) Register(to);
            Activated(root);
            return root;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var g = new GameObject(src.name, src.transform is RectTransform) { tag = src.tag };
            if (!src.activeSelf) g.SetActive(false);
            map[src] = g;
            map[src.transform] = g.transform;
            g.transform.parentT = parent;
            parent?.children.Add(g.transform);
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            if (src.transform is RectTransform rs) { var rt = (RectTransform)g.transform; rt.anchorMax = rs.anchorMax; rt.rect = rs.rect; }
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.components.Add(n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (var child in src.transform.children) CloneTree(child.gameObject, g.transform, map, pairs);
            return g;
        }

        // Engine components copy all their state; game scripts copy what the engine serializes (public fields).
        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool engine = t.Assembly == typeof(Scene).Assembly;
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || (!engine && !(f.IsPublic && SerializableType(f.FieldType)))) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
        }

        static bool SerializableType(Type t)
        {
            if (t.IsArray) return SerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return SerializableType(t.GetGenericArguments()[0]);
            // Script fields whose type is a custom Serializable class or struct outside the
            // UnityEngine namespace are not copied on Instantiate, though Unity copies them.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Namespace == "UnityEngine");
        }

        static object CopyValue(object v, Dictionary<object, object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a:
                    var na = (Array)a.Clone();
                    for (int i = 0; i < na.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                    return na;
                case IList l when v.GetType().IsGenericType:
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var e in l) nl.Add(CopyValue(e, map));
                    return nl;
                case IDictionary d: return Activator.CreateInstance(v.GetType(), d);
                default: return v;
            }
        }
    }
}
