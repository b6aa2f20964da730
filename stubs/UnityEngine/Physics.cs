// Stands in for Unity's engine: the physics components. Nothing is simulated: Rigidbody and the
// colliders hold their values; a WheelCollider stands on the scene's active collider tagged "Road"
// until the host lifts the car (EngineLoop.WheelsLifted). Trigger and collision messages come from
// the host.
namespace UnityEngine
{
    public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public Vector3 centerOfMass;
        public RigidbodyInterpolation interpolation;
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;

        /// <summary>The Rigidbody on this object or the nearest parent.</summary>
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    var r = t.gameObject.GetComponent<Rigidbody>();
                    if (r != null) return r;
                }
                return null;
            }
        }
    }

    public sealed class BoxCollider : Collider { }

    public struct WheelHit
    {
        public Collider collider;
    }

    public sealed class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;

        public bool isGrounded => GetGroundHit(out WheelHit hit);

        /// <summary>True, with the road's collider, while the wheel is active and the car is not lifted.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default(WheelHit);
            if (EngineLoop.WheelsLifted || !isActiveAndEnabled) return false;
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("Road"))
            {
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    if (c is WheelCollider || !c.enabled) continue;
                    hit.collider = c;
                    return true;
                }
            }
            return false;
        }

        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation;
        }
    }

    /// <summary>What OnCollisionEnter receives: the other object.</summary>
    public class Collision
    {
        readonly Collider m_Collider;

        public Collision(Collider other) { m_Collider = other; }

        public GameObject gameObject => m_Collider != null ? m_Collider.gameObject : null;
    }
}
