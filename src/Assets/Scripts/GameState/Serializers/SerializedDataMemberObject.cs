/*
 * Holds MemberObject state field for field, with no methods. Positions, the rotation and clamper
 * are Vector3 or Quaternion values copied with the struct, while the Animator, ParticleSystem,
 * Renderer array and player references are shared. pulseLeft, forcePulseLeft and isPulseScheduled
 * are independent bools.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataMemberObject
    {
        /// <summary>
        /// This is a Material array held by reference, so a default struct leaves it null.
        /// </summary>
        public UnityEngine.Material[] limbMaterials;
        public Members memberType;
        public float activeTime;
        public string projectileName;
        public float pulseForce;
        public UnityEngine.GameObject player;
        public HostInterventionManager hostInterventionManager;
        public HostInterventionScript hostInterventionScript;
        public UnityEngine.Transform currentGrabPoint;
        public UnityEngine.Animator animator;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public MemberObject __serializedObjectTarget;
        public UnityEngine.Renderer[] limbRenders;
        public bool _pulsing;
        public int playerNum;
        public bool isActive;
        public bool inUse;
        public float timer;
        /// <summary>
        /// These are value types, so they keep their stored values even after the referenced
        /// transform moves.
        /// </summary>
        public UnityEngine.Vector3 originalPos;
        public UnityEngine.Quaternion originalRot;
        public bool animatorEnabled;
        public bool grabbed;
        public UnityEngine.Vector3 forcePos;
        public UnityEngine.Vector3 clamper;
        public UnityEngine.Vector3 limbGrabOrigPos;
        public UnityEngine.Vector3 limbGrabTargetPos;
        public UnityEngine.ParticleSystem pExplosion;
        public int tempRand;
        public bool pulseLeft;
        public bool stagePositioningFiltered;
        public bool forcePulseLeft;
        public bool isPulseScheduled;
        public UnityEngine.Vector3 targetPosition;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
