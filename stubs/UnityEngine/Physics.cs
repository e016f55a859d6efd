// Stand-in for the Unity engine's physics: colliders with world bounds from their transform,
// trigger and collision messages at the end of each physics step, rays against those bounds
// (a sphere or circle collider answers its own rays as a sphere or circle),
// and CharacterController.Move. No forces are simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        bool _enabled = true;
        public bool enabled { get { return _enabled; } set { _enabled = value; } }
        internal bool Live { get { return !destroyed && _enabled && gameObject != null && gameObject.activeInHierarchy; } }
        protected virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        protected virtual Vector3 LocalSize { get { return Vector3.one; } }
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector3 size = Vector3.Scale(LocalSize, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
                return new Bounds(transform.TransformPoint(LocalCenter), size);
            }
        }
        public Vector3 ClosestPointOnBounds(Vector3 p) { return bounds.ClosestPoint(p); }
        public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            // The ray is tested against the axis-aligned world bounds, so a rotated box is hit as
            // its enclosing box. Unity tests the collider's real shape.
            if (!bounds.IntersectRay(ray, out float d) || d > maxDistance) return false;
            hitInfo = Physics.MakeHit(this, ray, d);
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        protected override Vector3 LocalCenter { get { return center; } }
        protected override Vector3 LocalSize { get { return size; } }
    }
    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        protected override Vector3 LocalCenter { get { return center; } }
        protected override Vector3 LocalSize { get { return Vector3.one * radius * 2; } }
        // A ray against the sphere itself, its radius scaled by the largest axis.
        public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            Vector3 s = transform.lossyScale, c = transform.TransformPoint(center);
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            if (!Physics.RaySphere(ray, c, r, out float d) || d > maxDistance) return false;
            Vector3 p = ray.GetPoint(d);
            hitInfo = new RaycastHit { point = p, normal = (p - c).normalized, distance = d, collider = this };
            return true;
        }
    }

    public enum CollisionFlags { None = 0, Below = 4 }

    public class CharacterController : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f, height = 2f;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        protected override Vector3 LocalCenter { get { return center; } }
        protected override Vector3 LocalSize { get { return new Vector3(radius * 2, Math.Max(height, radius * 2), radius * 2); } }
        // Moves the transform by the motion; a motion with a downward part lands it on the ground.
        public CollisionFlags Move(Vector3 motion)
        {
            // Unity stops the motion at other colliders and reports Below only on contact with
            // ground. Here nothing blocks the motion, and any motion whose y is zero or less
            // counts as grounded.
            transform.position += motion;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            isGrounded = motion.y <= 0;
            return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;
        static readonly List<Collider> colliders = new List<Collider>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Register(Collider c) { colliders.Add(c); }
        internal static void Unregister(Collider c) { colliders.Remove(c); }
        internal static void Reset() { colliders.Clear(); touching.Clear(); }

        internal static RaycastHit MakeHit(Collider c, Ray ray, float d)
        {
            RaycastHit h = MakeHitOnBounds(c.bounds, ray, d);
            h.collider = c;
            return h;
        }
        // The entry distance of a ray into a sphere (0 from inside), if it meets it ahead.
        internal static bool RaySphere(Ray ray, Vector3 c, float r, out float d)
        {
            Vector3 oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction), disc = b * b - (oc.sqrMagnitude - r * r);
            d = disc < 0 ? 0 : Math.Max(0, -b - (float)Math.Sqrt(disc));
            return disc >= 0 && -b + Math.Sqrt(disc) >= 0;
        }
        internal static RaycastHit MakeHitOnBounds(Bounds b, Ray ray, float d)
        {
            Vector3 p = ray.GetPoint(d);
            Vector3 n = Vector3.zero; float best = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float toMin = Math.Abs(p[i] - b.min[i]), toMax = Math.Abs(p[i] - b.max[i]);
                if (toMin < best) { best = toMin; n = Vector3.zero; n[i] = -1; }
                if (toMax < best) { best = toMax; n = Vector3.zero; n[i] = 1; }
            }
            return new RaycastHit { point = p, normal = n, distance = d };
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in colliders.ToArray())
            {
                if (!c.Live || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                // Every collider is tested here by its box bounds, spheres included, because the
                // SphereCollider override is not used. Results are also sorted nearest first,
                // which Unity does not promise for RaycastAll.
                if (c.bounds.IntersectRay(ray, out float d) && d <= maxDistance) hits.Add(MakeHit(c, ray, d));
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.FirstOrDefault();
            return hits.Length > 0;
        }

        // The end of a physics step: trigger and collision messages for the pairs whose bounds touch.
        internal static void Step()
        {
            var now = new HashSet<(Collider, Collider)>();
            Collider[] live = colliders.Where(c => c.Live).ToArray();
            for (int i = 0; i < live.Length; i++)
                for (int j = i + 1; j < live.Length; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (a.transform.root == b.transform.root) continue;
                    // No Rigidbody is needed for a pair to count here. In Unity, trigger and
                    // collision messages need a Rigidbody or a CharacterController on one side.
                    if (a.bounds.Intersects(b.bounds)) now.Add(a.id < b.id ? (a, b) : (b, a));
                }
            foreach (var pair in now)
            {
                bool trigger = pair.Item1.isTrigger || pair.Item2.isTrigger;
                // Only OnCollisionEnter is sent for solid pairs. Unity also sends OnCollisionStay
                // and OnCollisionExit.
                if (!touching.Contains(pair)) Send(pair, trigger ? "OnTriggerEnter" : "OnCollisionEnter");
                else if (trigger) Send(pair, "OnTriggerStay");
            }
            foreach (var pair in touching.ToArray())
                if (!now.Contains(pair) && (pair.Item1.isTrigger || pair.Item2.isTrigger) && !pair.Item1.destroyed && !pair.Item2.destroyed)
                    Send(pair, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Send((Collider, Collider) pair, string message)
        {
            Deliver(pair.Item1, pair.Item2, message);
            Deliver(pair.Item2, pair.Item1, message);
        }
        static void Deliver(Collider self, Collider other, string message)
        {
            if (self.destroyed || other.destroyed || self.gameObject == null) return;
            object arg = message == "OnCollisionEnter" ? (object)new Collision { collider = other } : other;
            // Disabled behaviours are skipped here. Unity sends trigger and collision messages to
            // disabled MonoBehaviours too.
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.awoken && self.gameObject.activeInHierarchy)
                {
                    try { Messages.Invoke(mb, message, arg); }
                    catch (Exception e) { Engine.Report(e); }
                }
        }
    }

    public class Collider2D : Component
    {
        public bool enabled = true;
        public Vector2 offset;
        protected virtual Vector2 LocalSize { get { return Vector2.one; } }
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector3 size = Vector3.Scale(LocalSize, new Vector3(Math.Abs(s.x), Math.Abs(s.y), 1));
                size.z = 0;
                return new Bounds(transform.TransformPoint(offset), size);
            }
        }
    }
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        protected override Vector2 LocalSize { get { return Vector2.one * radius * 2; } }
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        protected override Vector2 LocalSize { get { return size; } }
    }

    public struct RaycastHit2D
    {
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        // A ray in the XY plane against every live 2D collider's bounds on the mask's layers, nearest first.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = Physics.DefaultRaycastLayers)
        {
            var ray = new Ray(origin, direction);
            var hits = new List<RaycastHit2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                if (c is CircleCollider2D circle)
                {
                    // A circle in the plane of the ray, its radius scaled by the larger axis.
                    Vector3 m = c.bounds.center, s = c.transform.lossyScale; m.z = ray.origin.z;
                    if (!Physics.RaySphere(ray, m, circle.radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)), out float dc) || dc > distance) continue;
                    Vector3 p = ray.GetPoint(dc);
                    hits.Add(new RaycastHit2D { point = p, normal = (p - m).normalized, distance = dc, collider = c });
                    continue;
                }
                Bounds b = c.bounds; b.extents = new Vector3(b.extents.x, b.extents.y, 1);
                if (!b.IntersectRay(ray, out float d) || d > distance) continue;
                RaycastHit h = Physics.MakeHitOnBounds(b, ray, d);
                hits.Add(new RaycastHit2D { point = h.point, normal = h.normal, distance = d, collider = c });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
    }
}
