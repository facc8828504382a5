// Plain stand-in of the Unity engine (not the engine itself): 2D physics and the 3D pair that
// the scripts use. Boxes are axis-aligned; each step moves the bodies, pushes a moving body out
// of a solid box that has no body, and tells both objects of every overlapping pair.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public class Rigidbody2D : Component
    {
        [NonSerialized] public Vector2 velocity;
        [NonSerialized] Vector2 force;
        public float mass = 1;
        public float gravityScale = 1;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse)
            {
                velocity += force / mass;
            }
            else
            {
                this.force += force;
            }
        }

        internal void Move(float dt)
        {
            velocity += (new Vector2(0, -9.81f * gravityScale) + force / mass) * dt;
            force = Vector2.zero;
            transform.position += (Vector3)(velocity * dt);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public ContactPoint2D[] contacts;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        /// <summary>The built-in layers, then each new name on the next free layer.</summary>
        public static int NameToLayer(string layerName)
        {
            // An unknown name is added here and given a layer, unlike Unity, which returns -1 for
            // a layer name the project does not define.
            if (!names.Contains(layerName))
            {
                names.Add(layerName);
            }
            return names.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (mask, n) => mask | 1 << NameToLayer(n));
    }

    public static class Physics2D
    {
        static HashSet<(Object, Object)> touching = new HashSet<(Object, Object)>();

        /// <summary>The nearest box along the ray within the distance and layers; a ray that starts inside a box hits it at once.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = -1)
        {
            // The default mask of -1 takes in every layer, including Ignore Raycast, which Unity's
            // default raycast mask leaves out.
            RaycastHit2D nearest = default;
            Vector2 dir = direction.normalized;
            foreach (BoxCollider2D box in Boxes().Where(b => (layerMask & 1 << b.gameObject.layer) != 0))
            {
                float along = Box.Of(box).Entry(origin, dir);
                if (along <= distance && (nearest.collider == null || along < nearest.distance))
                {
                    nearest = new RaycastHit2D { collider = box, distance = along };
                }
            }
            return nearest;
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) => Boxes().Where(b => Box.Of(b).Distance(point) <= radius).ToArray<Collider2D>();

        public static Collider2D OverlapPoint(Vector2 point) => Boxes().FirstOrDefault(b => Box.Of(b).Distance(point) <= 0);

        internal static IEnumerable<BoxCollider2D> Boxes() => GameObject.Active<BoxCollider2D>().Where(b => b.enabled);

        internal static void Step(float dt)
        {
            foreach (Rigidbody2D body in GameObject.Active<Rigidbody2D>())
            {
                body.Move(dt);
            }
            List<BoxCollider2D> boxes = Boxes().ToList();
            var now = new HashSet<(Object, Object)>();
            var messages = new List<Action>();
            for (int i = 0; i < boxes.Count; i++)
            {
                BoxCollider2D a = boxes[i];
                Rigidbody2D bodyA = a.GetComponent<Rigidbody2D>();
                for (int j = 0; bodyA != null && j < boxes.Count; j++)
                {
                    BoxCollider2D b = boxes[j];
                    Rigidbody2D bodyB = b.GetComponent<Rigidbody2D>();
                    // Each pair once, led by a box that has a body.
                    if (a.gameObject == b.gameObject || (bodyB != null && j < i) || !Box.Of(a).Overlaps(Box.Of(b), out Vector3 contact))
                    {
                        continue;
                    }
                    bool trigger = a.isTrigger || b.isTrigger;
                    // Only a box without a body is solid here. Two boxes that both have bodies
                    // exchange messages but are never pushed apart, unlike in Unity's solver.
                    if (!trigger && bodyB == null)
                    {
                        Vector3 push = Box.Of(a).PushOutOf(Box.Of(b));
                        a.transform.position += push;
                        bodyA.velocity = new Vector2(push.x != 0 ? 0 : bodyA.velocity.x, push.y != 0 ? 0 : bodyA.velocity.y);
                    }
                    bool entered = now.Add((a, b)) && !touching.Contains((a, b));
                    messages.Add(() => Tell(a, b, trigger, entered, contact));
                    messages.Add(() => Tell(b, a, trigger, entered, contact));
                }
            }
            // A pair that stops overlapping just leaves the set, so no OnTriggerExit2D or
            // OnCollisionExit2D is ever sent, unlike in Unity.
            touching = now;
            messages.ForEach(m => m());
        }

        static void Tell(Collider2D self, Collider2D other, bool trigger, bool entered, Vector3 contact)
        {
            if (!self || !other)
            {
                return;
            }
            if (trigger)
            {
                if (entered)
                {
                    Engine.Send(self.gameObject, "OnTriggerEnter2D", other);
                }
                Engine.Send(self.gameObject, "OnTriggerStay2D", other);
                return;
            }
            var collision = new Collision2D { gameObject = other.gameObject, contacts = new[] { new ContactPoint2D { point = contact } } };
            if (entered)
            {
                Engine.Send(self.gameObject, "OnCollisionEnter2D", collision);
            }
            Engine.Send(self.gameObject, "OnCollisionStay2D", collision);
        }

        internal static void Clear()
        {
            touching.Clear();
        }
    }

    public class Rigidbody : Component
    {
        [NonSerialized] public Vector3 velocity;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>The 3D pair: bodies move with their velocity, and a trigger box tells both objects when a body enters it.</summary>
    public static class Physics
    {
        static HashSet<(Object, Object)> touching = new HashSet<(Object, Object)>();

        internal static void Step(float dt)
        {
            foreach (Rigidbody body in GameObject.Active<Rigidbody>())
            {
                // Velocity alone moves the body and no gravity is added, unlike Unity's Rigidbody,
                // which falls under gravity by default.
                body.transform.position += body.velocity * dt;
            }
            List<BoxCollider> boxes = GameObject.Active<BoxCollider>();
            var now = new HashSet<(Object, Object)>();
            foreach (BoxCollider a in boxes.Where(b => b.GetComponent<Rigidbody>() != null))
            {
                // Only pairs with a trigger are checked and only OnTriggerEnter is sent. Solid 3D
                // boxes pass through each other and get no collision or exit messages, unlike in
                // Unity.
                foreach (BoxCollider b in boxes.Where(b => b.gameObject != a.gameObject && (a.isTrigger || b.isTrigger)))
                {
                    if (Box.Of(a).Overlaps(Box.Of(b), out _) && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        Engine.Send(a.gameObject, "OnTriggerEnter", b);
                        Engine.Send(b.gameObject, "OnTriggerEnter", a);
                    }
                }
            }
            touching = now;
        }

        internal static void Clear()
        {
            touching.Clear();
        }
    }

    /// <summary>An axis-aligned box round a collider; a 2D box reaches through every z.</summary>
    struct Box
    {
        Vector3 min;
        Vector3 max;

        static Box Around(Vector3 center, Vector3 size) => new Box { min = center - size / 2, max = center + size / 2 };

        public static Box Of(BoxCollider2D box) => Around(box.transform.position, new Vector3(box.size.x, box.size.y, float.PositiveInfinity));

        public static Box Of(BoxCollider box) => Around(box.transform.position, box.size);

        public bool Overlaps(Box other, out Vector3 center)
        {
            Vector3 low = new Vector3(Math.Max(min.x, other.min.x), Math.Max(min.y, other.min.y), Math.Max(min.z, other.min.z));
            Vector3 high = new Vector3(Math.Min(max.x, other.max.x), Math.Min(max.y, other.max.y), Math.Min(max.z, other.max.z));
            center = new Vector3((low.x + high.x) / 2, (low.y + high.y) / 2, 0);
            return low.x < high.x && low.y < high.y && low.z < high.z;
        }

        /// <summary>The shortest move along one axis that takes this box out of the other.</summary>
        public Vector3 PushOutOf(Box other)
        {
            float x = max.x - other.min.x < other.max.x - min.x ? other.min.x - max.x : other.max.x - min.x;
            float y = max.y - other.min.y < other.max.y - min.y ? other.min.y - max.y : other.max.y - min.y;
            return Math.Abs(x) < Math.Abs(y) ? new Vector3(x, 0, 0) : new Vector3(0, y, 0);
        }

        /// <summary>How far the point lies outside the box (0 inside).</summary>
        public float Distance(Vector2 point)
        {
            float dx = Math.Max(Math.Max(min.x - point.x, 0), point.x - max.x);
            float dy = Math.Max(Math.Max(min.y - point.y, 0), point.y - max.y);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>Where the ray enters the box (0 from inside); infinity when it misses.</summary>
        public float Entry(Vector2 origin, Vector2 dir)
        {
            float enter = 0;
            float exit = float.PositiveInfinity;
            float[] o = { origin.x, origin.y };
            float[] d = { dir.x, dir.y };
            float[] lo = { min.x, min.y };
            float[] hi = { max.x, max.y };
            for (int k = 0; k < 2; k++)
            {
                if (d[k] == 0)
                {
                    if (o[k] < lo[k] || o[k] > hi[k])
                    {
                        exit = -1;
                    }
                    continue;
                }
                float t1 = (lo[k] - o[k]) / d[k];
                float t2 = (hi[k] - o[k]) / d[k];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            return enter <= exit ? enter : float.PositiveInfinity;
        }
    }
}
