// Stand-in for UnityEngine.Physics2D: the settings are kept; with no physics engine, RaycastAll hits the enabled box and
// circle colliders of active objects (not rotated) and every other query hits nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics2D
    {
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;

        public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool queriesStartInColliders { get; set; } = true;

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => default(RaycastHit2D);
        // The colliders that the ray crosses, nearest first; one that the ray starts in is hit at the origin (distance and
        // layerMask are not applied: the callers cast without them).
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            Vector2 d = direction.normalized;
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
            {
                Vector2 scale = c.transform.lossyScale;
                Vector2 centre = (Vector2)c.transform.position + Vector2.Scale(c.offset, scale);
                float t = c is BoxCollider2D box ? EnterBox(origin - centre, d, Vector2.Scale(box.size, scale) * 0.5f)
                    : c is CircleCollider2D circle ? EnterCircle(origin - centre, d, circle.radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y)))
                    : -1f;
                if (t >= 0f) hits.Add(new RaycastHit2D { collider = c, point = origin + d * t, distance = t });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        // Where a ray from o (relative to the box's centre) enters a box of half-size h: 0 if it starts inside, -1 if it misses.
        static float EnterBox(Vector2 o, Vector2 d, Vector2 h)
        {
            float enter = 0f, exit = float.PositiveInfinity;
            for (int i = 0; i < 2; i++)
            {
                float half = Mathf.Abs(h[i]);
                if (d[i] == 0f) { if (Mathf.Abs(o[i]) > half) return -1f; continue; }
                float a = (-half - o[i]) / d[i], b = (half - o[i]) / d[i];
                enter = Mathf.Max(enter, Mathf.Min(a, b));
                exit = Mathf.Min(exit, Mathf.Max(a, b));
            }
            return enter <= exit ? enter : -1f;
        }

        // Where a ray from o (relative to the circle's centre) enters a circle of radius r: 0 if it starts inside, -1 if it misses.
        static float EnterCircle(Vector2 o, Vector2 d, float r)
        {
            float b = Vector2.Dot(o, d), c = Vector2.Dot(o, o) - r * r;
            if (c <= 0f) return 0f;
            float disc = b * b - c;
            return b > 0f || disc < 0f ? -1f : -b - Mathf.Sqrt(disc);
        }
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask = DefaultRaycastLayers) => default(RaycastHit2D);
        public static RaycastHit2D[] LinecastAll(Vector2 start, Vector2 end, int layerMask = DefaultRaycastLayers) => new RaycastHit2D[0];
        public static RaycastHit2D CircleCast(Vector2 origin, float radius, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => default(RaycastHit2D);
        public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers) => null;
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = DefaultRaycastLayers) => null;
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers) => new Collider2D[0];
        public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers) => null;
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers) => new Collider2D[0];
        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true) { }
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { }
    }
}
