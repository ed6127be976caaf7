/*
 * Holds PhysicsScript state as plain fields, with no behavior. Force, gravity and air time floats,
 * bounce and jump counters and grounded flags are copied with the struct, while the
 * ControlsScript, MoveSetScript and GameObject references are shared.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataPhysicsScript
    {
        public ControlsScript myControlsScript;
        public MoveSetScript myMoveSetScript;
        public UnityEngine.GameObject character;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public PhysicsScript __serializedObjectTarget;
        public bool freeze;
        public float airTime;
        public bool isGroundBouncing;
        public bool isWallBouncing;
        /// <summary>
        /// Counters such as wallBounceTimes and currentAirJumps start at zero in a default struct.
        /// </summary>
        public int wallBounceTimes;
        public bool isTakingOff;
        public bool isLanding;
        public int currentAirJumps;
        public BasicMoveInfo overrideStunAnimation;
        public float moveDirection;
        public float verticalForce;
        public float horizontalForce;
        public float verticalTotalForce;
        /// <summary>
        /// groundLayer, groundMask, plataformLayer and plataformMask are plain ints, and nothing
        /// here ties each mask to its layer.
        /// </summary>
        public int groundLayer;
        public int groundMask;
        public int plataformLayer;
        public int plataformMask;
        public int groundBounceTimes;
        public float appliedGravity;
        public bool isGrounded;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
