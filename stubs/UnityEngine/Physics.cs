// Part of the engine stand-in for Unity (see README): plain physics. Colliders are axis-aligned
// boxes; bodies move by their velocity, with no gravity and no contact response.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal virtual Vector3 Extents => Vector3.zero;
        internal virtual Vector3 Center => Vector3.zero;
        internal Vector3 Min => transform.position + Center - Extents;
        internal Vector3 Max => transform.position + Center + Extents;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);
        internal override Vector3 Center => center;
        internal override Vector3 Extents => size / 2f;
    }

    /// <summary>Upright: its box is 2 radius wide and deep and height tall.</summary>
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
        internal override Vector3 Center => center;
        internal override Vector3 Extents => new Vector3(radius, System.MathF.Max(height / 2f, radius), radius);
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
            velocity += mode == ForceMode.Impulse ? force / mass : force / mass * 0.02f;
    }

    public class Collision
    {
        internal Collision(Collider collider) => this.collider = collider;
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        static bool Live(Collider c) => c.enabled && !c.destroyed && c.gameObject.activeInHierarchy;

        static bool HasBody(Collider c) => c.GetComponent<Rigidbody>() != null;

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
            return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y && aMin.z < bMax.z && bMin.z < aMax.z;
        }

        /// <summary>
        /// Step passes null for OnCollisionStay and OnCollisionExit, so solid colliders get
        /// OnCollisionEnter alone, unlike Unity, which also sends Stay and Exit for collisions.
        /// </summary>
        static void Message(Collider a, Collider b, string trigger, string collision)
        {
            bool isTrigger = a.isTrigger || b.isTrigger;
            if (isTrigger ? trigger == null : collision == null)
                return;
            Engine.Send(a.gameObject, isTrigger ? trigger : collision, isTrigger ? b : new Collision(b));
            Engine.Send(b.gameObject, isTrigger ? trigger : collision, isTrigger ? a : new Collision(a));
        }

        /// <summary>One physics step: bodies move, then contacts are reported to both objects.</summary>
        internal static void Step()
        {
            foreach (GameObject go in Engine.objects.ToArray())
                if (go.activeInHierarchy && go.GetComponent<Rigidbody>() is Rigidbody body)
                    go.transform.position += body.velocity * Time.deltaTime;

            Collider[] colliders = Object.FindObjectsOfType<Collider>().Where(Live).ToArray();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject != b.gameObject && (HasBody(a) || HasBody(b)) && Overlap(a, b))
                        now.Add(touching.Contains((b, a)) ? (b, a) : (a, b));
                }

            HashSet<(Collider, Collider)> before = touching;
            touching = new HashSet<(Collider, Collider)>();
            foreach ((Collider a, Collider b) in now)
            {
                // A message may have switched either one off: that pair is dropped without one.
                if (!Live(a) || !Live(b))
                    continue;
                touching.Add((a, b));
                if (before.Contains((a, b)))
                    Message(a, b, "OnTriggerStay", null);
                else
                    Message(a, b, "OnTriggerEnter", "OnCollisionEnter");
            }
            foreach ((Collider a, Collider b) in before)
                if (!now.Contains((a, b)) && Live(a) && Live(b))
                    Message(a, b, "OnTriggerExit", null);
        }

        /// <summary>
        /// Triggers are skipped here, as in SphereCast, unlike Unity, whose raycasts hit triggers
        /// under the default query settings; no layer mask is taken either.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) =>
            SphereCast(origin, 0f, direction, out _, maxDistance);

        /// <summary>The nearest collider along the ray, its box grown by the radius; triggers and
        /// colliders that already hold the origin are not hit.</summary>
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            float nearest = float.MaxValue;
            foreach (Collider c in Object.FindObjectsOfType<Collider>().Where(c => Live(c) && !c.isTrigger))
            {
                Vector3 grow = new Vector3(radius, radius, radius), min = c.Min - grow, max = c.Max + grow;
                float enter = 0f, exit = maxDistance;
                bool inside = true;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = Axis(origin, axis), d = Axis(dir, axis), lo = Axis(min, axis), hi = Axis(max, axis);
                    inside &= o > lo && o < hi;
                    if (System.MathF.Abs(d) < 1e-6f)
                    {
                        if (o < lo || o > hi)
                            exit = -1f;
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    enter = System.MathF.Max(enter, System.MathF.Min(t1, t2));
                    exit = System.MathF.Min(exit, System.MathF.Max(t1, t2));
                }
                if (inside || enter > exit || enter >= nearest)
                    continue;
                nearest = enter;
                hitInfo = new RaycastHit { collider = c, point = origin + dir * enter, distance = enter };
            }
            return hitInfo.collider != null;
        }

        static float Axis(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
    }
}
