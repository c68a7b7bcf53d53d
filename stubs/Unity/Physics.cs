// Stands in for the Unity engine's physics: Rigidbody integration with gravity, box/sphere/capsule colliders, triggers, OverlapSphere and RaycastAll.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Only VelocityChange exists here; Unity also has Force, Acceleration and Impulse.
    /// </summary>
    public enum ForceMode { VelocityChange }

    public class Rigidbody : Component
    {
        /// <summary>
        /// angularVelocity is stored but never applied, so bodies never rotate in this stub, unlike
        /// Unity.
        /// </summary>
        public Vector3 velocity, angularVelocity;
        public bool isKinematic;

        public void AddForce(Vector3 force, ForceMode mode) { if (!isKinematic) velocity += force; }
    }

    public abstract class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public Rigidbody attachedRigidbody
        {
            get { for (var t = transform; t != null; t = t.parent) { var r = t.gameObject.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
        internal bool Live => enabled && !destroyed && go.activeInHierarchy;

        // Sphere and capsule colliders are a world segment with a radius; the box overrides the three members below.
        internal virtual bool Segment(out Vector3 a, out Vector3 b, out float r) { a = b = default; r = 0; return false; }

        /// <summary>World-space axis-aligned box around the collider.</summary>
        public virtual Bounds bounds
        {
            get
            {
                Segment(out var a, out var b, out var r);
                Vector3 min = new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z)) - Vector3.one * r;
                Vector3 max = new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z)) + Vector3.one * r;
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }
        /// <summary>Distance from a world point to the collider's surface (0 inside).</summary>
        internal virtual float Distance(Vector3 p) { Segment(out var a, out var b, out var r); return Math.Max((p - Physics.ClosestOnSegment(a, b, p)).magnitude - r, 0); }
        /// <summary>Distance along the ray to the surface; NaN when missed or starting inside.</summary>
        internal virtual float Raycast(Ray ray) { Segment(out var a, out var b, out var r); return Physics.RaySegment(ray, a, b, r); }

        protected float MaxScale { get { var s = transform.lossyScale; return Mathf.Max(Math.Abs(s.x), Mathf.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;

        Vector3 Half => Vector3.Scale(size * 0.5f, transform.lossyScale);
        Vector3 Local(Vector3 p) => Quaternion.Inverse(transform.rotation) * (p - transform.TransformPoint(center));

        public override Bounds bounds
        {
            get
            {
                Quaternion q = transform.rotation; Vector3 h = Half, e = default;
                for (int i = 0; i < 3; i++)
                {
                    Vector3 axis = q * new Vector3(i == 0 ? 1 : 0, i == 1 ? 1 : 0, i == 2 ? 1 : 0);
                    e += new Vector3(Math.Abs(axis.x), Math.Abs(axis.y), Math.Abs(axis.z)) * Math.Abs(h[i]);
                }
                return new Bounds(transform.TransformPoint(center), e * 2f);
            }
        }

        internal override float Distance(Vector3 p)
        {
            Vector3 l = Local(p), h = Half, d = default;
            for (int i = 0; i < 3; i++) d[i] = Math.Max(Math.Abs(l[i]) - Math.Abs(h[i]), 0);
            return d.magnitude;
        }

        internal override float Raycast(Ray ray)
        {
            Quaternion inv = Quaternion.Inverse(transform.rotation);
            Vector3 o = Local(ray.origin), d = inv * ray.direction, h = Half;
            float tmin = 0, tmax = float.PositiveInfinity;
            if (Distance(ray.origin) == 0) return float.NaN;
            for (int i = 0; i < 3; i++)
            {
                float hi = Math.Abs(h[i]);
                if (Math.Abs(d[i]) < 1e-9f) { if (Math.Abs(o[i]) > hi) return float.NaN; continue; }
                float t1 = (-hi - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
                if (tmin > tmax) return float.NaN;
            }
            return tmin;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        internal override bool Segment(out Vector3 a, out Vector3 b, out float r) { a = b = transform.TransformPoint(center); r = radius * MaxScale; return true; }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, height = 2f;
        /// <summary>0 = x, 1 = y, 2 = z.</summary>
        public int direction = 1;

        internal override bool Segment(out Vector3 a, out Vector3 b, out float r)
        {
            float s = MaxScale;
            r = radius * s;
            Vector3 axis = new Vector3(direction == 0 ? 1 : 0, direction == 1 ? 1 : 0, direction == 2 ? 1 : 0);
            Vector3 c = transform.TransformPoint(center), d = transform.rotation * axis * Math.Max(height * s / 2 - r, 0);
            a = c - d; b = c + d;
            return true;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
        public Vector3 point { get; internal set; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        internal static readonly HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();

        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Scene.colliders.Where(c => c.Live && c.Distance(position) <= radius).ToArray();

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction) => RaycastAll(new Ray(origin, direction));

        public static RaycastHit[] RaycastAll(Ray ray)
        {
            var hits = new List<RaycastHit>();
            if (ray.direction == Vector3.zero) return hits.ToArray();
            foreach (var c in Scene.colliders)
            {
                if (!c.Live) continue;
                float t = c.Raycast(ray);
                if (!float.IsNaN(t)) hits.Add(new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t });
            }
            return hits.ToArray();
        }

        internal static bool Nearest(Ray ray, out RaycastHit hit)
        {
            var all = RaycastAll(ray);
            hit = all.OrderBy(h => h.distance).FirstOrDefault();
            return all.Length > 0;
        }

        internal static Vector3 ClosestOnSegment(Vector3 a, Vector3 b, Vector3 p)
        {
            Vector3 ab = b - a;
            float len = ab.sqrMagnitude;
            return len < 1e-12f ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / len);
        }

        // Ray against a capsule (a sphere when a == b): where the ray first comes within r of the segment.
        internal static float RaySegment(Ray ray, Vector3 a, Vector3 b, float r)
        {
            Vector3 far = ray.origin + ray.direction * 1e5f;
            if (SegmentDistance(ray.origin, ray.origin, a, b, out _) <= r) return float.NaN;
            if (SegmentDistance(ray.origin, far, a, b, out float s) > r) return float.NaN;
            float lo = 0, hi = s * 1e5f;
            for (int i = 0; i < 50; i++)
            {
                float t = (lo + hi) / 2;
                Vector3 p = ray.origin + ray.direction * t;
                if ((p - ClosestOnSegment(a, b, p)).magnitude <= r) hi = t; else lo = t;
            }
            return hi;
        }

        static bool Overlap(Collider x, Collider y)
        {
            if (!x.bounds.Intersects(y.bounds)) return false;
            bool sx = x.Segment(out var a1, out var b1, out var r1), sy = y.Segment(out var a2, out var b2, out var r2);
            if (sx && sy) return SegmentDistance(a1, b1, a2, b2, out _) <= r1 + r2;
            // Two boxes count as overlapping whenever their world-space bounds meet, so rotated
            // boxes can report a touch that Unity's exact test would not.
            if (!sx && !sy) return true;
            Collider box = sx ? y : x;
            Vector3 a = sx ? a1 : a2, b = sx ? b1 : b2;
            float r = sx ? r1 : r2;
            // A box against a sphere or capsule is tested only at nine points along the segment,
            // where Unity tests the whole shape.
            for (int i = 0; i <= 8; i++) if (box.Distance(Vector3.Lerp(a, b, i / 8f)) <= r) return true;
            return false;
        }

        // Closest distance between segments p1-q1 and p2-q2; s is the parameter on the first.
        static float SegmentDistance(Vector3 p1, Vector3 q1, Vector3 p2, Vector3 q2, out float s)
        {
            Vector3 d1 = q1 - p1, d2 = q2 - p2, r = p1 - p2;
            float a = Vector3.Dot(d1, d1), e = Vector3.Dot(d2, d2), f = Vector3.Dot(d2, r), t;
            if (a < 1e-12f && e < 1e-12f) { s = 0; return r.magnitude; }
            if (a < 1e-12f) { s = 0; t = Mathf.Clamp01(f / e); }
            else
            {
                float c = Vector3.Dot(d1, r);
                if (e < 1e-12f) { t = 0; s = Mathf.Clamp01(-c / a); }
                else
                {
                    float bb = Vector3.Dot(d1, d2), den = a * e - bb * bb;
                    s = den > 1e-12f ? Mathf.Clamp01((bb * f - c * e) / den) : 0;
                    t = (bb * s + f) / e;
                    if (t < 0) { t = 0; s = Mathf.Clamp01(-c / a); }
                    else if (t > 1) { t = 1; s = Mathf.Clamp01((bb - c) / a); }
                }
            }
            return (p1 + d1 * s - (p2 + d2 * t)).magnitude;
        }

        /// <summary>One fixed step: integrate free bodies, then OnTriggerEnter for pairs that start to overlap.</summary>
        internal static void Simulate(float dt)
        {
            // Bodies here only fall and move by their velocity. There is no drag, no useGravity
            // switch and no collision response, so solid colliders never stop a body as they would
            // in Unity.
            foreach (var rb in Scene.bodies.ToArray())
            {
                if (rb.isKinematic || rb.destroyed || !rb.gameObject.activeInHierarchy) continue;
                rb.velocity += gravity * dt;
                rb.transform.position += rb.velocity * dt;
            }
            var now = new HashSet<(Collider, Collider)>();
            var live = Scene.colliders.Where(c => c.Live).ToArray();
            foreach (var x in live)
            {
                var rx = x.attachedRigidbody;
                if (rx == null) continue;
                foreach (var y in live)
                {
                    if (x == y || !(x.isTrigger || y.isTrigger) || y.attachedRigidbody == rx) continue;
                    var key = x.id < y.id ? (x, y) : (y, x);
                    if (now.Contains(key) || !Overlap(x, y)) continue;
                    now.Add(key);
                }
            }
            // Only OnTriggerEnter is sent. Unity also sends OnTriggerStay and OnTriggerExit, and
            // OnCollision messages for solid contacts, and this stub raises none of them.
            foreach (var (x, y) in now)
            {
                if (overlaps.Contains((x, y))) continue;
                Scene.SendTo(x.gameObject, "OnTriggerEnter", y);
                Scene.SendTo(y.gameObject, "OnTriggerEnter", x);
            }
            overlaps.Clear();
            overlaps.UnionWith(now);
        }
    }
}
