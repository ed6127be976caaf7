/*
 * Value-type records, each opening with a __serializedObjectTarget field typed as a game class
 * (ControlsScript, CharacterVisual, DelayedAction and so on) and followed by public fields holding
 * that object's data. Being structs, they meet the struct constraint on IPrivateSerliazedClass.
 * Assigning one copies its value-type fields, but reference fields, arrays included, still point
 * at the same live objects. A copy is therefore only as independent as its value-type fields.
 */
namespace Assets.Scripts.GameState.Serializers
{
	public struct SerializedDataControlsScript
	{
		/// <summary>
		/// Holds a reference to an instance, not a copy of it; in a zero-initialised struct this is
		/// null, as is every other reference-typed field.
		/// </summary>
		public ControlsScript __serializedObjectTarget;
		public CombatStances currentStance;
		public int mirror;
		public PossibleStates currentState;
		public SubStates currentSubState;
		public bool isBlocking;
		public bool blockStunned;
		public float stunTime;
		public float normalizedDistance;
		public float normalizedJumpArc;
		public UnityEngine.GUIText debugger;
		/// <summary>
		/// Both arrays are held by reference, so a struct copy shares them, and writing an element
		/// through one copy shows through the other.
		/// </summary>
		public UnityEngine.Shader[] normalShaders;
		public UnityEngine.Color[] normalColors;
		public float potentialParry;
		public bool potentialBlock;
		public bool firstHit;
		public int roundsWon;
		public bool isDead;
		/// <summary>
		/// currentMove and storedMove are separate fields; storedMoveTime further down is a float
		/// with no link to storedMove that the struct enforces.
		/// </summary>
		public MoveInfo currentMove;
		public MoveInfo storedMove;
		public float shakeDensity;
		public BasicMoveReference currentBasicMove;
		public UnityEngine.GameObject character;
		public UnityEngine.GameObject opponent;
		public float horizontalForce;
		public bool isAirRecovering;
		public AirRecoveryType airRecoveryType;
		public bool armRight;
		public bool armLeft;
		public bool legRight;
		public bool legLeft;
		public bool noLegs;
		public int playerNum;
		public bool isIA;
		public string currentHitAnimation;
		public bool applyRootMotion;
		/// <summary>
		/// Unity's AnimatorStateInfo and Quaternion are structs, so these fields hold values
		/// captured when assigned and don't change when their source changes later.
		/// </summary>
		public UnityEngine.AnimatorStateInfo currentBaseState;
		public float standardYRotation;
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
        public UFEBaseControlsScript.DoAllFixedUpdate doAllFixedUpdate;
		public UFEBaseControlsScript.CallGutsMove callGutsMove;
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
		public ProjectileMoveScript[] projectiles;
		public UsableObject objectInUse;
		public MemberObject currentMemberObjectThrown;
		public UsableObject currentUsableObjectThrown;
		public MoveSetScript MoveSet;
		public PhysicsScript Physics;
		public float storedMoveTime;
		public string limbInUse;
		public int limbInUseOriginalPlayer;
		/// <summary>
		/// These bools are stored apart from memberToDismember and memberToBlock below; nothing
		/// here keeps a flag and its Members value in step, and a Members field reads as None at
		/// zero.
		/// </summary>
		public bool memberToDismemberSet;
		public bool memberToBlockSet;
		public Members memberToDismember;
		public Members memberToBlock;
		public int gutsMovesConnected;
		public int gutsMovesTotal;
		public int limbsRemoved;
		public int bloodLost;
		public float bleedingTime;
		/// <summary>
		/// comboHitsMax and comboHits are independent ints; the struct enforces no bound of one by
		/// the other.
		/// </summary>
		public int comboHitsMax;
		public bool canCastGutsMove;
		public bool gutsFrozen;
		public bool gutsBlockConfirmed;
		public bool comboBlocked;
		public int currentNumberOfLimbs;
		public bool isAdditionalOpponent;
		public bool lockMirror;
		public Members currentMemberToHeal;
		public bool movesDisabled;
		public float dirX;
		public int comboHits;
		public float comboDamage;
		public float comboHitDamage;
		public string aiDebugger;
		public bool introPlayed;
		/// <summary>
		/// These six fields share names with Unity component members but are plain stored values;
		/// they neither read from nor write to any component.
		/// </summary>
		public bool useGUILayout;
		public bool enabled;
		public bool isActiveAndEnabled;
		public UnityEngine.Transform transform;
		public UnityEngine.GameObject gameObject;
		public string name;
	}
	/// <summary>
	/// Like the controls record, it mixes floats, bools and ints with references to materials,
	/// bones, GameObjects and effect objects.
	/// </summary>
	public struct SerializedDataCharacterVisual
	{
		public CharacterVisual __serializedObjectTarget;
		public UnityEngine.Material[] weaponRMat;
		public UnityEngine.Material[] weaponLMat;
		public UnityEngine.Material[] skinsMat;
		public UnityEngine.Material[] currentWeapMat;
		public CharacterVisual.AltMaterialHandler OnHologram;
		public string layerNamePrefix;
		public string bloodPropertyName;
		public string altPropertyName;
		public MemberObject armLeft;
		public MemberObject armRight;
		public MemberObject legLeft;
		public MemberObject legRight;
		public UnityEngine.GameObject dnaArmLeft;
		public UnityEngine.GameObject dnaArmRight;
		public UnityEngine.GameObject dnaLegLeft;
		public UnityEngine.GameObject dnaLegRight;
		public float dismemberForce;
		public UnityEngine.Transform handLeft;
		public UnityEngine.Transform handRight;
		public UnityEngine.GameObject gutsBlockParticle;
		public UnityEngine.Transform sourceUpperArm_L;
		public UnityEngine.Transform sourceLowerArm_L;
		public UnityEngine.Transform sourceUpperArm_R;
		public UnityEngine.Transform sourceLowerArm_R;
		public UnityEngine.Transform sourceThigh_L;
		public UnityEngine.Transform sourceCalf_L;
		public UnityEngine.Transform sourceFoot_L;
		public UnityEngine.Transform sourceThigh_R;
		public UnityEngine.Transform sourceCalf_R;
		public UnityEngine.Transform sourceFoot_R;
		public UnityEngine.GameObject blood_legLeft;
		public UnityEngine.GameObject blood_legRight;
		public UnityEngine.GameObject blood_ArmLeft;
		public UnityEngine.GameObject blood_ArmRight;
		public UnityEngine.GameObject gaugeFX_start;
		public UnityEngine.GameObject gaugeFX_loopFX;
		public UnityEngine.GameObject WeaponRight;
		public UnityEngine.GameObject WeaponLeft;
		public bool isGutsGlowing;
		public float currentBloodAmount;
		public float waitLimbTime;
		public float currentBloodStep;
		public float frozenTimer;
		public bool healing;
		public bool lastHealDebug;
		/// <summary>
		/// This int is kept separately from the skinMeshs array below; nothing in the struct makes
		/// it equal that array's Length.
		/// </summary>
		public int skinMesh_Size;
		public int a_activateAFX;
		public int a_deactivateAFX;
		public string currentLimbSideName;
		public string currentDissolveName;
        public UFEBaseControlsScript myCTRL;
        public ControlsScript controlsScript;
        public AttachedEffectObject currentAttachedEffect;
		public UnityEngine.GameObject currentObj;
		public UnityEngine.Transform transform;
		public UnityEngine.GameObject gameObject;
		public UnityEngine.Renderer[] skinMeshs;
		public AttachedEffectObject[] attachedEffectObjects;
		public bool useGUILayout;
		public bool enabled;
		public bool isActiveAndEnabled;
		public string name;
	}
	public struct SerializedDataDelayedAction
	{
		public DelayedAction __serializedObjectTarget;
		/// <summary>
		/// System.Action takes no arguments and returns nothing; zero-initialised it is null, and
		/// invoking a null delegate throws NullReferenceException.
		/// </summary>
		public System.Action action;
		public int steps;
	}
	public struct SerializedDataGutsPlayerManager
	{
		public GutsPlayerManager __serializedObjectTarget;
		public bool firstKeyboardSetup;
		/// <summary>
		/// hasPlayer01 and hasPlayer02 are independent of the players array; nothing here keeps
		/// them matching its contents.
		/// </summary>
		public bool hasPlayer01;
		public bool hasPlayer02;
		/// <summary>
		/// Vector3 elements are stored by value inside the array, but the array itself is shared by
		/// reference between struct copies.
		/// </summary>
		public UnityEngine.Vector3[] playerPositions;
		public bool useGUILayout;
		public bool enabled;
		public bool isActiveAndEnabled;
		public UnityEngine.Transform transform;
		public UnityEngine.GameObject gameObject;
		public string name;
		public GutsPlayer[] players;
	}
	public struct SerializedDataAttachedEffectObject
	{
		public AttachedEffectObject __serializedObjectTarget;
		public string attachedEffectID;
		public bool useGUILayout;
		public bool enabled;
		public bool isActiveAndEnabled;
		public string name;
		public UnityEngine.Animator animator;
		public UnityEngine.Transform transform;
		public UnityEngine.GameObject gameObject;
	}
	/// <summary>
	/// Unlike the component records, it has no enabled, transform or gameObject fields; rect,
	/// offSet and position are Unity structs held by value.
	/// </summary>
	public struct SerializedDataBlockArea
	{
		public BlockArea __serializedObjectTarget;
		/// <summary>
		/// activeFramesBegin and activeFramesEnds are two plain ints; the struct doesn't require
		/// Begin to be at most Ends.
		/// </summary>
		public int activeFramesBegin;
		public int activeFramesEnds;
		public BodyPart bodyPart;
		public HitBoxShape shape;
		public UnityEngine.Rect rect;
		public bool followXBounds;
		public bool followYBounds;
		public float radius;
		public UnityEngine.Vector2 offSet;
		public UnityEngine.Vector3 position;
	}
	public struct SerializedDataAnimationData
	{ 
		public AnimationData __serializedObjectTarget;
		public UnityEngine.AnimationClip clip;
		public string clipName;
		public float speed;
		public float transitionDuration;
		public UnityEngine.WrapMode wrapMode;
		public bool applyRootMotion;
		public int timesPlayed;
		public float secondsPlayed;
		public float length;
		public float originalSpeed;
		public float normalizedSpeed;
		public float normalizedTime;
		/// <summary>
		/// An int matches the type Unity's Animator uses for hashed state names; stateName beside
		/// it is not checked against it.
		/// </summary>
		public int stateHash;
		public string stateName;
	}
}
