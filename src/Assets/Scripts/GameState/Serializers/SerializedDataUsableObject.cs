/*
 * Holds UsableObject state as plain fields, with no behavior. This covers per-player range and
 * distance arrays, grab, movement and respawn settings, animation counters, and references to
 * controls, corners and renderers. Numbers, flags, enums and the Vector3 and Quaternion values
 * copy with the struct. The arrays, including movableUsableObjects and usableMeshes, and all Unity
 * object references are shared.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUsableObject
    {
        /// <summary>
        /// playerInRange and playerDistance are separate arrays, and nothing here keeps their
        /// lengths equal.
        /// </summary>
        public bool[] playerInRange;
        public float[] playerDistance;
        public UnityEngine.Transform rightCornerTransform;
        public UnityEngine.Transform leftCornerTransform;
        public int[] movementAnimations;
        /// <summary>
        /// currentControlsScript and the currentCtrlScript field below are two separate
        /// ControlsScript fields that can hold different references.
        /// </summary>
        public ControlsScript currentControlsScript;
        public UnityEngine.Transform followTransform;
        public UsableObject.MovableUsableObject currentMovableObject;
        public ControlsScript currentCtrlScript;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public UnityEngine.Renderer[] usableMeshes;
        public UsableObject.MovableUsableObject[] movableUsableObjects;
        public UsableObject __serializedObjectTarget;
        public string projectileName;
        public string projectileCollisionName;
        public float projectileCollisionDuration;
        public float distanceToUse;
        public float respawnTime;
        public int usageLimit;
        /// <summary>
        /// This is a Quaternion value, so a default struct gives all-zero components, not the
        /// identity rotation.
        /// </summary>
        public UnityEngine.Quaternion grabRotation;
        public UsableObjectsType usableType;
        public bool isMovable;
        public float timeMoving;
        public float timeToActivateWalkAnim;
        public float timeStationary;
        public int numberOfAnimations;
        public float timer;
        public bool isActive;
        public bool initialized;
        public bool grabbed;
        public float grabTime;
        public bool frozen;
        public int a_Activate;
        public float tempDistance;
        public float movementTimer;
        public bool moving;
        public int currentAnimation;
        public bool flyingToCorner;
        public UnityEngine.Vector3 currentTargetPos;
        public int currentMovementIndex;
        public int a_idle;
        public int a_walk;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
