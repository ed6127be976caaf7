// The game's captured Rigidbody state (missing from src): what ClassSerializerUnityEngineRigidbody records.
namespace Assets.Scripts.GameState.Serializers
{
    /// <summary>
    /// Holds one Rigidbody's physics state as plain fields: its motion, mass and inertia, drag,
    /// gravity and kinematic flags, constraints, collision and interpolation modes, solver and
    /// sleep settings, and its pose. Because this is a struct, copying it copies those values, but
    /// the Transform, GameObject and Rigidbody fields are references, so every copy still points at
    /// the same live scene objects, which keep changing.
    /// </summary>
    public struct SerializedDataUnityEngineRigidbody
    {
        public UnityEngine.Vector3 velocity;
        public UnityEngine.Vector3 angularVelocity;
        public float drag;
        public float angularDrag;
        public float mass;
        public bool useGravity;
        public float maxDepenetrationVelocity;
        public bool isKinematic;
        public bool freezeRotation;
        public UnityEngine.RigidbodyConstraints constraints;
        public UnityEngine.CollisionDetectionMode collisionDetectionMode;
        public UnityEngine.Vector3 centerOfMass;
        public UnityEngine.Vector3 worldCenterOfMass;
        public UnityEngine.Quaternion inertiaTensorRotation;
        public UnityEngine.Vector3 inertiaTensor;
        public bool detectCollisions;
        public UnityEngine.Vector3 position;
        public UnityEngine.Quaternion rotation;
        public UnityEngine.RigidbodyInterpolation interpolation;
        public int solverIterations;
        public int solverVelocityIterations;
        public float sleepThreshold;
        public float maxAngularVelocity;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public UnityEngine.Rigidbody __serializedObjectTarget;
        public string name;
    }
}
