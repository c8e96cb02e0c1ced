// Stand-in for the Unity engine's 2D physics (UnityEngine): bodies with gravity and impulses,
// colliders as axis-aligned boxes, trigger and ground contacts, only what the game's scripts meet.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;

        // Mass 1: an impulse adds to the velocity at once.
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal abstract Vector2 Extent { get; }
        internal Rigidbody2D Body => gameObject.GetComponent<Rigidbody2D>();
        float Center(bool y) => y ? transform.position.y + offset.y : transform.position.x + offset.x;
        internal float Min(bool y) => Center(y) - (y ? Extent.y : Extent.x);
        internal float Max(bool y) => Center(y) + (y ? Extent.y : Extent.x);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal override Vector2 Extent => size * 0.5f;
    }

    public class CapsuleCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(0.5f, 1f);
        internal override Vector2 Extent => size * 0.5f;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        /// <summary>
        /// A circle collides here as a square of side twice its radius, unlike Unity, which gives
        /// it a round shape.
        /// </summary>
        internal override Vector2 Extent => new Vector2(radius, radius);
    }

    public class Collision2D
    {
        public Collider2D collider;
    }

    internal static class Physics2D
    {
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset() => touching.Clear();

        static bool Live(Collider2D c) => Object.Alive(c) && c.enabled && c.gameObject.activeInHierarchy;

        static bool Overlap(Collider2D a, Collider2D b, float slack) =>
            a.Min(false) < b.Max(false) && b.Min(false) < a.Max(false) && a.Min(true) < b.Max(true) + slack && b.Min(true) < a.Max(true) + slack;

        // Gravity and motion, then contacts that begin: triggers tell both objects; a body meeting
        // a solid collider is set back on top of it and told once while it rests there.
        internal static void Step(float dt)
        {
            foreach (var body in Engine.Live<Rigidbody2D>())
            {
                body.velocity.y -= 9.81f * body.gravityScale * dt;
                body.transform.position += (Vector3)(body.velocity * dt);
            }
            var all = Engine.Live<Collider2D>();
            var bodies = all.ConvertAll(c => c.Body);
            touching.RemoveWhere(p => !Live(p.Item1) || !Live(p.Item2));
            for (int i = 0; i < all.Count; i++)
            {
                var a = all[i];
                if (bodies[i] is null) continue;
                for (int j = 0; j < all.Count; j++)
                {
                    var b = all[j];
                    if (b.gameObject == a.gameObject || (!(bodies[j] is null) && j < i) || !Live(a) || !Live(b)) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (!Overlap(a, b, trigger ? 0f : 0.001f))
                    {
                        // A contact that ends is only forgotten; no OnTriggerExit2D or
                        // OnCollisionExit2D is sent, and no Stay messages either, unlike Unity,
                        // which sends all of these.
                        touching.Remove((a, b));
                        continue;
                    }
                    bool fresh = touching.Add((a, b));
                    if (trigger)
                    {
                        if (!fresh) continue;
                        a.gameObject.SendMessage("OnTriggerEnter2D", b);
                        if (Live(b)) b.gameObject.SendMessage("OnTriggerEnter2D", a);
                        continue;
                    }
                    var body = bodies[i];
                    // A solid contact here only pushes the body up onto the top of the other
                    // collider and stops its fall; sideways and upward hits are not resolved,
                    // unlike Unity, which separates colliders in any direction.
                    float sink = b.Max(true) - a.Min(true);
                    if (sink > 0f) body.transform.position += new Vector3(0f, sink);
                    if (body.velocity.y < 0f) body.velocity.y = 0f;
                    if (fresh) a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = b });
                }
            }
        }
    }
}
