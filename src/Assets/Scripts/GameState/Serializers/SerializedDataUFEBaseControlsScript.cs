/*
 * Holds the state of a UFEBaseControlsScript as flat fields, with no behavior. This covers
 * references to its own and the opponent's components, the current move and hit, limb and
 * dismember status, AI flags, combo counters and timers. Value-typed fields such as
 * targetRotation, currentBaseState, the enums and all numbers copy with the struct. The component
 * references and the projectiles, normalShaders and normalColors arrays are shared.
 * myMoveSetScript and MoveSet, and likewise myPhysicsScript and Physics, are separate fields that
 * nothing here keeps equal.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataUFEBaseControlsScript
    {
        /// <summary>
        /// normalShaders and normalColors are separate arrays, and nothing here keeps their lengths
        /// equal.
        /// </summary>
        public UnityEngine.Shader[] normalShaders;
        public UnityEngine.Color[] normalColors;
        public UnityEngine.GameObject character;
        public UnityEngine.GameObject opponent;
        public PullIn activePullIn;
        public ControlsScript opControlsScript;
        public Hit currentHit;
        public PhysicsScript myPhysicsScript;
        public MoveSetScript myMoveSetScript;
        public HitBoxesScript myHitBoxesScript;
        public CharacterVisual characterVisual;
        public HazardsManager hazardManager;
        public PhysicsScript opPhysicsScript;
        public HitBoxesScript opHitBoxesScript;
        public HeadLookScript headLookScript;
        public UnityEngine.GameObject emulatedCam;
        public UsableObject objectInUse;
        public ProjectileMoveScript[] projectiles;
        public SubKnockdownOptions knockdownOption;
        public MemberObject currentMemberObjectThrown;
        public UsableObject currentUsableObjectThrown;
        public MoveSetScript MoveSet;
        public PhysicsScript Physics;
        public UnityEngine.Transform transform;
        public UnityEngine.GameObject gameObject;
        public UFEBaseControlsScript __serializedObjectTarget;
        public UFEBaseControlsScript.DoAllFixedUpdate doAllFixedUpdate;
        public UFEBaseControlsScript.CallGutsMove callGutsMove;
        /// <summary>
        /// This is stored as an int, and the struct applies no range to it.
        /// </summary>
        public int mirror;
        public PossibleStates currentState;
        public SubStates currentSubState;
        public bool isBlocking;
        public bool blockStunned;
        public float stunTime;
        public float normalizedDistance;
        public float normalizedJumpArc;
        public UnityEngine.GUIText debugger;
        public float potentialParry;
        public bool potentialBlock;
        public bool firstHit;
        public int roundsWon;
        public bool isDead;
        public MoveInfo currentMove;
        public MoveInfo storedMove;
        public float shakeDensity;
        public BasicMoveReference currentBasicMove;
        public float horizontalForce;
        public bool isAirRecovering;
        public AirRecoveryType airRecoveryType;
        /// <summary>
        /// The four limb flags and noLegs are independent bools, and nothing here derives noLegs
        /// from legLeft and legRight.
        /// </summary>
        public bool armRight;
        public bool armLeft;
        public bool legRight;
        public bool legLeft;
        public bool noLegs;
        public int playerNum;
        public bool isIA;
        /// <summary>
        /// String fields such as currentHitAnimation, limbInUse, standUpAnimation and aiDebugger
        /// default to null, not empty.
        /// </summary>
        public string currentHitAnimation;
        public bool applyRootMotion;
        /// <summary>
        /// AnimatorStateInfo is a struct, so this holds a copy of the state info and does not
        /// follow later Animator changes.
        /// </summary>
        public UnityEngine.AnimatorStateInfo currentBaseState;
        public float standardYRotation;
        /// <summary>
        /// This is a Quaternion value, so a default struct holds all-zero components, which is not
        /// the identity rotation.
        /// </summary>
        public UnityEngine.Quaternion targetRotation;
        public bool hitDetected;
        public float hitStunDeceleration;
        public int airJuggleHits;
        public bool shakeCharacter;
        public bool shakeCamera;
        public bool ignoreCollisionMass;
        public StandUpOptions standUpOverride;
        public bool lit;
        public bool roundMsgCasted;
        public bool outroPlayed;
        public float afkTimer;
        public int consecutiveCrumple;
        public float storedMoveTime;
        public bool isSoundCasted;
        public string limbInUse;
        public int limbInUseOriginalPlayer;
        public bool memberToDismemberSet;
        public bool memberToBlockSet;
        /// <summary>
        /// These Members values pair with memberToDismemberSet and memberToBlockSet above, but the
        /// flags and values are stored independently.
        /// </summary>
        public Members memberToDismember;
        public Members memberToBlock;
        public int gutsMovesConnected;
        public int gutsMovesTotal;
        public int limbsRemoved;
        public int bloodLost;
        public float bleedingTime;
        public int comboHitsMax;
        public bool canCastGutsMove;
        public bool gutsFrozen;
        public bool gutsBlockConfirmed;
        public bool comboBlocked;
        public int currentNumberOfLimbs;
        public bool isKeyboard;
        public string standUpAnimation;
        public float standUpTime;
        public bool isAdditionalOpponent;
        public bool lockMirror;
        public Members currentMemberToHeal;
        public float freezeTimer;
        public float currentFreezeTime;
        public bool movesDisabled;
        public float dirX;
        public bool readyActionAI;
        public bool actionAIAttempt;
        public bool actionAIReactive;
        public bool actionAISuccess;
        /// <summary>
        /// comboHits is an int, while comboDamage and comboHitDamage are floats, so damage totals
        /// keep fractions.
        /// </summary>
        public int comboHits;
        public float comboDamage;
        public float comboHitDamage;
        public string aiDebugger;
        public bool introPlayed;
        public bool useGUILayout;
        public bool enabled;
        public bool isActiveAndEnabled;
        public string name;
    }
}
