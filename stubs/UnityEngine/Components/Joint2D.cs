// Stand-in for UnityEngine's 2D joints (Joint2D, AnchoredJoint2D, HingeJoint2D, DistanceJoint2D): they hold their settings.
namespace UnityEngine
{
    public struct JointAngleLimits2D
    {
        public float min { get; set; }
        public float max { get; set; }
    }

    public struct JointMotor2D
    {
        public float motorSpeed { get; set; }
        public float maxMotorTorque { get; set; }
    }

    public class Joint2D : Behaviour
    {
        public Rigidbody2D connectedBody { get; set; }
        public bool enableCollision { get; set; }
        public float breakForce { get; set; } = float.PositiveInfinity;
        public float breakTorque { get; set; } = float.PositiveInfinity;
        public Rigidbody2D attachedRigidbody => GetComponent<Rigidbody2D>();
    }

    public class AnchoredJoint2D : Joint2D
    {
        public Vector2 anchor { get; set; }
        public Vector2 connectedAnchor { get; set; }
        /// <summary>
        /// Unity recomputes connectedAnchor while this is true; this stub never does.
        /// </summary>
        public bool autoConfigureConnectedAnchor { get; set; } = true;
    }

    public sealed class HingeJoint2D : AnchoredJoint2D
    {
        public JointAngleLimits2D limits { get; set; }
        public bool useLimits { get; set; }
        public JointMotor2D motor { get; set; }
        public bool useMotor { get; set; }
    }

    public sealed class DistanceJoint2D : AnchoredJoint2D
    {
        public float distance { get; set; } = 1f;
        /// <summary>
        /// Likewise distance is never measured here, unlike Unity.
        /// </summary>
        public bool autoConfigureDistance { get; set; } = true;
        public bool maxDistanceOnly { get; set; }
    }
}
