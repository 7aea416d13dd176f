// Stand-in for UnityEngine.Rigidbody2D and its enums: holds its values; no simulation (forces change velocity at once).
namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }
    public enum ForceMode2D { Force = 0, Impulse = 1 }
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezePosition = 3, FreezeRotation = 4, FreezeAll = 7 }

    public sealed class Rigidbody2D : Component
    {
        float m_Mass = 1f;
        bool m_Sleeping;

        public RigidbodyType2D bodyType { get; set; }
        public bool isKinematic
        {
            get { return bodyType == RigidbodyType2D.Kinematic; }
            set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        }
        public bool simulated { get; set; } = true;
        public float gravityScale { get; set; } = 1f;
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float mass { get { return m_Mass; } set { m_Mass = Mathf.Max(value, 0.0001f); } }
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public RigidbodyConstraints2D constraints { get; set; }
        public bool freezeRotation
        {
            get { return (constraints & RigidbodyConstraints2D.FreezeRotation) != 0; }
            set { constraints = value ? constraints | RigidbodyConstraints2D.FreezeRotation : constraints & ~RigidbodyConstraints2D.FreezeRotation; }
        }
        public PhysicsMaterial2D sharedMaterial { get; set; }

        // The body sits where its transform is.
        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }
        public float rotation
        {
            get { return transform.eulerAngles.z; }
            set { Vector3 e = transform.eulerAngles; transform.eulerAngles = new Vector3(e.x, e.y, value); }
        }

        /// <summary>
        /// Moves the transform at once; Unity moves the body to the new position during the next
        /// physics step.
        /// </summary>
        public void MovePosition(Vector2 position) => this.position = position;
        public void MoveRotation(float angle) => rotation = angle;
        public void MoveRotation(Quaternion rotation) => this.rotation = rotation.eulerAngles.z;

        bool Moves => bodyType == RigidbodyType2D.Dynamic && simulated;

        // A force acts over one fixed step, an impulse at once.
        public void AddForce(Vector2 force) => AddForce(force, ForceMode2D.Force);
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (!Moves) return;
            m_Sleeping = false;
            velocity += force / mass * (mode == ForceMode2D.Force ? Time.fixedDeltaTime : 1f);
        }
        public void AddRelativeForce(Vector2 relativeForce, ForceMode2D mode = ForceMode2D.Force) =>
            AddForce(transform.TransformDirection(relativeForce), mode);
        /// <summary>
        /// Divides torque by mass, while Unity turns torque into angular velocity through the
        /// body's rotational inertia.
        /// </summary>
        public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force)
        {
            if (!Moves || freezeRotation) return;
            m_Sleeping = false;
            angularVelocity += torque / mass * (mode == ForceMode2D.Force ? Time.fixedDeltaTime : 1f);
        }

        public bool IsSleeping() => m_Sleeping;
        public bool IsAwake() => !m_Sleeping;
        public void Sleep() => m_Sleeping = true;
        public void WakeUp() => m_Sleeping = false;
        /// <summary>
        /// Always false in this stub; Unity reports whether the given collider touches any collider
        /// attached to this body.
        /// </summary>
        public bool IsTouching(Collider2D collider) => false;
    }

    // Stand-in for UnityEngine.PhysicsMaterial2D: holds friction and bounciness.
    public sealed class PhysicsMaterial2D : Object
    {
        public PhysicsMaterial2D() { }
        public PhysicsMaterial2D(string name) { this.name = name; }
        public float friction { get; set; } = 0.4f;
        public float bounciness { get; set; }
    }
}
