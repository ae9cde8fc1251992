// Stand-in for Unity (UnityEngine): 2D colliders in their transform's space, a point test for Physics2D.Raycast,
// and an overlap test each frame that sends the trigger messages. No real physics.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Collider2D and its two subclasses give shapes only for overlap tests. Each frame, Simulate
    /// pairs the live colliders, tests their world shapes against each other, and sends Enter, Stay
    /// or Exit trigger messages by comparing this frame's pairs with the pairs kept from the last
    /// frame. Raycast only tests a point.
    /// </summary>
    public abstract class Collider2D : Behaviour
    {
        private static int s_count;
        internal readonly int m_id = ++s_count;

        public Vector2 offset { get; set; }

        // The shape in world space, as convex pieces (a box is one piece, an edge one piece a segment).
        internal abstract List<Vector2[]> WorldPieces();

        internal bool Live
        {
            get { return !m_destroyed && enabled && gameObject.activeInHierarchy && !gameObject.m_isAsset; }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);

        internal override List<Vector2[]> WorldPieces()
        {
            float hx = size.x / 2, hy = size.y / 2;
            return new List<Vector2[]>
            {
                new Vector2[]
                {
                    transform.TransformPoint(new Vector3(offset.x - hx, offset.y - hy)),
                    transform.TransformPoint(new Vector3(offset.x + hx, offset.y - hy)),
                    transform.TransformPoint(new Vector3(offset.x + hx, offset.y + hy)),
                    transform.TransformPoint(new Vector3(offset.x - hx, offset.y + hy))
                }
            };
        }
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };

        internal override List<Vector2[]> WorldPieces()
        {
            var pieces = new List<Vector2[]>();
            for (int i = 0; i + 1 < points.Length; i++)
            {
                pieces.Add(new Vector2[] { transform.TransformPoint(points[i] + offset), transform.TransformPoint(points[i + 1] + offset) });
            }
            return pieces;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> s_contacts = new HashSet<(Collider2D, Collider2D)>();

        private static List<Collider2D> Colliders()
        {
            var colliders = new List<Collider2D>();
            foreach (GameObject go in EngineLoop.objects)
            {
                foreach (Component component in go.m_components)
                {
                    if (component is Collider2D collider && collider.Live)
                    {
                        colliders.Add(collider);
                    }
                }
            }
            return colliders;
        }

        // With a zero direction: the collider under the point, the one nearest the camera first.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Collider2D best = null;
            var point = new List<Vector2[]> { new Vector2[] { origin } };
            foreach (Collider2D collider in Colliders())
            {
                // The direction is ignored and only box colliders are tested at the origin point,
                // unlike Unity, which casts along the direction and can hit any collider type.
                if (collider is BoxCollider2D && Overlap(collider.WorldPieces(), point) && (best == null || collider.transform.position.z < best.transform.position.z))
                {
                    best = collider;
                }
            }
            return new RaycastHit2D { collider = best };
        }

        private static bool Receives(Collider2D collider)
        {
            foreach (Component component in collider.gameObject.m_components)
            {
                if (component is MonoBehaviour behaviour && (EngineLoop.Find(behaviour.GetType(), "OnTriggerEnter2D") != null
                    || EngineLoop.Find(behaviour.GetType(), "OnTriggerStay2D") != null || EngineLoop.Find(behaviour.GetType(), "OnTriggerExit2D") != null))
                {
                    return true;
                }
            }
            return false;
        }

        internal static void Simulate()
        {
            List<Collider2D> colliders = Colliders();
            var shapes = new Dictionary<Collider2D, List<Vector2[]>>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                if (!Receives(colliders[i]))
                {
                    continue;
                }
                for (int j = 0; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || (j < i && Receives(b)))
                    {
                        continue;
                    }
                    if (!shapes.ContainsKey(a)) shapes[a] = a.WorldPieces();
                    if (!shapes.ContainsKey(b)) shapes[b] = b.WorldPieces();
                    // Any overlapping pair gets trigger messages, with no isTrigger flag or
                    // Rigidbody2D checked, unlike Unity, which needs a trigger collider and a
                    // Rigidbody2D in the pair.
                    if (Overlap(shapes[a], shapes[b]))
                    {
                        now.Add(a.m_id < b.m_id ? (a, b) : (b, a));
                    }
                }
            }
            foreach ((Collider2D, Collider2D) pair in now)
            {
                string message = s_contacts.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Send(pair.Item1, pair.Item2, message);
                Send(pair.Item2, pair.Item1, message);
            }
            foreach ((Collider2D, Collider2D) pair in s_contacts)
            {
                if (!now.Contains(pair))
                {
                    Send(pair.Item1, pair.Item2, "OnTriggerExit2D");
                    Send(pair.Item2, pair.Item1, "OnTriggerExit2D");
                }
            }
            s_contacts.Clear();
            s_contacts.UnionWith(now);
        }

        private static void Send(Collider2D to, Collider2D other, string message)
        {
            if (to.gameObject.activeInHierarchy)
            {
                foreach (Component component in to.gameObject.m_components.ToArray())
                {
                    // Disabled MonoBehaviours get no message here, unlike Unity, which also sends
                    // trigger messages to disabled ones.
                    if (component is MonoBehaviour behaviour && behaviour.enabled)
                    {
                        EngineLoop.Call(behaviour, message, other);
                    }
                }
            }
        }

        private static bool Overlap(List<Vector2[]> a, List<Vector2[]> b)
        {
            foreach (Vector2[] pa in a)
            {
                foreach (Vector2[] pb in b)
                {
                    if (!Separated(pa, pb, pa) && !Separated(pa, pb, pb))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // Separating axis test on the normals of one convex piece's edges.
        private static bool Separated(Vector2[] a, Vector2[] b, Vector2[] edges)
        {
            int count = edges.Length == 2 ? 1 : edges.Length;
            for (int i = 0; i < count && edges.Length > 1; i++)
            {
                Vector2 edge = edges[(i + 1) % edges.Length] - edges[i];
                var axis = new Vector2(-edge.y, edge.x);
                if (axis.magnitude < 1e-6f)
                {
                    continue;
                }
                Project(a, axis, out float minA, out float maxA);
                Project(b, axis, out float minB, out float maxB);
                if (maxA < minB || maxB < minA)
                {
                    return true;
                }
            }
            return false;
        }

        private static void Project(Vector2[] points, Vector2 axis, out float min, out float max)
        {
            min = float.MaxValue;
            max = float.MinValue;
            foreach (Vector2 p in points)
            {
                float d = p.x * axis.x + p.y * axis.y;
                min = d < min ? d : min;
                max = d > max ? d : max;
            }
        }
    }
}
