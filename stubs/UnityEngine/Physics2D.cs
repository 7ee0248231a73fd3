// Stand-in for Unity's 2D physics, kept plain: axis-aligned boxes (a circle is its bounding box), no
// rotation. At each fixed step a dynamic body takes gravity into its velocity and moves; a collider
// with no body stops it, with friction on what it rests on; two dynamic bodies
// pass through each other. New contacts send OnCollisionEnter2D / OnTriggerEnter2D to both objects.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [System.Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezeAll = 7 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
        public float mass = 1f;
        public RigidbodyConstraints2D constraints;

        internal bool Dynamic
        {
            // Every body on an active object counts as dynamic, so it takes gravity and moves.
            // Unlike Unity, there is no kinematic or static body type and no simulated switch.
            get { return gameObject.activeInHierarchy; }
        }

        // A force acts for one fixed step.
        public void AddForce(Vector2 force)
        {
            velocity += force / mass * Engine.FixedTime;
        }

        // No rotation here: the force acts on the body as a whole.
        public void AddForceAtPosition(Vector2 force, Vector2 position) { AddForce(force); }
    }

    public struct Bounds
    {
        public Vector3 center, extents;

        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }

        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
    }

    public class PhysicsMaterial2D : Object
    {
        public float friction = 0.4f;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public PhysicsMaterial2D sharedMaterial;

        public float friction { get { return sharedMaterial != null ? sharedMaterial.friction : 0.4f; } }

        internal virtual Vector2 LocalHalfSize { get { return Vector2.zero; } }

        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }

        internal Vector2 Center
        {
            get
            {
                Vector3 p = transform.position;
                return new Vector2(p.x, p.y);
            }
        }

        internal Vector2 HalfSize
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector2 h = LocalHalfSize;
                return new Vector2(Mathf.Abs(h.x * s.x), Mathf.Abs(h.y * s.y));
            }
        }

        public Bounds bounds { get { return new Bounds(Center, HalfSize * 2f); } }

        public bool OverlapPoint(Vector2 point)
        {
            Vector2 c = Center, h = HalfSize;
            return Mathf.Abs(point.x - c.x) <= h.x && Mathf.Abs(point.y - c.y) <= h.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal override Vector2 LocalHalfSize { get { return size * 0.5f; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Vector2 LocalHalfSize { get { return new Vector2(radius, radius); } }
    }

    public class Collision2D
    {
        public Collider2D collider;        // the other object's collider
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static Vector2 gravity = new Vector2(0f, -9.81f);

        const float ContactSlop = 1e-4f;

        static readonly bool[,] _ignore = new bool[32, 32];
        static HashSet<(Collider2D, Collider2D)> _contacts = new HashSet<(Collider2D, Collider2D)>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            _ignore[layer1, layer2] = ignore;
            _ignore[layer2, layer1] = ignore;
        }

        public static Collider2D OverlapPoint(Vector2 point, int layerMask)
        {
            return Colliders().FirstOrDefault(c => InMask(c, layerMask) && c.OverlapPoint(point));
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) { return OverlapCircleAll(point, radius, DefaultRaycastLayers); }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            return Colliders().Where(c =>
            {
                if (!InMask(c, layerMask)) return false;
                Vector2 ctr = c.Center, h = c.HalfSize;
                Vector2 nearest = new Vector2(Mathf.Clamp(point.x, ctr.x - h.x, ctr.x + h.x), Mathf.Clamp(point.y, ctr.y - h.y, ctr.y + h.y));
                return (nearest - point).sqrMagnitude <= radius * radius;
            }).ToArray();
        }

        static bool InMask(Collider2D c, int layerMask) { return (layerMask & (1 << c.gameObject.layer)) != 0; }

        // Enabled colliders of active objects in the scene.
        static List<Collider2D> Colliders()
        {
            return Engine.LiveObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
        }

        internal static void Step(float dt)
        {
            List<Collider2D> colliders = Colliders();

            // Move the dynamic bodies.
            foreach (Rigidbody2D b in Engine.LiveObjects().SelectMany(g => g.GetComponents<Rigidbody2D>()).Where(b => b.Dynamic))
            {
                Vector2 v = b.velocity + gravity * b.gravityScale * dt;
                if ((b.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0f;
                if ((b.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0f;
                b.velocity = v;
                Vector3 p = b.transform.position;
                b.transform.position = new Vector3(p.x + v.x * dt, p.y + v.y * dt, p.z);
            }

            // Contacts: a pair needs a dynamic body on one side and layers that collide.
            var now = new HashSet<(Collider2D, Collider2D)>();
            var entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    bool da = ra != null && ra.Dynamic, db = rb != null && rb.Dynamic;
                    if ((!da && !db) || (ra != null && ra == rb)) continue;
                    if (_ignore[a.gameObject.layer, b.gameObject.layer] || !Touching(a, b)) continue;
                    if (!a.isTrigger && !b.isTrigger)
                    {
                        if (!db) Resolve(a, ra, b, dt);
                        else if (!da) Resolve(b, rb, a, dt);
                    }
                    now.Add((a, b));
                    if (!_contacts.Contains((a, b))) entered.Add((a, b));
                }
            _contacts = now;

            // Only enter messages are sent. Unity also sends the Stay and Exit messages for both
            // collisions and triggers.
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a, "OnTriggerEnter2D", b);
                    Send(b, "OnTriggerEnter2D", a);
                }
                else
                {
                    Send(a, "OnCollisionEnter2D", new Collision2D { collider = b });
                    Send(b, "OnCollisionEnter2D", new Collision2D { collider = a });
                }
            }
        }

        // To the collider's object, and to its body's object when that is another one.
        static void Send(Collider2D c, string message, object arg)
        {
            if (c._destroyed || !c.gameObject.activeInHierarchy) return;
            c.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
            Rigidbody2D body = c.attachedRigidbody;
            if (body != null && body.gameObject != c.gameObject)
                body.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
        }

        static bool Touching(Collider2D a, Collider2D b)
        {
            Vector2 d = a.Center - b.Center, h = a.HalfSize + b.HalfSize;
            return Mathf.Abs(d.x) <= h.x + ContactSlop && Mathf.Abs(d.y) <= h.y + ContactSlop;
        }

        // Pushes the body of collider a out of the fixed collider s along the shallower axis, unless its
        // constraints freeze that axis; what it rests on slows its sliding.
        static void Resolve(Collider2D a, Rigidbody2D body, Collider2D s, float dt)
        {
            Vector2 d = a.Center - s.Center, h = a.HalfSize + s.HalfSize;
            float ox = h.x - Mathf.Abs(d.x), oy = h.y - Mathf.Abs(d.y);
            if (ox <= 0f || oy <= 0f) return;
            if ((body.constraints & (ox < oy ? RigidbodyConstraints2D.FreezePositionX : RigidbodyConstraints2D.FreezePositionY)) != 0) return;
            Vector3 p = body.transform.position;
            Vector2 v = body.velocity;
            if (ox < oy)
            {
                float sign = d.x < 0f ? -1f : 1f;
                body.transform.position = new Vector3(p.x + sign * ox, p.y, p.z);
                if (v.x * sign < 0f) v.x = 0f;
            }
            else
            {
                float sign = d.y < 0f ? -1f : 1f;
                body.transform.position = new Vector3(p.x, p.y + sign * oy, p.z);
                if (v.y * sign < 0f) v.y = 0f;
                if (sign > 0f)
                {
                    float slow = Mathf.Sqrt(a.friction * s.friction) * Mathf.Abs(gravity.y * body.gravityScale) * dt;
                    v.x = Mathf.Abs(v.x) <= slow ? 0f : v.x - Mathf.Sign(v.x) * slow;
                }
            }
            body.velocity = v;
        }
    }
}
