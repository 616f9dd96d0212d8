// Stand-in for the Unity engine (UnityEngine): colliders, Physics2D ray queries over 2D box colliders. Written for this project.
using System;

namespace UnityEngine
{
    public class BoxCollider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool OverlapPoint(Vector2 point)
        {
            return Contains(point.x, point.y);
        }

        internal abstract bool Contains(float x, float y);
    }

    // An axis-aligned box in the plane of its transform (rotation is not modelled) around its position, extent =
    // size * scale, with the scale of the whole parent chain.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal override bool Contains(float x, float y)
        {
            float sx = 1f, sy = 1f;
            for (Transform t = transform; t != null; t = t.parent)
            {
                sx *= t.localScale.x;
                sy *= t.localScale.y;
            }
            Vector3 p = transform.position;
            float hx = Math.Abs(size.x * sx) * 0.5f, hy = Math.Abs(size.y * sy) * 0.5f;
            return x >= p.x - hx && x <= p.x + hx && y >= p.y - hy && y <= p.y + hy;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }

    public static class Physics2D
    {
        // The enabled 2D collider on an active GameObject that the ray meets first where it crosses the collider's
        // plane (z of its transform); on a tie the one found later in the hierarchy (drawn on top) wins.
        public static RaycastHit2D GetRayIntersection(Ray ray)
        {
            RaycastHit2D hit = new RaycastHit2D();
            float best = float.PositiveInfinity;
            Vector3 o = ray.origin, d = ray.direction;
            foreach (GameObject go in Host.AllObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Collider2D c in go.GetComponents<Collider2D>())
                {
                    // Layers are not checked here: unlike Unity's default mask, a collider on the
                    // Ignore Raycast layer can be hit.
                    if (!c.enabled || d.z == 0)
                    {
                        continue;
                    }
                    float t = (c.transform.position.z - o.z) / d.z;
                    if (t < 0 || t > best || !c.Contains(o.x + d.x * t, o.y + d.y * t))
                    {
                        continue;
                    }
                    best = t;
                    hit.collider = c;
                }
            }
            return hit;
        }
    }
}
