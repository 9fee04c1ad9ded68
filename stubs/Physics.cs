// Stand-in for Unity (UnityEngine): camera, ray casts, bodies and contacts, written from the game's
// calls. There is no physics: forces only add up until the host's next physics step clears them.
namespace UnityEngine
{
    public enum ForceMode
    {
        Acceleration,
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    /// <summary>
    /// A top-down camera: screen point (x, y) looks straight down from the camera's height.
    /// </summary>
    public class Camera : Behaviour
    {
        public Camera()
        {
            main = this;
        }

        public static Camera main { get; private set; }

        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, transform.position.y, pos.y), new Vector3(0, -1, 0));
    }

    public static class Physics
    {
        /// <summary>
        /// The ground is the plane y = 0; it is hit when it lies within maxDistance along the ray.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            float distance = -ray.origin.y / ray.direction.y;
            hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance };
            return distance >= 0 && distance <= maxDistance;
        }
    }

    public class Rigidbody : Component
    {
        Vector3 force, torque;

        public Vector3 velocity, angularVelocity;
        public float maxAngularVelocity = 7;

        public void AddForce(Vector3 force)
        {
            this.force += force;
        }

        public void AddForce(float x, float y, float z)
        {
            AddForce(new Vector3(x, y, z));
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            this.torque += torque;
        }

        public Vector3 GetAccumulatedForce() => force;

        public Vector3 GetAccumulatedTorque() => torque;

        /// <summary>
        /// The host's physics step: the forces added since the last one are spent.
        /// </summary>
        public void Step()
        {
            force = torque = Vector3.zero;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public Vector2 totalForce;

        public void AddForce(Vector2 force)
        {
            totalForce += force;
        }

        public void Step()
        {
            totalForce = new Vector2();
        }
    }
}
