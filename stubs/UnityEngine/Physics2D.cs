// Stand-in of the Unity engine: 2D physics kept plain. Rigidbodies fall with gravity and move by their
// velocity; when two colliders' bounds (one of them on a rigidbody, either a trigger) first overlap,
// OnTriggerEnter2D goes to both objects, and OnTriggerExit2D when they part.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's 2D physics with simplifications: rigidbodies take gravity and velocity each
    /// step, non-trigger colliders never block or push each other, and no collision messages are
    /// sent. Overlaps are tested on axis-aligned boxes, and each pair's trigger enter or exit goes
    /// to both objects.
    /// </summary>
    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0f, -9.81f);
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset() { touching.Clear(); }

        internal static void Step(float dt)
        {
            var bodies = Object.FindObjectsOfType<Rigidbody2D>();
            foreach (var body in bodies) body.Move(dt);
            var colliders = Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled)
                .Select(c => (collider: c, body: c.attachedRigidbody, bounds: c.WorldBounds())).ToArray();
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var a in colliders)
            {
                if (a.body == null) continue;
                foreach (var b in colliders)
                {
                    if (b.body == a.body) continue;
                    if (b.body != null && b.collider.GetInstanceID() < a.collider.GetInstanceID()) continue;
                    if ((a.collider.isTrigger || b.collider.isTrigger) && Overlap(a.bounds, b.bounds)) now.Add(Pair(a.collider, b.collider));
                }
            }
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToArray())
            {
                touching.Add(pair);
                Tell(pair, "Enter");
            }
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToArray())
            {
                touching.Remove(pair);
                Tell(pair, "Exit");
            }
        }

        static bool Overlap(Rect a, Rect b) { return a.xMin <= b.xMax && b.xMin <= a.xMax && a.yMin <= b.yMax && b.yMin <= a.yMax; }

        static (Collider2D, Collider2D) Pair(Collider2D a, Collider2D b)
        {
            return a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
        }

        static void Tell((Collider2D, Collider2D) pair, string when)
        {
            var (a, b) = pair;
            if (a) Engine.SendToObject(a.gameObject, "OnTrigger" + when + "2D", b);
            if (b) Engine.SendToObject(b.gameObject, "OnTrigger" + when + "2D", a);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;

        internal void Move(float dt)
        {
            velocity += Physics2D.gravity * gravityScale * dt;
            Vector3 p = transform.position;
            Vector2 next = (Vector2)p + velocity * dt;
            transform.position = new Vector3(next.x, next.y, p.z);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        public Rigidbody2D attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody2D>(); } }

        internal virtual Vector2 LocalSize { get { return Vector2.one; } }

        internal Rect WorldBounds()
        {
            var scale = transform.lossyScale;
            // Rotation is ignored here, so a rotated collider keeps its unrotated box, unlike
            // Unity.
            var size = new Vector2(Mathf.Abs(LocalSize.x * scale.x), Mathf.Abs(LocalSize.y * scale.y));
            Vector2 centre = (Vector2)transform.position + new Vector2(offset.x * scale.x, offset.y * scale.y);
            return new Rect(centre.x - size.x / 2f, centre.y - size.y / 2f, size.x, size.y);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 LocalSize { get { return size; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        /// <summary>
        /// The circle is tested as its bounding square, so corners overlap that a real Unity circle
        /// would not.
        /// </summary>
        internal override Vector2 LocalSize { get { return new Vector2(radius * 2f, radius * 2f); } }
    }
}
