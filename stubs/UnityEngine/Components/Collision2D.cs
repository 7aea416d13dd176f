// Stand-in for UnityEngine.Collision2D, ContactPoint2D and RaycastHit2D. The host's part (or a test) builds a
// Collision2D and sends it with EngineHost.SendMessage(go, "OnCollisionEnter2D", collision).
namespace UnityEngine
{
    public struct ContactPoint2D
    {
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public Vector2 relativeVelocity { get; set; }
        public float separation { get; set; }
        public float normalImpulse { get; set; }
        public float tangentImpulse { get; set; }
        public Collider2D collider { get; set; }
        public Collider2D otherCollider { get; set; }
        public Rigidbody2D rigidbody => collider != null ? collider.attachedRigidbody : null;
        public Rigidbody2D otherRigidbody => otherCollider != null ? otherCollider.attachedRigidbody : null;
    }

    // What the receiver touched: collider (with its body) is the other side, otherCollider is the receiver's own.
    public class Collision2D
    {
        public Collider2D collider { get; set; }
        public Collider2D otherCollider { get; set; }
        public Vector2 relativeVelocity { get; set; }
        public bool enabled { get; set; } = true;
        /// <summary>
        /// contacts gives back the stored array itself, so a caller's change shows in later calls,
        /// where Unity's property allocates a new array each time.
        /// </summary>
        public ContactPoint2D[] contacts { get; set; } = new ContactPoint2D[0];

        public Collision2D() { }
        public Collision2D(Collider2D collider, Collider2D otherCollider, params ContactPoint2D[] contacts)
        {
            this.collider = collider;
            this.otherCollider = otherCollider;
            this.contacts = contacts;
        }

        public Rigidbody2D rigidbody => collider != null ? collider.attachedRigidbody : null;
        public Rigidbody2D otherRigidbody => otherCollider != null ? otherCollider.attachedRigidbody : null;
        public GameObject gameObject => rigidbody != null ? rigidbody.gameObject : collider?.gameObject;
        public Transform transform => gameObject?.transform;
        public int contactCount => contacts.Length;
        public ContactPoint2D GetContact(int index) => contacts[index];
        public int GetContacts(ContactPoint2D[] contacts)
        {
            int n = System.Math.Min(contacts.Length, this.contacts.Length);
            System.Array.Copy(this.contacts, contacts, n);
            return n;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public Vector2 centroid { get; set; }
        public float distance { get; set; }
        public float fraction { get; set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Rigidbody2D rigidbody => collider != null ? collider.attachedRigidbody : null;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }
}
