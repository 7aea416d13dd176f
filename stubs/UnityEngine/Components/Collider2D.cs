// Stand-in for UnityEngine.Collider2D and its shapes: they hold their values; nothing touches without a physics engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CapsuleDirection2D { Vertical = 0, Horizontal = 1 }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public float density { get; set; } = 1f;
        public bool usedByEffector { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();

        public bool IsTouching(Collider2D collider) => false;
        public bool IsTouchingLayers(int layerMask = -1) => false;
        /// <summary>
        /// OverlapPoint answers false even for a point inside the shape, whereas Unity tests the
        /// point against the collider.
        /// </summary>
        public bool OverlapPoint(Vector2 point) => false;
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public float edgeRadius { get; set; }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }

    public sealed class CapsuleCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(0.5f, 1f);
        public CapsuleDirection2D direction { get; set; }
    }

    // A polygon of one or more paths; points is the first path.
    public sealed class PolygonCollider2D : Collider2D
    {
        List<Vector2[]> m_Paths = new List<Vector2[]> { new Vector2[0] };

        public Vector2[] points
        {
            get { return (Vector2[])m_Paths[0].Clone(); }
            set { m_Paths[0] = (Vector2[])(value ?? new Vector2[0]).Clone(); }
        }
        public int pathCount
        {
            get { return m_Paths.Count; }
            set
            {
                while (m_Paths.Count < value) m_Paths.Add(new Vector2[0]);
                if (value >= 1 && m_Paths.Count > value) m_Paths.RemoveRange(value, m_Paths.Count - value);
            }
        }
        public Vector2[] GetPath(int index) => (Vector2[])m_Paths[index].Clone();
        public void SetPath(int index, Vector2[] points)
        {
            if (index >= pathCount) pathCount = index + 1;
            m_Paths[index] = (Vector2[])points.Clone();
        }
        public int GetTotalPointCount()
        {
            int n = 0;
            foreach (Vector2[] p in m_Paths) n += p.Length;
            return n;
        }
    }
}
