/*
 * Runs one fighter in a fixed-step fighting game. Init, or InitStored followed by InitReleased,
 * loads the character prefab, wires its physics, move-set, hit-box and visual components, and
 * seeds life, gauge and underdog points; SetupOpponent then caches the rival's components. On each
 * step, doAllFixedUpdate (normally DoFixedUpdate) starts buffered moves in resolveMove, reads
 * input through the overridable translateInputs, turns the fighter to face its rival, pushes the
 * two bodies apart and advances the current move in ReadMove. When a hit box connects, ReadMove
 * calls the rival's GetHit or GetHitBlocking, which set stun, damage, dismemberment and combo
 * state; ApplyStun counts stun down until ReleaseStun. A death in DamageMe or VerifyDeath runs
 * through EndRound, NewRound and StartNewRound or EndGame using delays from
 * ufe.DelaySynchronizedAction, and WriteClassSerializedData copies and hashes the state into a
 * snapshot.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;

/// <summary>
/// Several methods cast this component to ControlsScript, and the opponent is fetched as a
/// ControlsScript, so the class only works as the base of that subclass. Implementing
/// IPrivateSerliazedClass lets a game-state collector snapshot and hash its fields.
/// </summary>
public class UFEBaseControlsScript : MonoBehaviour, IPrivateSerliazedClass<SerializedDataUFEBaseControlsScript> {
	public delegate void CallGutsMove(MoveInfo moveInfo);
	public CallGutsMove callGutsMove;

	/// <summary>
	/// Multicast per-step entry point. Init and InitStored set it to DoFixedUpdate alone;
	/// StartGutsFreeze appends HoldFreezeTime and FinishGutsFreeze removes it, so during a guts
	/// freeze one invocation runs both in that order.
	/// </summary>
	public delegate void DoAllFixedUpdate();
	public DoAllFixedUpdate doAllFixedUpdate;

	/// <summary>
	/// character is the prefab instance created as a child of this object; opponent is the rival's
	/// root object, whose ControlsScript, PhysicsScript and HitBoxesScript SetupOpponent caches.
	/// </summary>
	[HideInInspector]
	public GameObject character, opponent;
	[HideInInspector]
	public GutsCharacterInfo myInfo, opInfo;
	/// <summary>
	/// Facing sign: 1 while this fighter stands to the right of the opponent and -1 while to the
	/// left. Forces are applied with -mirror so that a move's positive x always points toward the
	/// opponent.
	/// </summary>
	[HideInInspector]
	public int mirror;
	[HideInInspector]
	public PossibleStates currentState;
	[HideInInspector]
	public SubStates currentSubState;
	/// <summary>
	/// debugInfo is not read anywhere in this class.
	/// </summary>
	public CharacterDebugInfo debugInfo;
	public int playerNum;
	public bool isIA;
	[HideInInspector]
	public bool isBlocking, blockStunned;
	public string currentHitAnimation;
	public Hit currentHit;
    /// <summary>
    /// stunTime is the remaining stun in seconds, counted down by ApplyStun. normalizedDistance is
    /// the gap to the opponent divided by roundOptions.maxDistance and clamped to 0..1; it is 1
    /// when there is no opponent.
    /// </summary>
    [HideInInspector]
	public float stunTime, normalizedDistance, normalizedJumpArc;
	public bool applyRootMotion;
	[HideInInspector]
	public GUIText debugger;
	/// <summary>
	/// Cleared to 0 at the start of every ReadMove call; GetHitParry also zeroes it unless
	/// easyParry is on.
	/// </summary>
	[HideInInspector]
	public float potentialParry;
	/// <summary>
	/// Set by DoFixedUpdate on idle under AutoBlock, cleared by ReadMove each step and when the
	/// fighter turns to face right. CheckBlocking(true) only raises a guard while it is set.
	/// </summary>
	[HideInInspector]
	public bool potentialBlock;
	/// <summary>
	/// Written to the snapshot only; nothing in this class assigns it.
	/// </summary>
	protected AnimatorStateInfo currentBaseState;

	/// <summary>
	/// The physics component on this root object, as opposed to the move-set, hit-box and visual
	/// components, which live on the character child.
	/// </summary>
	public PhysicsScript myPhysicsScript;
	protected MoveSetScript myMoveSetScript;
	protected HitBoxesScript myHitBoxesScript;
	protected CharacterVisual characterVisual;
	protected HazardsManager hazardManager;
	protected UsableObjectsManager usableObjectsManager;

	protected PhysicsScript opPhysicsScript;
	protected HitBoxesScript opHitBoxesScript;
	protected HeadLookScript headLookScript;

	protected GameObject emulatedCam;

	[HideInInspector]
	public bool firstHit;
	[HideInInspector]
	public int roundsWon;
	[HideInInspector]
	public bool isDead;
	/// <summary>
	/// currentMove is the move being played; storedMove is the buffered move waiting for
	/// resolveMove to start it. Both hold clones made by Instantiate, so the per-frame counters and
	/// casted flags written on them never reach the shared assets.
	/// </summary>
	[HideInInspector]
	public MoveInfo currentMove, storedMove;
	/// <summary>
	/// Seconds left before a buffered storedMove expires. testMoveExecution sets it and resolveMove
	/// counts it down.
	/// </summary>
	public float storedMoveTime;

	/// <summary>
	/// Yaw in degrees that the character child is turned toward. InvertRotation negates it whenever
	/// the facing side changes.
	/// </summary>
	protected float standardYRotation;
	protected Quaternion targetRotation;
	[HideInInspector]
	public float shakeDensity;

	protected bool hitDetected;
	/// <summary>
	/// Hit-reaction animation speed that ApplyStun lowers by one fixedDeltaTime per step while no
	/// move is playing, so the reaction slows down as stun runs out.
	/// </summary>
	protected float hitStunDeceleration;

	/// <summary>
	/// Count of juggle hits taken in the current combo. It scales down the vertical launch force in
	/// GetHit and is reset by EndCombo and ReleaseStun.
	/// </summary>
	protected int airJuggleHits;
	protected bool shakeCharacter, shakeCamera;
	[HideInInspector]
	public PullIn activePullIn;
	/// <summary>
	/// While either fighter has this set, DoFixedUpdate skips the step that pushes the two bodies
	/// apart. ReadMove sets it from a move's invincible body parts, and KillCurrentMove clears it.
	/// </summary>
	protected bool ignoreCollisionMass;

	/// <summary>
	/// Stand-up clip choice carried from a killed move into ApplyStun; KillCurrentMove copies it
	/// only while stun is running.
	/// </summary>
	protected StandUpOptions standUpOverride;

	/// <summary>
	/// Captured shaders and colours that HighlightOn restores by index. They must hold one entry
	/// per renderer, in GetComponentsInChildren order.
	/// </summary>
	protected Shader[] normalShaders;
	protected Color[] normalColors;

	/// <summary>
	/// True while HighlightOn has swapped the renderers to the parry colour; it keeps the swap and
	/// the restore from running twice.
	/// </summary>
	protected bool lit;
	protected bool roundMsgCasted, outroPlayed;
	/// <summary>
	/// Seconds spent idle with inputs unlocked. When it reaches the idle clip's
	/// restingClipInterval, a random idle variant plays and the timer restarts.
	/// </summary>
	protected float afkTimer;
	
	/// <summary>
	/// Crumple hits in the current combo. Once it exceeds maxConsecutiveCrumple, GetHit turns the
	/// next hit into a knockdown launch.
	/// </summary>
	protected int consecutiveCrumple;
	bool isSoundCasted;

	[HideInInspector]
	public ControlsScript opControlsScript;

	protected UFE ufe;

	/// <summary>
	/// Projectile name of a thrown limb that SetMove picked up, together with the player it came
	/// from. ReadMove writes it into the move's first projectile, and KillCurrentMove clears both.
	/// </summary>
	public string limbInUse;
	public int limbInUseOriginalPlayer;
	public UsableObject objectInUse;

	/// <summary>
	/// The Set flags record whether a guts-move target or block choice was made.
	/// DismemberSpecificMember reads memberToBlockSet to choose between the block-failed and the
	/// choice-finished event.
	/// </summary>
	protected bool memberToDismemberSet = false;
	protected bool memberToBlockSet = false;
	public Members memberToDismember = Members.None;
	public Members memberToBlock = Members.None;

	/// <summary>
	/// Per-fight statistics. In this class gutsMovesConnected is raised on the attacker's script
	/// when a dismembering hit uses no underdog points.
	/// </summary>
	public int gutsMovesConnected;
	public int gutsMovesTotal;
	public int limbsRemoved;
	public int bloodLost;

	public float bleedingTime;

	public int comboHitsMax;
	/// <summary>
	/// Combo counters held on the fighter who takes the hits. GetHit raises them, and EndCombo,
	/// ReleaseStun and ResetData zero them.
	/// </summary>
	public int comboHits {get; protected set;}
	public float comboDamage {get; protected set;}
	public float comboHitDamage {get; protected set;}

	public bool canCastGutsMove;
	public bool gutsFrozen;
	public bool gutsBlockConfirmed;

	public bool comboBlocked;

	/// <summary>
	/// Kinds of move that made up the current combo. fillGutsCombo needs comboNonFullGuts, which
	/// the combo's first hit sets.
	/// </summary>
	public bool normalCombo, gutsCombo, comboNonFullGuts, fillGutsCombo;

	/// <summary>
	/// Init and InitStored start this at 4. This class does not change it afterwards.
	/// </summary>
	public int currentNumberOfLimbs;

	public bool isKeyboard;

	/// <summary>
	/// Recomputed from scratch by every ApplyStun call: the stand-up clip to play, its length in
	/// seconds and the knockdown settings it uses.
	/// </summary>
	string standUpAnimation;
	float standUpTime;
	SubKnockdownOptions knockdownOption;

	[HideInInspector]
	public BasicMoveReference currentBasicMove;
	[HideInInspector]
	public float horizontalForce;
	[HideInInspector]
	public bool isAirRecovering;
	[HideInInspector]
	public AirRecoveryType airRecoveryType;

	/// <summary>
	/// Set by InitStored for a fighter that is spawned into a fight already running.
	/// </summary>
	public bool isAdditionalOpponent;

	/// <summary>
	/// Pickups waiting for the next move that uses them. SetMove consumes each one and sets it back
	/// to null.
	/// </summary>
	public MemberObject currentMemberObjectThrown;
	public UsableObject currentUsableObjectThrown;

	/// <summary>
	/// When set, DoFixedUpdate, KillCurrentMove and GetHit leave the facing untouched.
	/// </summary>
	public bool lockMirror;

	/// <summary>
	/// The missing limb chosen at the start of a limb-heal move. It is passed to the heal events
	/// when the move's stance change fires.
	/// </summary>
	public Members currentMemberToHeal;

	[HideInInspector]
	public bool noLegs = false;

    /// <summary>
    /// Exposes the same MoveSetScript as myMoveSetScript; the snapshot stores it under both names.
    /// </summary>
    public MoveSetScript MoveSet
    {
        get
        {
            return myMoveSetScript;
        }
    }

    public PhysicsScript Physics
    {
        get
        {
            return myPhysicsScript;
        }
    }

    public string aiDebugger {
		get;
		set;
	}

	public bool introPlayed {
		get;
		set;
	}


	/// <summary>
	/// currentFreezeTime is the number of seconds left in a guts freeze, counted down by
	/// HoldFreezeTime and also pushed onto the opponent by StartGutsFreeze.
	/// </summary>
	float freezeTimer, currentFreezeTime;

	#region Player Logic

	/// <summary>
	/// Input source for this player slot, taken from ufe.GetController(playerNum) during
	/// initialization.
	/// </summary>
	AbstractInputController inputController;

	/// <summary>
	/// ResetData sets all four limb flags back to true.
	/// </summary>
	[HideInInspector]
	public bool armLeft = true, armRight = true , legLeft = true, legRight = true;
	/// <summary>
	/// Projectiles spawned by ReadMove. At the end of a round or on a double-fight death their
	/// destroyMe flag is set, and null entries are skipped.
	/// </summary>
	public List<ProjectileMoveScript> projectiles = new List<ProjectileMoveScript>();

	[HideInInspector]
	public bool movesDisabled;
	/// <summary>
	/// The opponent's ReadMove reads this. While it is 0 and the attacker is not AI, a move's
	/// blockable area does not make this fighter block, and any block is released.
	/// </summary>
	public float dirX;

	protected bool readyActionAI, actionAIAttempt, actionAIReactive, actionAISuccess;
#endregion

	#region Setup

	/// <summary>
	/// Sets up a main fighter. The call needs ufe already assigned, because it reads the debugger
	/// fields, GetController and Init for physics from it. It also needs _opponent to be non-null,
	/// because SetupInitialCharacterRotation reads its position.
	/// </summary>
	public void Init(int _playerNum, Vector3 _positin, GameObject _opponent, GutsCharacterInfo _myInfo, bool _isIA, bool _isKeyboardController) {

        FrameLog.LogFormat(LogType.Log, "UFEBaseControlScript.init {0}", this);

        // The per-step delegate starts with DoFixedUpdate alone; guts freezes add and remove
        // HoldFreezeTime later.
        doAllFixedUpdate = DoFixedUpdate;

		transform.position = _positin;

		opponent = _opponent;
		isIA = _isIA;
		isKeyboard = _isKeyboardController;

		currentNumberOfLimbs = 4;


		// Instantiate clones the character info, so life, gauge and underdog values changed during
		// the fight never write back into the _myInfo asset.
		myInfo = Instantiate(_myInfo) as GutsCharacterInfo;

		playerNum = _playerNum;

		// Only slots 1 and 2 are registered in the shared config and given a debugger; any other
		// number leaves debugger null.
		if(_playerNum == 1) {

			UFE.config.player1Character = myInfo;
			debugger = ufe.debugger1;

		} else if(_playerNum == 2) {

			UFE.config.player2Character = myInfo;
			debugger = ufe.debugger2;

		}

		myInfo.currentLifePoints = myInfo.lifePoints;
		myInfo.playerNum = playerNum;

		// The prefab is loaded from Resources/Characters/<characterID>/<prefab name>, using the
		// name of the prefab referenced by the character info.
		GameObject go = (GameObject)UnityEngine.Resources.Load ("Characters/" + myInfo.characterID.ToString () + "/" + myInfo.characterPrefab.name);

		character = Instantiate (go, transform);
		// The move set is added at runtime. It has to exist before GetComponent fetches it a few
		// lines below, and before any basic move plays.
		character.AddComponent<MoveSetScript>();
		go = null;
		
		standardYRotation = character.transform.rotation.eulerAngles.y;
		
		myPhysicsScript = GetComponent<PhysicsScript> ();
		myMoveSetScript = character.GetComponent<MoveSetScript>();
		myHitBoxesScript = character.GetComponent<HitBoxesScript>();
		characterVisual = character.GetComponent<CharacterVisual>();

		myPhysicsScript.Init (ufe);
		// Hit-box code calls back into this fighter as a ControlsScript, which is why this object
		// must be that subclass.
		myHitBoxesScript.controlsScript = (ControlsScript)this;

		inputController = ufe.GetController(playerNum);

		// The starting gauge is a fraction of the maximum, for example 100 × 0.25 = 25 points.
		myInfo.currentGaugePoints = myInfo.maxGaugePoints * myInfo.startingGaugePercent;
		
		// Must run after character and opponent are both set. It fixes mirror and snaps the
		// child's yaw before the first step.
		SetupInitialCharacterRotation();
		SetupUnderdogBar();

		Singleton<PoolController>.instance.InstantiatePool (myInfo.poolPrefabName, playerNum);

	}

	/// <summary>
	/// Prepares an extra opponent in advance. Unlike Init it does not set a position, facing,
	/// config slot, debugger or pool, and it looks up the HazardsManager. InitReleased completes
	/// the setup when the fighter enters the fight.
	/// </summary>
	public void InitStored(int _playerNum, GameObject _opponent, GutsCharacterInfo _myInfo, bool _isIA) {

		isAdditionalOpponent = true;
		doAllFixedUpdate = DoFixedUpdate;

		
		opponent = _opponent;
		isIA = _isIA;


		currentNumberOfLimbs = 4;

		
		myInfo = Instantiate(_myInfo) as GutsCharacterInfo;
		
		playerNum = _playerNum;


		myInfo.currentLifePoints = myInfo.lifePoints;
		myInfo.playerNum = playerNum;
		
		GameObject go = (GameObject)UnityEngine.Resources.Load ("Characters/" + myInfo.characterID.ToString () + "/" + myInfo.characterPrefab.name);
		
		character = Instantiate (go, transform);
		character.AddComponent<MoveSetScript>();
		go = null;
		
		standardYRotation = character.transform.rotation.eulerAngles.y;
		
		myPhysicsScript = GetComponent<PhysicsScript> ();
		myMoveSetScript = character.GetComponent<MoveSetScript>();
		myHitBoxesScript = character.GetComponent<HitBoxesScript>();
		characterVisual = character.GetComponent<CharacterVisual>();
		hazardManager = FindObjectOfType<HazardsManager>();
		
		myPhysicsScript.Init (ufe);
		myHitBoxesScript.controlsScript = (ControlsScript)this;
		
		inputController = ufe.GetController(playerNum);
		
		myInfo.currentGaugePoints = myInfo.maxGaugePoints * myInfo.startingGaugePercent;
		
		SetupUnderdogBar();
		
	}

	/// <summary>
	/// Brings a fighter made by InitStored into the fight. It registers the fighter as the player-2
	/// character and debugger, places it, faces it toward the opponent and sets up its pool under
	/// key 4. ChangePoolPosition is then called with 2 and 4.
	/// </summary>
	public void InitReleased(Vector3 _position) {

		UFE.config.player2Character = myInfo;
		debugger = ufe.debugger2;

		transform.position = _position;

		SetupInitialCharacterRotation();
		Singleton<PoolController>.instance.InstantiatePool (myInfo.poolPrefabName, 4);
		Singleton<PoolController>.instance.ChangePoolPosition (2, 4);

		SetupUnderdogBar();

	}

	/// <summary>
	/// Looks up the rating-table row for each underdog rating enum, using the enum's string form as
	/// the key, and reads slots, gain and start values from it. The current bar is then filled to
	/// the start value.
	/// </summary>
	void SetupUnderdogBar() {

		myInfo.uPointSlots = Google2u.G2U_Data_Rating.Instance.GetRow (myInfo.uPointSlotsRating.ToString())._UPoint_Slots;
		myInfo.uPointGain = Google2u.G2U_Data_Rating.Instance.GetRow (myInfo.uPointGainRating.ToString())._UPoint_Gain;
		myInfo.uPointStart = Google2u.G2U_Data_Rating.Instance.GetRow (myInfo.uPointStartRating.ToString())._UPoint_Start;
		myInfo.currentUPoint = myInfo.uPointStart;

	}

	/// <summary>
	/// DoFixedUpdate calls this on any step where opControlsScript is still null. It needs the
	/// opponent object to carry a ControlsScript, and it also starts the idle animation.
	/// </summary>
	public void SetupOpponent() {
		if(opponent != null) {

			opControlsScript = opponent.GetComponent<ControlsScript>();
			opPhysicsScript = opponent.GetComponent<PhysicsScript>();
			opHitBoxesScript = opponent.GetComponentInChildren<HitBoxesScript>();
			opInfo = opControlsScript.myInfo;
			myMoveSetScript.PlayBasicMove (myMoveSetScript.basicMoves.idle);

		}
	}

	#endregion

	#region Serialization

	/// <summary>
	/// Fills the snapshot. Value fields go through HashAndCollect under their own names; strings,
	/// moves, delegates and the debugger are copied without hashing; component and object
	/// references go through ClassSerializer. Every new field needs a matching line here, or the
	/// snapshot will not include it.
	/// </summary>
	public void WriteClassSerializedData(ref SerializedDataUFEBaseControlsScript data, GameStateCollector collector) {

		data.mirror = collector.HashAndCollect("mirror", mirror);
		data.currentState = collector.HashAndCollect("currentState", currentState);
		data.currentSubState = collector.HashAndCollect("currentSubState", currentSubState);
		data.isBlocking = collector.HashAndCollect("isBlocking", isBlocking);
		data.blockStunned = collector.HashAndCollect("blockStunned", blockStunned);
		data.stunTime = collector.HashAndCollect("stunTime", stunTime);
		data.normalizedDistance = collector.HashAndCollect("normalizedDistance", normalizedDistance);
		data.normalizedJumpArc = collector.HashAndCollect("normalizedJumpArc", normalizedJumpArc);
		// These reference fields are assigned directly rather than hashed, so they are not part of
		// the state hash.
		data.debugger = debugger;
		data.potentialParry = collector.HashAndCollect("potentialParry", potentialParry);
		data.potentialBlock = collector.HashAndCollect("potentialBlock", potentialBlock);
		data.firstHit = collector.HashAndCollect("firstHit", firstHit);
		data.roundsWon = collector.HashAndCollect("roundsWon", roundsWon);
		data.isDead = collector.HashAndCollect("isDead", isDead);
		data.currentMove = currentMove;
		data.storedMove = storedMove;
		data.shakeDensity = collector.HashAndCollect("shakeDensity", shakeDensity);
		data.currentBasicMove = collector.HashAndCollect("currentBasicMove", currentBasicMove);
		data.horizontalForce = collector.HashAndCollect("horizontalForce", horizontalForce);
		data.isAirRecovering = collector.HashAndCollect("isAirRecovering", isAirRecovering);
		data.airRecoveryType = collector.HashAndCollect("airRecoveryType", airRecoveryType);
		data.armRight = collector.HashAndCollect("armRight", armRight);
		data.armLeft = collector.HashAndCollect("armLeft", armLeft);
		data.legRight = collector.HashAndCollect("legRight", legRight);
		data.legLeft = collector.HashAndCollect("legLeft", legLeft);
		data.noLegs = collector.HashAndCollect("noLegs", noLegs);
		data.playerNum = collector.HashAndCollect("playerNum", playerNum);
		data.isIA = collector.HashAndCollect("isIA", isIA);
		data.currentHitAnimation = currentHitAnimation;
		data.applyRootMotion = collector.HashAndCollect("applyRootMotion", applyRootMotion);
		data.currentBaseState = collector.HashAndCollect("currentBaseState", currentBaseState);
		data.standardYRotation = collector.HashAndCollect("standardYRotation", standardYRotation);
		data.targetRotation = collector.HashAndCollect("targetRotation", targetRotation);
		data.hitDetected = collector.HashAndCollect("hitDetected", hitDetected);
		data.hitStunDeceleration = collector.HashAndCollect("hitStunDeceleration", hitStunDeceleration);
		data.airJuggleHits = collector.HashAndCollect("airJuggleHits", airJuggleHits);
		data.shakeCharacter = collector.HashAndCollect("shakeCharacter", shakeCharacter);
		data.shakeCamera = collector.HashAndCollect("shakeCamera", shakeCamera);
		data.ignoreCollisionMass = collector.HashAndCollect("ignoreCollisionMass", ignoreCollisionMass);
		data.standUpOverride = collector.HashAndCollect("standUpOverride", standUpOverride);
		data.lit = collector.HashAndCollect("lit", lit);
		data.roundMsgCasted = collector.HashAndCollect("roundMsgCasted", roundMsgCasted);
		data.outroPlayed = collector.HashAndCollect("outroPlayed", outroPlayed);
		data.afkTimer = collector.HashAndCollect("afkTimer", afkTimer);
		data.consecutiveCrumple = collector.HashAndCollect("consecutiveCrumple", consecutiveCrumple);
		// The delegates are copied as they are, so a snapshot taken during a guts freeze still
		// carries HoldFreezeTime.
		data.doAllFixedUpdate = doAllFixedUpdate;
		data.callGutsMove = callGutsMove;
		data.storedMoveTime = collector.HashAndCollect("storedMoveTime", storedMoveTime);
		data.isSoundCasted = collector.HashAndCollect("isSoundCasted", isSoundCasted);
		data.limbInUse = limbInUse;
		data.limbInUseOriginalPlayer = collector.HashAndCollect("limbInUseOriginalPlayer", limbInUseOriginalPlayer);
		data.memberToDismemberSet = collector.HashAndCollect("memberToDismemberSet", memberToDismemberSet);
		data.memberToBlockSet = collector.HashAndCollect("memberToBlockSet", memberToBlockSet);
		data.memberToDismember = collector.HashAndCollect("memberToDismember", memberToDismember);
		data.memberToBlock = collector.HashAndCollect("memberToBlock", memberToBlock);
		data.gutsMovesConnected = collector.HashAndCollect("gutsMovesConnected", gutsMovesConnected);
		data.gutsMovesTotal = collector.HashAndCollect("gutsMovesTotal", gutsMovesTotal);
		data.limbsRemoved = collector.HashAndCollect("limbsRemoved", limbsRemoved);
		data.bloodLost = collector.HashAndCollect("bloodLost", bloodLost);
		data.bleedingTime = collector.HashAndCollect("bleedingTime", bleedingTime);
		data.comboHitsMax = collector.HashAndCollect("comboHitsMax", comboHitsMax);
		data.canCastGutsMove = collector.HashAndCollect("canCastGutsMove", canCastGutsMove);
		data.gutsFrozen = collector.HashAndCollect("gutsFrozen", gutsFrozen);
		data.gutsBlockConfirmed = collector.HashAndCollect("gutsBlockConfirmed", gutsBlockConfirmed);
		data.comboBlocked = collector.HashAndCollect("comboBlocked", comboBlocked);
		data.currentNumberOfLimbs = collector.HashAndCollect("currentNumberOfLimbs", currentNumberOfLimbs);
		data.isKeyboard = collector.HashAndCollect("isKeyboard", isKeyboard);
		data.standUpAnimation = standUpAnimation;
		data.standUpTime = collector.HashAndCollect("standUpTime", standUpTime);
		data.isAdditionalOpponent = collector.HashAndCollect("isAdditionalOpponent", isAdditionalOpponent);
		data.lockMirror = collector.HashAndCollect("lockMirror", lockMirror);
		data.currentMemberToHeal = collector.HashAndCollect("currentMemberToHeal", currentMemberToHeal);
		data.freezeTimer = collector.HashAndCollect("freezeTimer", freezeTimer);
		data.currentFreezeTime = collector.HashAndCollect("currentFreezeTime", currentFreezeTime);
		data.movesDisabled = collector.HashAndCollect("movesDisabled", movesDisabled);
		data.dirX = collector.HashAndCollect("dirX", dirX);
		data.readyActionAI = collector.HashAndCollect("readyActionAI", readyActionAI);
		data.actionAIAttempt = collector.HashAndCollect("actionAIAttempt", actionAIAttempt);
		data.actionAIReactive = collector.HashAndCollect("actionAIReactive", actionAIReactive);
		data.actionAISuccess = collector.HashAndCollect("actionAISuccess", actionAISuccess);
		data.comboHits = collector.HashAndCollect("comboHits", comboHits);
		data.comboDamage = collector.HashAndCollect("comboDamage", comboDamage);
		data.comboHitDamage = collector.HashAndCollect("comboHitDamage", comboHitDamage);
		data.aiDebugger = aiDebugger;
		data.introPlayed = collector.HashAndCollect("introPlayed", introPlayed);
		data.useGUILayout = collector.HashAndCollect("useGUILayout", useGUILayout);
		data.enabled = collector.HashAndCollect("enabled", enabled);
		data.isActiveAndEnabled = collector.HashAndCollect("isActiveAndEnabled", isActiveAndEnabled);
		data.name = name;

		// Shaders are collected without hashing and colours with hashing; both arrays are copied
		// into the ref targets.
		collector.CollectArray<Shader>("normalShaders", ref data.normalShaders, normalShaders);
		collector.HashAndCollectArray<Color>("normalColors", ref data.normalColors, normalColors);

		// The object graph is serialized through ClassSerializer under the same names as the
		// fields.
		data.character = ClassSerializer.Serialize("character", character, collector);
		data.opponent = ClassSerializer.Serialize("opponent", opponent, collector);
		data.activePullIn = ClassSerializer.Serialize("activePullIn", activePullIn, collector);
		data.opControlsScript = ClassSerializer.Serialize("opControlsScript", opControlsScript, collector);
		data.currentHit = ClassSerializer.Serialize("currentHit", currentHit, collector);
		data.myPhysicsScript = ClassSerializer.Serialize("myPhysicsScript", myPhysicsScript, collector);
		data.myMoveSetScript = ClassSerializer.Serialize("myMoveSetScript", myMoveSetScript, collector);
		data.myHitBoxesScript = ClassSerializer.Serialize("myHitBoxesScript", myHitBoxesScript, collector);
		data.characterVisual = ClassSerializer.Serialize("characterVisual", characterVisual, collector);
		data.hazardManager = ClassSerializer.Serialize("hazardManager", hazardManager, collector);
		data.opPhysicsScript = ClassSerializer.Serialize("opPhysicsScript", opPhysicsScript, collector);
		data.opHitBoxesScript = ClassSerializer.Serialize("opHitBoxesScript", opHitBoxesScript, collector);
		data.headLookScript = ClassSerializer.Serialize("headLookScript", headLookScript, collector);
		data.emulatedCam = ClassSerializer.Serialize("emulatedCam", emulatedCam, collector);
		data.objectInUse = ClassSerializer.Serialize("objectInUse", objectInUse, collector);
		data.knockdownOption = ClassSerializer.Serialize("knockdownOption", knockdownOption, collector);
		data.currentMemberObjectThrown = ClassSerializer.Serialize("currentMemberObjectThrown", currentMemberObjectThrown, collector);
		data.currentUsableObjectThrown = ClassSerializer.Serialize("currentUsableObjectThrown", currentUsableObjectThrown, collector);
		data.MoveSet = ClassSerializer.Serialize("MoveSet", MoveSet, collector);
		data.Physics = ClassSerializer.Serialize("Physics", Physics, collector);
		data.transform = ClassSerializer.Serialize("transform", transform, collector);
		data.gameObject = ClassSerializer.Serialize("gameObject", gameObject, collector);

		// Each spawned projectile script is serialized into data.projectiles.
		ClassSerializer.SerializeArray<ProjectileMoveScript>("projectiles", ref data.projectiles, projectiles, collector);

	}

	#endregion

	/// <summary>
	/// Returns true straight away when the fighter is down or movements are locked.
	/// </summary>
	bool isAxisRested( AbstractInputController inputController ) {

		if(currentState == PossibleStates.Down) return true;
		if (UFE.config.lockMovements) return true;

		foreach( InputReferences input in inputController.inputReferences ) {

			if(input.inputType == InputType.Button || input.inputType == InputType.TriggerAxis) continue;

		}

		return true;

	}

	/// <summary>
	/// Flips the hit-box layout and the Mecanim mirror together, so the collision shapes match the
	/// pose being drawn.
	/// </summary>
	public void ForceMirror(bool toggle) {

		myHitBoxesScript.InvertHitBoxes (toggle);
		myMoveSetScript.SetMecanimMirror (toggle);

	}

	/// <summary>
	/// Example: a yaw of 90 becomes -90, which turns the character to the other side. Callers pair
	/// each change of mirror with one call.
	/// </summary>
	public void InvertRotation() {
		standardYRotation = -(standardYRotation);
	}
	/// <summary>
	/// Each facing check runs only when mirror says it might be stale. Example: with mirror -1 and
	/// this fighter now to the right of the opponent, mirror becomes 1 and the yaw flips. Equal x
	/// leaves mirror as it is. forceMirror runs both checks. The Slerp factor is fixedDeltaTime ×
	/// speed and is clamped to 1, so a speed of 100 at a step of 0.02 snaps the turn at once.
	/// </summary>
	void testCharacterRotation(float rotationSpeed) { testCharacterRotation(rotationSpeed, false); }
	public void testCharacterRotation(float rotationSpeed, bool forceMirror) {

		if(opponent == null) return;

		if (mirror == -1 || forceMirror) {

			if (transform.position.x > (opponent.transform.position).x) {
				
				mirror = 1;
				InvertRotation ();
				
				if(UFE.config.characterRotationOptions.autoMirror) ForceMirror(true);
				
			}
		}

		if (mirror == 1 || forceMirror) {
			
			if (transform.position.x < (opponent.transform.position).x) {

				mirror = -1;
				// A fighter that has just turned to face right drops its pending auto-block.
				potentialBlock = false;
				InvertRotation ();

				if(UFE.config.characterRotationOptions.autoMirror) ForceMirror(false);
			}
		}

		character.transform.rotation = Quaternion.Slerp(character.transform.rotation, Quaternion.AngleAxis(standardYRotation, Vector3.up), Time.fixedDeltaTime * rotationSpeed);

	}

	/// <summary>
	/// Used at spawn. Unlike testCharacterRotation it sets mirror directly from the positions and
	/// snaps the yaw. Equal x leaves mirror unchanged.
	/// </summary>
	public void SetupInitialCharacterRotation() {


		if (transform.position.x > (opponent.transform.position).x) {
			
			mirror = 1;
			InvertRotation ();
			
		} else if (transform.position.x < (opponent.transform.position).x) {
			
			mirror = -1;

		}

		character.transform.rotation = Quaternion.AngleAxis(standardYRotation, Vector3.up);

	}

	/// <summary>
	/// Sets mirror to _mirror, flipping the yaw only when it actually changes, then snaps the child
	/// to that yaw.
	/// </summary>
	public void ForceNewRotation(int _mirror) {

		if (mirror != _mirror) {
			print ("inverting mirror");
			mirror = _mirror;
			InvertRotation ();

		}
		character.transform.rotation = Quaternion.AngleAxis(standardYRotation, Vector3.up);

	}

	/// <summary>
	/// Snaps the child to the stored yaw, except when the fighter is down, so a grounded knockdown
	/// keeps its own rotation.
	/// </summary>
	public void fixCharacterRotation() {


		if(currentState == PossibleStates.Down) return;
		
		if(character.transform.rotation != Quaternion.AngleAxis(standardYRotation, new Vector3(0f, 1f, 0f)))
			character.transform.rotation = Quaternion.AngleAxis(standardYRotation, new Vector3(0f, 1f, 0f));

	}

	/// <summary>
	/// Airborne, frozen or attacking fighters are snapped back to their stored yaw first. The later
	/// checks decide whether to turn toward the opponent at all, and each config option can veto
	/// that.
	/// </summary>
	void validateRotation() {

		if(!myPhysicsScript.isGrounded || myPhysicsScript.freeze || currentMove != null)
			fixCharacterRotation();

		if(myPhysicsScript.freeze)
			return;
		
		if(currentState == PossibleStates.Down)
			return;

		// A move that auto-corrects rotation still waits until its current frame reaches
		// frameWindowRotation.
		if(currentMove != null) {
			if(!currentMove.autoCorrectRotation || currentMove.frameWindowRotation > currentMove.currentFrame)
				return;
		}

		if(myPhysicsScript.IsJumping() && !UFE.config.characterRotationOptions.rotateWhileJumping)
			return;

		if(currentSubState == SubStates.Stunned && !UFE.config.characterRotationOptions.fixRotationWhenStunned)
			return;

		if(isBlocking && !UFE.config.characterRotationOptions.fixRotationWhenBlocking)
			return;

		if(UFE.config.characterRotationOptions.rotateOnMoveOnly && myMoveSetScript.IsAnimationPlaying("idle"))
			return;

		// Turns toward the opponent at the configured speed and updates mirror if the sides have
		// changed.
		testCharacterRotation(UFE.config.characterRotationOptions.rotationSpeed);
	}

	/// <summary>
	/// Casts the intro only when no move is active and introPlayed is false. The override path
	/// starts it at once, from frame 0.
	/// </summary>
	public void PlayIntro() {

		if(currentMove == null && !introPlayed) {
			CastMove(myMoveSetScript.intro, true, false, false);
			ufe.FireMove(myMoveSetScript.intro, myInfo);
		}
	}

	/// <summary>
	/// Step order: start buffered moves, read input, face the opponent, report fresh inputs, apply
	/// root motion, play idle when nothing else is happening, push the bodies apart, shake, advance
	/// the current move, count stun and apply forces. ReadMove runs after movement so that hit
	/// tests use this step's positions.
	/// </summary>
	public void DoFixedUpdate() {

		// Nothing runs until both player controllers report ready.
		if (!ufe.GetPlayer1Controller().isReady || !ufe.GetPlayer2Controller ().isReady)
			return;

		// The opponent's components are cached on the first step that runs.
		if(opControlsScript == null) SetupOpponent();

		resolveMove();
		translateInputs(inputController);
		if ( !lockMirror ) validateRotation ();

		// Only inputs whose heldDown is above 0 and at most 2/fps (about 0.033 at fps 60) are
		// passed to CastInput, so each input is reported only just after it starts.
		List<InputReferences> heldInputReferences = new List<InputReferences> ();
		for (int i = 0; i < inputController.inputReferences.Count; i++) {

			if (inputController.inputReferences[i].heldDown > 0 && inputController.inputReferences[i].heldDown <= 2f / UFE.config.fps) {
				heldInputReferences.Add(inputController.inputReferences[i]);
			}
		}

		ufe.CastInput (heldInputReferences.ToArray (), playerNum);


		// With root motion, the animation's delta is added to this root's x and y. Otherwise the
		// child is held at the root's origin so that animation drift cannot build up.
		if ((currentMove != null && currentMove.applyRootMotion) || applyRootMotion) {

			Vector3 v = transform.position;
			Vector2 deltaPosition = myMoveSetScript.GetDeltaPosition ();
			FrameLog.LogValue (name + ".deltaPosition", deltaPosition);
			v.y += deltaPosition.y;
			v.x += deltaPosition.x;
			this.transform.position = v;

		}else {

			character.transform.localPosition = new Vector3(0, 0, 0);

		}

		// Refreshes the grounded flag before the idle check below reads it.
		myPhysicsScript.IsGrounded();
			
		// When a grounded, free fighter is neither moving nor in any move, block or stun and is
		// not already idling, the idle move is forced and the state set to Stand/Resting.
		if(!myPhysicsScript.freeze && !isDead && currentSubState != SubStates.Stunned && myPhysicsScript.isGrounded && !myPhysicsScript.IsMoving() && currentMove == null && !myMoveSetScript.IsBasicMovePlaying(myMoveSetScript.basicMoves.idle) && !myMoveSetScript.IsAnimationPlaying("fallStraight") && !myPhysicsScript.isTakingOff && !myPhysicsScript.isLanding && !blockStunned && currentState != PossibleStates.Crouch && !isBlocking) {

			ufe.FireIdle(myInfo);

			myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.idle);
			currentState = PossibleStates.Stand;
			currentSubState = SubStates.Resting;

            if (UFE.config.blockOptions.blockType == BlockType.AutoBlock && myMoveSetScript.basicMoves.blockEnabled)
                potentialBlock = true;
		}

		// Idle variants are named idle_ plus a number; chosenClip rounds a random value drawn with
		// bounds 2 and 6. A variant plays only if the animation exists.
		if(myMoveSetScript.IsAnimationPlaying("idle") && !UFE.config.lockInputs && !UFE.config.lockMovements && !myPhysicsScript.freeze) {
			afkTimer += Time.fixedDeltaTime;
			if(afkTimer >= myMoveSetScript.basicMoves.idle.restingClipInterval) {
				afkTimer = 0;
				int chosenClip = Mathf.RoundToInt(ufe.Random.Range(2, 6));
				if(myMoveSetScript.AnimationExists("idle_" + chosenClip)) {
					myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.idle, "idle_" + chosenClip, false);
				}
			}
		}else {
			afkTimer = 0;
		}
		
		// Example: with maxDistance 10, a gap of 4 gives 0.4, and a gap of 15 clamps to 1.
		if(opponent == null) {
			
			normalizedDistance = 1;
			
		} else {
			
			normalizedDistance = Mathf.Clamp01(Vector3.Distance(opponent.transform.position, transform.position) / UFE.config.roundOptions.maxDistance);
			
		}

        // Body push only runs while neither fighter ignores collision mass.
        if (!ignoreCollisionMass && !opControlsScript.ignoreCollisionMass) {

            if (currentState == PossibleStates.Down && (opponent.transform.position.x < (ufe.GetStage().rightBoundary))) {
                if (mirror == -1)
                    transform.position = new Vector3(Mathf.Clamp(transform.position.x, transform.position.x, transform.position.x), transform.position.y, transform.position.z);
                else
                    transform.position = new Vector3(Mathf.Clamp(transform.position.x, transform.position.x, transform.position.x), transform.position.y, transform.position.z);
            }

            else {

                // Close range: if the hit boxes overlap, this fighter moves away from the opponent
                // by 0.1 × the overlap. An opponent pinned exactly on the right boundary who is
                // not down is also pushed left by 0.2 × the overlap.
                if (Vector3.Distance(transform.position, opponent.transform.position) < 1.0f && opponent != null) {
                    float distanceTemp = myHitBoxesScript.TestCollision(opHitBoxesScript.hitBoxes);
                    
                    if (distanceTemp > 0) {
                    
                    if (transform.position.x < (opponent.transform.position.x))
                        transform.Translate(new Vector3(-0.1f * distanceTemp, 0, 0));
                        else
                            transform.Translate(new Vector3(0.1f * distanceTemp, 0, 0));

                    if (opponent.transform.position.x == ufe.GetStage().rightBoundary && (opControlsScript.currentState != PossibleStates.Down)) {
                        opponent.transform.Translate(new Vector3(-0.2f * distanceTemp, 0, 0));
                    }
                }

                    // Second push based on distance: groundCollisionMass minus the gap. Example: a
                    // mass of 1.5 and a gap of 1.2 leave 0.3, so this fighter slides 0.06 away
                    // from the opponent.
                    distanceTemp = myInfo.physics.groundCollisionMass - Vector3.Distance(transform.position, opponent.transform.position);

                if (distanceTemp > 0) {

                    if (transform.position.x < (opponent.transform.position.x))
                        transform.Translate(new Vector3(-0.2f * distanceTemp, 0, 0));
                    else
                        transform.Translate(new Vector3(0.2f * distanceTemp, 0, 0));

                    if (opponent.transform.position.x == ufe.GetStage().rightBoundary && (opControlsScript.currentState != PossibleStates.Down)) {
                        opponent.transform.Translate(new Vector3(-0.2f * distanceTemp, 0, 0));
                    }


                }
            }

            }

        }
		
		// shakeDensity decays by fixedDeltaTime per step and drives the character shake while
		// hit-frozen. Once it goes below 0 it is clamped to 0 and both shake flags are cleared.
		if(shakeDensity > 0) {
			shakeDensity -= Time.fixedDeltaTime;
			if(myHitBoxesScript.isHit && myPhysicsScript.freeze && shakeCharacter) shake();
		} else if(shakeDensity < 0) {
			shakeDensity = 0;
			shakeCamera = false;
			shakeCharacter = false;
		}

		
		// Advances the current move by one step. It returns at once when no move is active.
		ReadMove(currentMove);
		
		// Stun counts down only while physics is not frozen and the fighter is alive, so hit pause
		// lengthens the stun.
		if(currentSubState == SubStates.Stunned || blockStunned) {
			if(stunTime > 0 && !myPhysicsScript.freeze && !isDead) {
				ApplyStun ();
			}
		}

		// Move-specific forces apply while a move plays; otherwise the plain physics step runs.
		if(currentMove != null) {
			myPhysicsScript.ApplyForces (currentMove);
		} else {
			myPhysicsScript.ApplyForces ();
		}
        FrameLog.LogValue(name + ".character.transform.position", character.transform.position);
        return;
    } // doFixedUpdate

	/// <summary>
	/// Wraps a single button in an array for the array overload.
	/// </summary>
	protected bool testMoveExecution(InControl.InputControlType InputControlType, bool inputUp = false) {

        return testMoveExecution(new InControl.InputControlType[] { InputControlType }, inputUp);


	}

	/// <summary>
	/// Buffers the matched move for executionBufferTime frames, converted to seconds. Example: 10
	/// frames at fps 60 gives 0.167 s. Returns whether a move matched.
	/// </summary>
	protected bool testMoveExecution(InControl.InputControlType[] buttonPresses, bool inputUp) {
		MoveInfo moveInfo = myMoveSetScript.GetMove(buttonPresses, 0, currentMove, false);
		if (moveInfo != null) {
            storedMove = moveInfo;
			storedMoveTime = (float)(UFE.config.executionBufferTime) / (float)(UFE.config.fps);
			return true;
		}
		return false;
	}

	

	/// <summary>
	/// Starts the buffered move when the current move allows it. Skipped while physics is frozen,
	/// so the buffer does not drain during hit pause or guts freezes.
	/// </summary>
	void resolveMove() {

		if(myPhysicsScript.freeze)
			return;

        FrameLog.Log ("UFEBaseControlScripts.resolveMove " + storedMoveTime);

        if (storedMoveTime > 0) {

			storedMoveTime -= Time.fixedDeltaTime;

		}

		// An expired buffer is dropped, except under NoBuffer, where storedMove waits
		// indefinitely.
		if(storedMoveTime <= 0 && storedMove != null) {
            FrameLog.Log("storedMoveTime <= 0 && storedMove != null");
            storedMoveTime = 0;
			if(UFE.config.executionBufferType != ExecutionBufferType.NoBuffer) storedMove = null;
		}

		// With nothing buffered, a playing move can queue its follow-up from the move set, unless
		// the opponent is dead.
		if(currentMove != null && storedMove == null && !opControlsScript.isDead) {
			storedMove = myMoveSetScript.GetNextMove(currentMove);
        }

		// Nothing starts while a non-cancelable move is playing.
		if(currentMove == null || currentMove.cancelable) {

			if(storedMove != null) {

				bool ignoreCancelable = false;
				bool ignoreGeneralConditions = false;

				if(currentMove != null) {
					// Under MoveLink, any frame link that is currently cancelable or
					// counter-cancelable allows the swap. If the buffered move is one of that
					// link's linkable moves, it will start at the link's nextMoveStartupFrame - 1.
					if(UFE.config.executionBufferType == ExecutionBufferType.MoveLink) {

						for(int i = 0; i < currentMove.frameLinks.Length; i++) {

							if(currentMove.frameLinks[i].cancelable)
								ignoreCancelable = true;
							else if(currentMove.frameLinks[i].counterCancelable)
								ignoreCancelable = true;

							if(currentMove.frameLinks[i].ignorePlayerConditions)
								ignoreGeneralConditions = true;

							if(ignoreCancelable) {

								for(int j = 0; j < currentMove.frameLinks[i].linkableMoves.Length; j++) {

									if(currentMove.frameLinks[i].linkableMoves[j] != null && storedMove.name == currentMove.frameLinks[i].linkableMoves[j].name) {

										storedMove.overrideStartupFrame = currentMove.frameLinks[i].nextMoveStartupFrame - 1;

									}

								}
							}
						}
					}
				}

				// && binds tighter than ||: AnyMove always swaps; otherwise the swap happens only
				// with no current move and a buffer still within two frames of full. Example: 10
				// frames at fps 60 gives a threshold of 8/60 ≈ 0.133 s. With a current move under
				// neither MoveLink nor AnyMove, ignoreCancelable stays false and nothing starts.
				if(UFE.config.executionBufferType == ExecutionBufferType.AnyMove ||  currentMove == null && storedMoveTime >= (float)(UFE.config.executionBufferTime - 2) / (float)(UFE.config.fps)) {
					ignoreCancelable = true;
				}

				if(ignoreCancelable) {
					
					// The buffered move's own stance conditions are checked unless the active
					// frame link waives them.
					if(ignoreGeneralConditions || myMoveSetScript.ValidateMoveStances(storedMove.selfConditions, (ControlsScript)this)) {

						// The old move is killed first so its rotation, mirror and blocking state
						// are undone, then the buffered move becomes current and the buffer is
						// cleared.
						KillCurrentMove();
						SetMove(storedMove);
						storedMove = null;
						storedMoveTime = 0;

					}

				}

			}
		}

	}

	/// <summary>
	/// Hook for subclasses to read the controller. It is called from DoFixedUpdate each step and
	/// again from ReleaseStun, so input held during stun applies on the step the stun ends.
	/// </summary>
	protected virtual void translateInputs(AbstractInputController inputController) { }

	/// <summary>
	/// Called each step while stunned or block-stunned. It slows the hit animation, counts stunTime
	/// down and picks a stand-up clip once a grounded knockdown nears its end. When stunTime
	/// reaches 0, it calls ReleaseStun.
	/// </summary>
	public void ApplyStun() {

		if(hitStunDeceleration > 0 && currentMove == null) {

			hitStunDeceleration -= Time.fixedDeltaTime;
			myMoveSetScript.SetAnimationNormalizedSpeed(currentHitAnimation, hitStunDeceleration);

		}

		// A DontRecover juggle that is still airborne keeps stunTime pinned at 1, so the stun
		// cannot end before landing.
		if(airRecoveryType == AirRecoveryType.DontRecover && !myPhysicsScript.isGrounded && currentSubState == SubStates.Stunned &&  currentState != PossibleStates.Down) {
			stunTime = 1f;
		} else {
			stunTime -= Time.fixedDeltaTime;
		}

		// Cleared on every call; the stand-up fields are only set below when a clip is due on this
		// step.
		standUpAnimation = null;
		standUpTime = UFE.config.knockDownOptions.air.standUpTime;
		knockdownOption = null;
		
		if( !isDead && currentMove == null && myPhysicsScript.isGrounded) {

			// While the fighter is down, the clip is chosen by which hit animation put them there,
			// or by standUpOverride. Each branch waits until the remaining stun drops to that
			// knockdown's standUpTime. The knock-back, ground-bounce and fallback branches use the
			// air knockdown's timing.
			if(currentState == PossibleStates.Down) {

				
				if(myMoveSetScript.basicMoves.standUpFromAirHit.clip1 != null && (
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitAir, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.fallingFromAirHit, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.fallingFromAirHit, 2) ||
					   standUpOverride == StandUpOptions.AirJuggleClip
					   )) {
					if(stunTime <= UFE.config.knockDownOptions.air.standUpTime) {
						standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromAirHit, 1);
						standUpTime = UFE.config.knockDownOptions.air.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.air;
					}
				}

				else if(myMoveSetScript.basicMoves.standUpFromKnockBack.clip1 != null && (
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitKnockBack, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitKnockBack, 2) ||
					   standUpOverride == StandUpOptions.KnockBackClip
					   )) {
					if(stunTime <= UFE.config.knockDownOptions.air.standUpTime) {
						standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromKnockBack, 1);
						standUpTime = UFE.config.knockDownOptions.air.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.air;
					}
				}

				else if(myMoveSetScript.basicMoves.standUpFromStandingHighHit.clip1 != null && (
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitHighKnockdown, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitHighKnockdown, 2) ||
					   standUpOverride == StandUpOptions.HighKnockdownClip
					   )) {
					if(stunTime <= UFE.config.knockDownOptions.high.standUpTime) {
						standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromStandingHighHit, 1);
						standUpTime = UFE.config.knockDownOptions.high.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.high;
					}
				}

				else if(myMoveSetScript.basicMoves.standUpFromStandingMidHit.clip1 != null && (
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitMidKnockdown, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitMidKnockdown, 2) ||
					   standUpOverride == StandUpOptions.LowKnockdownClip
					   )) {
					if(stunTime <= UFE.config.knockDownOptions.highLow.standUpTime) {
						standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromStandingMidHit, 1);
						standUpTime = UFE.config.knockDownOptions.highLow.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.highLow;
					}
				}

				else if(myMoveSetScript.basicMoves.standUpFromSweep.clip1 != null && (
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitSweep, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitSweep, 2) ||
					   standUpOverride == StandUpOptions.SweepClip
					   )) {
					if(stunTime <= UFE.config.knockDownOptions.sweep.standUpTime) {
						standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromSweep, 1);
						standUpTime = UFE.config.knockDownOptions.sweep.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.sweep;
					}
				}

				else if(myMoveSetScript.basicMoves.standUpFromAirWallBounce.clip1 != null && (
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.airWallBounce, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.airWallBounce, 2) ||
						standUpOverride == StandUpOptions.AirWallBounceClip
					   )) {
					if(stunTime <= UFE.config.knockDownOptions.wallbounce.standUpTime) {
						standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromAirWallBounce, 1);
						standUpTime = UFE.config.knockDownOptions.wallbounce.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.wallbounce;
					}
				}

				else if(myMoveSetScript.basicMoves.standUpFromGroundBounce.clip1 != null && (
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.fallingFromGroundBounce, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.groundBounce, 1) ||
					   currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.groundBounce, 2) ||
						standUpOverride == StandUpOptions.GroundBounceClip
					   )) {
					if(stunTime <= UFE.config.knockDownOptions.air.standUpTime) {
						standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromGroundBounce, 1);
						standUpTime = UFE.config.knockDownOptions.air.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.air;
					}
				}

				else {

					if(myMoveSetScript.basicMoves.standUp.clip1 == null)
						Debug.LogError("Stand Up animation not found! Make sure you have it set on Character -> Basic Moves -> Stand Up");

					if(stunTime <= UFE.config.knockDownOptions.air.standUpTime) {
						standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUp, 1);
						standUpTime = UFE.config.knockDownOptions.air.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.air;
					}
				}
				
			} else {
				
				// While not down, only crumple, spin-knockdown and standing wall-bounce reactions
				// get a stand-up clip. Each falls back to the generic standUp clip when its own
				// clip is missing.
				if(currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitCrumple, 1) ||
					standUpOverride == StandUpOptions.SweepClip
				   ) {
					if(stunTime <= UFE.config.knockDownOptions.crumple.standUpTime) {

						if(myMoveSetScript.basicMoves.standUpFromCrumple.clip1 != null) {
							standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromCrumple, 1);
						} else {

							if(myMoveSetScript.basicMoves.standUp.clip1 == null)
								Debug.LogError("Stand Up animation not found! Make sure you have it set on Character -> Basic Moves -> Stand Up");

							standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUp, 1);
						}

						standUpTime = UFE.config.knockDownOptions.crumple.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.crumple;

					}
				} else if(currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.getHitSpinKnockdown, 1) ||
					standUpOverride == StandUpOptions.SweepClip
				) {
					if(stunTime <= UFE.config.knockDownOptions.spin.standUpTime) {

						if(myMoveSetScript.basicMoves.standUpFromSpinKnockdown.clip1 != null) {
							standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromSpinKnockdown, 1);
						} else {
							
							if(myMoveSetScript.basicMoves.standUp.clip1 == null)
								Debug.LogError("Stand Up animation not found! Make sure you have it set on Character -> Basic Moves -> Stand Up");
							
							standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUp, 1);
						}
						
						standUpTime = UFE.config.knockDownOptions.spin.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.spin;
					}
				} else if(currentHitAnimation == myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standingWallBounceKnockdown, 1) ||
					standUpOverride == StandUpOptions.StandingWallBounceClip
				) {
					if(stunTime <= UFE.config.knockDownOptions.wallbounce.standUpTime) {
						
						if(myMoveSetScript.basicMoves.standUpFromStandingWallBounce.clip1 != null) {
							standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUpFromStandingWallBounce, 1);
						} else {
							
							if(myMoveSetScript.basicMoves.standUp.clip1 == null)
								Debug.LogError("Stand Up animation not found! Make sure you have it set on Character -> Basic Moves -> Stand Up");
							
							standUpAnimation = myMoveSetScript.GetAnimationString(myMoveSetScript.basicMoves.standUp, 1);
						}
						
						standUpTime = UFE.config.knockDownOptions.wallbounce.standUpTime;
						knockdownOption = UFE.config.knockDownOptions.wallbounce;
					}
				}
				
			}
		}
		
		// The clip is started once; later steps see it already playing and do not restart it.
		if(standUpAnimation != null && !myMoveSetScript.IsAnimationPlaying(standUpAnimation)) {

			myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.standUp, standUpAnimation);
			ufe.FireStandUp(myInfo);

			// autoSpeed stretches the clip to fit: a 1.2 s clip with a standUpTime of 0.6 plays at
			// speed 2.
			if(myMoveSetScript.basicMoves.standUp.autoSpeed)
				myMoveSetScript.SetAnimationSpeed(standUpAnimation, myMoveSetScript.GetAnimationLenght(standUpAnimation) / standUpTime);

			if(knockdownOption != null) {
				if(knockdownOption.hideHitBoxes) {
					myHitBoxesScript.HideHitBoxes(true);
				}
			}
		}


		// Ending the stun here also resets the combo counters and facing-related state in
		// ReleaseStun.
		if(stunTime <= 0) {

			ReleaseStun();

		}

	}

	/// <summary>
	/// With overrideCurrentMove, the current move is killed and a clone starts at frame 0 right
	/// away. Otherwise a clone is placed in storedMove for resolveMove. The clone keeps the asset's
	/// name, because name comparisons and PlayAnimation use it, and Unity's Instantiate would
	/// append a suffix. castWarning only logs; the move is still cast.
	/// </summary>
	public void CastMove(MoveInfo move) { CastMove(move, false, false, false); }
	public void CastMove(MoveInfo move, bool overrideCurrentMove) { CastMove(move, overrideCurrentMove, false, false); }
	public void CastMove(MoveInfo move, bool overrideCurrentMove, bool forceGrounded) { CastMove(move, overrideCurrentMove, forceGrounded, false); }
	public void CastMove(MoveInfo move, bool overrideCurrentMove, bool forceGrounded, bool castWarning) {

		if (move == null) return;

		if(castWarning && !myMoveSetScript.HasMove(move.moveName))
		{
			Debug.LogError("Move '" + move.name + "' could not be found under this character's move set.");
		}

		if(overrideCurrentMove) {
			KillCurrentMove();
			MoveInfo newMove = (MoveInfo)Instantiate (move);
			newMove.name = move.name;
			SetMove(newMove);
			if (currentMove != null) {
				currentMove.currentFrame = 0;
				currentMove.currentTick = 0;
			}
		} else {
            storedMove = (MoveInfo)Instantiate(move);
        }
		if(forceGrounded) {
			myPhysicsScript.ForceGrounded();
		}

	}

	/// <summary>
	/// Makes move the current move after checking its cost and consuming pickups. When the underdog
	/// bar is too low, or a heal move is blocked by deactivateHeal, it returns and currentMove
	/// keeps its old value. Passing null clears currentMove, which is how KillCurrentMove ends a
	/// move.
	/// </summary>
	public void SetMove(MoveInfo move) {

		if(move != null) {

			if (!HasEnoughUPoint (move.uPointUsage)) {

				ufe.FireUMoveFail (myInfo, move.uPointUsage);

                if (ufe.deactivateHeal && move.isHeal)
                {
                    ufe.FireNoHealingFX ();
                    print("HEALING COM INTERVENTION ON TRIGGAR FX AQUI");
                }


                    return;

			}

            // A limb move consumes the pending thrown limb. It records the limb's projectile name
            // and its owner, runs the limb's actions and releases the pickup.
            if (move.useLimb && currentMemberObjectThrown != null)
            {
                limbInUse = currentMemberObjectThrown.projectileName;
                limbInUseOriginalPlayer = currentMemberObjectThrown.playerNum;
                currentMemberObjectThrown.ExecuteMemberActions(move.isHeal, myHitBoxesScript.controlsScript, move);                
                currentMemberObjectThrown = null;

            }

            // An object-throw move consumes the pending usable object in the same way and keeps it
            // in objectInUse for ReadMove.
            if(move.isObjectThrow && currentUsableObjectThrown != null)
            {
                print("Setting object in use...");
                objectInUse = currentUsableObjectThrown;
                currentUsableObjectThrown.UseObject(myInfo, move);
                currentUsableObjectThrown = null;

            }

            if (ufe.deactivateHeal && move.isHeal) {

                ufe.FireNoHealingFX ();
                
                return;
                        
            }


            // Events and the button-sequence reset happen only for moves that really start.
            ufe.FireMove (move, myInfo);

			myMoveSetScript.ClearLastButtonSequence ();
			
		}

		currentMove = move;
	
	}

	/// <summary>
	/// Example: with 2 underdog points, a 3-point move fails and a 2-point move passes.
	/// </summary>
	public bool HasEnoughUPoint(float uPointNeeded) {

		if(myInfo.currentUPoint < uPointNeeded)
			return false;

		return true;

	}

	/// <summary>
	/// Advances move by one step. The first call, with currentTick at 0, starts the animation and
	/// runs the start-up side effects. Every call then moves the frame counter forward and fires
	/// each timed element whose frame has come, most of them once via a casted flag. Finally it
	/// tests hits against the opponent and kills the move after totalFrames.
	/// </summary>
	public void ReadMove(MoveInfo move) {
		
		if(move == null)
			return;

		if (move.isHeal && ufe.deactivateHeal) {
        
            ufe.FireNoHealingFX();

        }
    
        // Parry and block windows last only one step, so they are cleared here every step.
        potentialParry = 0;
		potentialBlock = false;

		// A tick of 0 means the move has not started yet; it is set to overrideStartupFrame below.
		if(move.currentTick == 0) {

			// Moves without their own blend shape get the character's shape for their category;
			// categories not listed get none.
			if(move.blendShape == string.Empty) {
				switch(move.moveClassification.moveCategory) {
				case MoveCategory.Normal:
					characterVisual.ActivateBlendShape(myInfo.blendShapeNormal);
					break;
				case MoveCategory.Special:
					characterVisual.ActivateBlendShape(myInfo.blendShapeSpecial);
					break;
				case MoveCategory.Guts:
					characterVisual.ActivateBlendShape(myInfo.blendShapeGuts);
					break;
				case MoveCategory.Dodge:
					characterVisual.ActivateBlendShape(myInfo.blendShapeDodge);
					break;
				case MoveCategory.Heal:
					characterVisual.ActivateBlendShape(myInfo.blendShapeHeal);
					break;
				case MoveCategory.ThrowLimb:
				case MoveCategory.ThrowObject:
					characterVisual.ActivateBlendShape(myInfo.blendShapeThrow);
					break;
				case MoveCategory.FillGuts:
					characterVisual.ActivateBlendShape(myInfo.blendShapeFillGuts);
					break;
				case MoveCategory.DashForward:
					characterVisual.ActivateBlendShape(myInfo.blendShapeDashForward);
					break;
				case MoveCategory.DashBack:
					characterVisual.ActivateBlendShape(myInfo.blendShapeDashBack);
					break;
				}
			}
            
			ufe.FireAudioMove(move, myInfo);
			// While another fighter's guts move runs, a move without executeWhileInGutsMove
			// returns before its tick advances, so its start-up is retried on each step.
			if(ufe.isInGutsMove && !move.executeWhileInGutsMove)
				return;

            // With a held limb, a heal move picks a random missing limb to restore, and any other
            // limb move throws the limb by renaming its first projectile and switching that
            // projectile to the Member pool.
            if (limbInUse != null)
            {
                if (move.useLimb)
                {
                    if (move.isHeal)
                    {
                        currentMemberToHeal = ChooseRandomMemberHeal();
                        ufe.FireVisualHealStart(myInfo, currentMemberToHeal, false, move.stanceChanges[0].castingFrame);
                    }
                    else
                    {
                        move.projectiles[0].projectileName = limbInUse;
                        move.projectiles[0].poolType = ProjectilePoolType.Member;
                    }
                }            
            }

            // A usable object (with no limb held) becomes the first projectile. Its collision
            // particle, if any, replaces the hit and block particles, and the first attached
            // effect is renamed to AFX_ plus the object's projectile name.
            if (limbInUse == null && objectInUse != null)
            {
                if (move.isObjectThrow)
                {
                    print("Prepping usable object projectile");
                    move.projectiles[0].projectileName = objectInUse.projectileName;

                    if (objectInUse.projectileCollisionName != null && objectInUse.projectileCollisionName != string.Empty)
                    {
                        move.projectiles[0].particleNameOnHit = objectInUse.projectileCollisionName;
                        move.projectiles[0].particleTimeOnHit = objectInUse.projectileCollisionDuration;

                        move.projectiles[0].particleNameOnBlock = objectInUse.projectileCollisionName;
                        move.projectiles[0].particleTimeOnBlock = objectInUse.projectileCollisionDuration;
                    }

                    move.projectiles[0].poolType = ProjectilePoolType.UsableObject;

                    if (move.attachedEffects.Length > 0)
                    {
                        move.attachedEffects[0].attachedEffectID = "AFX_" + objectInUse.projectileName;
                    }
                }
            }

            if (myPhysicsScript.isGrounded) {
				myPhysicsScript.isTakingOff = false;
				myPhysicsScript.isLanding = false;
			}

			// Set the total air jump
			if(currentState == PossibleStates.StraightJump || currentState == PossibleStates.ForwardJump || currentState == PossibleStates.BackJump) {
				// Counts air moves used during a jump.
				myMoveSetScript.totalAirMoves++;
			}

			float normalizedTime;

			// A move linked in with overrideStartupFrame starts its animation part-way through, at
			// the matching normalized time.
			normalizedTime = myMoveSetScript.GetAnimationNormalizedTime(move.overrideStartupFrame, move);


			if(move.overrideBlendingIn) {

				myMoveSetScript.PlayAnimation(move.name, move.blendingIn, normalizedTime);
				
			} else {

				myMoveSetScript.PlayAnimation(move.name, myInfo.blendingTime, normalizedTime);
			}
			
			// These flips read currentMove, which here is the same object as move. KillCurrentMove
			// applies the matching flips again when the move ends, so the facing returns to what
			// it was.
			if(currentMove.invertRotationLeft) {
				if(mirror == -1)
					InvertRotation();
			}
			if(currentMove.forceMirrorLeft) {
				if(mirror == -1) ForceMirror(true);
			}

			if(currentMove.invertRotationRight) {
				if(mirror == 1)
					InvertRotation();
			}
			if(currentMove.forceMirrorRight) {
				if(mirror == 1) ForceMirror(!UFE.config.characterRotationOptions.autoMirror);
			}
			
			// Both counters jump to overrideStartupFrame, so a linked move skips its early frames.
			move.currentTick = move.overrideStartupFrame;
			move.currentFrame = move.overrideStartupFrame;
			move.animationSpeedTemp = move.animationSpeed;
			myMoveSetScript.SetAnimationSpeed(move.name, move.animationSpeed);

			if(move.overrideBlendingOut) {
				myMoveSetScript.overrideNextBlendingValue = move.blendingOut;
			}

			// Gauge is granted on miss first, then the move's cost is taken. RemoveGauge floors
			// the gauge at 0.
			AddGauge (move.gaugeGainOnMiss);
			RemoveGauge (move.gaugeUsage);

			if(move.uPointUsage > 0)
				RemoveUPoint (move.uPointUsage, move.upointAction);

		}

		// Frame-timed elements fire when the 0-based counter equals castingFrame - 1.
		for(int i = 0; i < move.cameraShakeOptions.Length; i++) {
			if(move.currentFrame == move.cameraShakeOptions[i].castingFrame - 1) {
				ufe.FireMoveCameraShake(move.cameraShakeOptions[i]);
			}
		}

		//attached effects to character
		if(move.attachedEffects.Length > 0) {

			for(int i = 0; i < move.attachedEffects.Length; i++){

				if(move.currentFrame == move.attachedEffects[i].activationFrame - 1) {

					ufe.FireActivateAttachedEffect(myInfo, move.attachedEffects[i].attachedEffectID);

				}
				if(move.currentFrame == (move.attachedEffects[i].deactivationFrame - 1)) {

					ufe.FireDeactivateAttachedEffect(myInfo, move.attachedEffects[i].attachedEffectID);

				}

			}

		}

		//characterVisual
		if(move.currentFrame == move.blendShapeActivationFrame - 1)
			characterVisual.ActivateBlendShape(move.blendShape);


		// While the move set reports its animation paused, ticks advance at the current animation
		// speed; otherwise at fps × fixedDeltaTime. At fps 60 with a 1/60 s step, that is +1 tick
		// per step.
		if(myMoveSetScript.animationPaused) {

			move.currentTick += Time.fixedDeltaTime * UFE.config.fps * myMoveSetScript.GetAnimationSpeed();
		} else {

			move.currentTick += Time.fixedDeltaTime * UFE.config.fps;
		}

		// The frame counter rises by at most one per step, and only once ticks pass it.
		if(move.currentTick > move.currentFrame) {
			move.currentFrame++;
		}

		// Example: with 5 start-up and 3 active frames, frames up to 5 are start-up, 6–8 are
		// active and 9 onward are recovery.
		if(move.currentFrame <= move.startUpFrames) {
			move.currentFrameData = CurrentFrameData.StartupFrames;
		}else if(move.currentFrame > move.startUpFrames && move.currentFrame <= move.startUpFrames + move.activeFrames) {
			move.currentFrameData = CurrentFrameData.ActiveFrames;
		}else {
			move.currentFrameData = CurrentFrameData.RecoveryFrames;
		}

		
		if(!move.fixedSpeed) {

			// Every key frame already reached sets the speed in array order, so the last one
			// reached wins. Key frames are ignored while frozen.
			for (int i = 0; i < move.animSpeedKeyFrame.Length; i++) {
				
				AnimSpeedKeyFrame animSpeedKeyFrame = move.animSpeedKeyFrame[i];
				if (move.currentFrame >= animSpeedKeyFrame.castingFrame & !myPhysicsScript.freeze) {
					myMoveSetScript.SetAnimationSpeed(move.name, animSpeedKeyFrame.speed * move.animationSpeed);
				}
				
			}
			
		}

		// Each projectile spawns once, when its casting frame is reached and it has a name, and it
		// inherits the move's gauge rewards.
		for (int i = 0; i < move.projectiles.Length; i++) {

			Projectile projectile = move.projectiles[i];
			if (!projectile.casted && projectile.projectileName != null && projectile.projectileName != string.Empty && move.currentFrame >= projectile.castingFrame) {

				projectile.casted = true;
				projectile.gaugeGainOnHit = move.gaugeGainOnHit;
				projectile.gaugeGainOnBlock = move.gaugeGainOnBlock;
				projectile.opGaugeGainOnHit = move.opGaugeGainOnHit;
				projectile.opGaugeGainOnBlock = move.opGaugeGainOnBlock;
				projectile.opGaugeGainOnParry = move.opGaugeGainOnParry;

				Vector3 loc;
                loc = new Vector3();

				loc = myHitBoxesScript.GetPosition (projectile.bodyPart);

                // fixedZAxis spawns the projectile on the z = 0 plane.
                if (projectile.fixedZAxis) {

					loc.z = 0;

				}

				// The projectile name must match a PrefabsEnum member; Enum.Parse throws for any
				// other name.
				PrefabsEnum value = (PrefabsEnum)System.Enum.Parse (typeof(PrefabsEnum), projectile.projectileName);

				GameObject go = null;

				// Pool owner by type: Move projectiles use this player's pool, limbs use the limb
				// owner's pool, and usable objects use pool key 3.
				if(projectile.poolType == ProjectilePoolType.Move) {

					projectile.originalPlayer = myInfo.playerNum;

					go = Singleton<PoolController>.instance.InstantiateParticle (
						value, 
						playerNum,
						loc, 
						Quaternion.Euler (projectile.visualRotation.x, projectile.visualRotation.y, projectile.visualRotation.z)
					);

                    ufe.FireSpecialCast(myInfo);


                } else if (projectile.poolType == ProjectilePoolType.Member) {

					projectile.originalPlayer = limbInUseOriginalPlayer;

					go = Singleton<PoolController>.instance.InstantiateParticle (
						value, 
						limbInUseOriginalPlayer,
						loc, 
						Quaternion.Euler (projectile.visualRotation.x, projectile.visualRotation.y, projectile.visualRotation.z)
					);
				} else if (projectile.poolType == ProjectilePoolType.UsableObject) {

					go = Singleton<PoolController>.instance.InstantiateParticle (
						value, 
						3,
						loc, 
						Quaternion.Euler (projectile.visualRotation.x, projectile.visualRotation.y, projectile.visualRotation.z)
					);
				} else if (projectile.poolType == ProjectilePoolType.False) {
					print("Warning! Projectile Pool Type not set for name " + projectile.projectileName);
				} 

				// A runtime ProjectileMoveScript carries the projectile data, both fighters'
				// scripts and the facing. It is parented under the game engine and tracked in
				// projectiles.
				ProjectileMoveScript pms = go.AddComponent<ProjectileMoveScript>();
				pms.InitializeUFE(ufe);
				pms.data = projectile;

				// Only ProximityAny triggers need the owner's own hit boxes.
				if (pms.data.triggerType == ProjectileTriggerType.ProximityAny) {
					pms.myHitBoxesScript = myHitBoxesScript;
				}

				pms.opHitBoxesScript = opHitBoxesScript;
				pms.opControlsScript = opControlsScript;
				pms.currentMove = currentMove;
				pms.myControlsScript = (ControlsScript)this;
				pms.mirror = mirror;

				pms.transform.parent = ufe.gameEngine.transform;

				projectiles.Add(pms);

			}

		}

		// Each particle effect spawns once from the pool and is recycled after its duration. stick
		// passes the body-part transform to follow.
		for(int i = 0; i < move.particleEffects.Length; i++) {
			MoveParticleEffect psParticleEffect = move.particleEffects[i];
			if(!psParticleEffect.casted && psParticleEffect.particleEffect.particleName != string.Empty && move.currentFrame >= psParticleEffect.castingFrame) {

				psParticleEffect.casted = true;
				Vector3 loc = myHitBoxesScript.GetPosition(psParticleEffect.particleEffect.bodyPart);
				// The x offset is multiplied by -mirror, so an offset toward the front stays in
				// front on either side.
				loc.x += psParticleEffect.particleEffect.offSet.x * -mirror;
				loc.y += psParticleEffect.particleEffect.offSet.y;
				loc.z += psParticleEffect.particleEffect.offSet.z;

				PrefabsEnum value = (PrefabsEnum)System.Enum.Parse (typeof(PrefabsEnum), psParticleEffect.particleEffect.particleName);

				Transform go = Singleton<PoolController>.instance.InstantiateThenRecycle (value,
					playerNum,
					loc, 
					myHitBoxesScript.GetTransform(psParticleEffect.particleEffect.bodyPart), 
					psParticleEffect.particleEffect.duration,
					psParticleEffect.particleEffect.stick
				);
				
				// Rotatable effects get one of two fixed rotations, chosen by mirror.
				if(psParticleEffect.particleEffect.rotatable) {
					if(mirror == -1) {
							go.rotation = new Quaternion(0f, 180f, 0f, 0f);
					}else {
							go.rotation = new Quaternion(0f, 0f, 0f, 0f);
					}
				}
			}
		}

		// Each applied force fires once: previous velocity is reset as configured, then the force
		// is added facing the opponent.
		for(int i = 0; i < move.appliedForces.Length; i++) {
			AppliedForce appliedForce = move.appliedForces[i];
			if(!appliedForce.casted && move.currentFrame >= appliedForce.castingFrame) {
				
				myPhysicsScript.ResetForces(appliedForce.resetPreviousHorizontal, appliedForce.resetPreviousVertical);

				myPhysicsScript.AddForce(appliedForce.force, -mirror);
				
				appliedForce.casted = true;
			}
		}

		// A visibility change is marked casted only when a hit box with that body part exists;
		// otherwise it is checked again each step.
		for(int i = 0; i < move.bodyPartVisibilityChanges.Length; i++) {
			BodyPartVisibilityChange bodyPartVisibilityChange = move.bodyPartVisibilityChanges[i];
			if(!bodyPartVisibilityChange.casted && move.currentFrame >= bodyPartVisibilityChange.castingFrame) {
				for(int j = 0; j < myHitBoxesScript.hitBoxes.Length; j++) {
					HitBox hitBox = myHitBoxesScript.hitBoxes[j];
					if(bodyPartVisibilityChange.bodyPart == hitBox.bodyPart) {
						hitBox.position.gameObject.SetActive(bodyPartVisibilityChange.visible);
						bodyPartVisibilityChange.casted = true;
					}
				}
			}
		}

		for(int i = 0; i < move.slowMoEffects.Length; i++) {
			
			SlowMoEffect slowMoEffect = move.slowMoEffects[i];
			if(!slowMoEffect.casted && move.currentFrame >= slowMoEffect.castingFrame) {

                // Effects with a percentage below 1 are skipped without being marked casted.
                if (slowMoEffect.percentage < 1)
                    continue;

				ufe.SetSlowMotion(slowMoEffect.percentage, slowMoEffect.duration);
				print("slow motion move activated");
				slowMoEffect.casted = true;
			}
		}


		for(int i = 0; i < move.stanceChanges.Length; i++) {

			StanceChange sc = move.stanceChanges[i];
			if(!sc.casted && move.currentFrame >= sc.castingFrame) {

                // For a limb heal, the heal is applied at the stance-change frame, before the
                // stance changes.
                if(limbInUse != null) if(move.useLimb && move.isHeal) {

                        HealMe(move.healAmount);
                        ufe.FireTimelineHealing(myInfo, currentMemberToHeal);
                        ufe.FireHeal(myInfo.playerNum, currentMemberToHeal, false);
                        

                }

				myMoveSetScript.ChangeMoveStances(sc.newStance);

				sc.casted = true;

				ufe.FireHealStance(myInfo, sc.newStance);

			}

		}

		// On the first frame of a guts move, the global freeze starts and both fighters' dismember
		// and block choices are reset. freezeConfirmed makes this happen once per move.
		if(move.gutsMoveOption.useGutsMoveOption) {
			if(move.currentFrame <= 1 && !move.gutsMoveOption.freezeConfirmed) {

				StartGutsFreeze(move);
				ufe.isInGutsMove = true;


                ufe.FireGutsMove(move, myInfo);

				memberToDismemberSet = false;
				opControlsScript.memberToDismember = Members.None;
				opControlsScript.memberToBlockSet = false;
				opControlsScript.memberToBlock = Members.None;
				opControlsScript.readyActionAI = false;

			}

			// A guts move that has passed its active frames without hitting fires a bad cheer on
			// each step. On its last recovery frame a miss is reported and the block confirmation
			// cleared, but only when the move has no projectiles.
			if(move.currentFrame > move.startUpFrames + move.activeFrames && !move.gutsMoveOption.hittedGutsMove) {

				ufe.FireCheer(CheerType.Bad, playerNum);

				if(move.currentFrame == move.startUpFrames + move.activeFrames + move.recoveryFrames - 1) {
                    if (move.projectiles.Length == 0)
                    {
                        ufe.FireGutsMiss(move, myInfo);
                        gutsBlockConfirmed = false;
                        opControlsScript.memberToBlock = Members.None;
                    }
                    

                }
			}
		}

		// Hit boxes are hidden while the frame is in [begin, ends), and body collision follows
		// ignoreBodyColliders. From ends onward they are shown again and collision is restored.
		if(move.invincibleBodyParts.Length > 0) {
			for(int i = 0; i < move.invincibleBodyParts.Length; i++) {
				InvincibleBodyParts invincibleBodyParts = move.invincibleBodyParts[i];
				if(move.currentFrame >= invincibleBodyParts.activeFramesBegin &&
				   move.currentFrame <  invincibleBodyParts.activeFramesEnds
				   ) {
					if(invincibleBodyParts.completelyInvincible) {
						myHitBoxesScript.HideHitBoxes(true);
					} else {
						myHitBoxesScript.HideHitBoxes(invincibleBodyParts.hitBoxes, true);
					}
					ignoreCollisionMass = invincibleBodyParts.ignoreBodyColliders;
				}

				if(move.currentFrame >= invincibleBodyParts.activeFramesEnds) {
					if(invincibleBodyParts.completelyInvincible) {
						myHitBoxesScript.HideHitBoxes(false);
					} else {
						myHitBoxesScript.HideHitBoxes(invincibleBodyParts.hitBoxes, false);
					}
					ignoreCollisionMass = false;
				}
			}
		}

		// The blockable area only triggers a block while the opponent is holding a direction (dirX
		// non-zero) or this fighter is AI. When the window ends or the opponent lets go, HoldBack
		// and AutoBlock drop the guard.
		if(move.blockableArea.bodyPart != BodyParts.None) {

			if(move.currentFrame >= move.blockableArea.activeFramesBegin && move.currentFrame < move.blockableArea.activeFramesEnds && ((opControlsScript.dirX != 0) || isIA)	) {
				myHitBoxesScript.blockableArea = move.blockableArea;
				myHitBoxesScript.blockableArea.position = myHitBoxesScript.GetPosition(myHitBoxesScript.blockableArea.bodyPart);
				
				// The opponent is asked to block only if not already blocking or stunned and the
				// area overlaps its hit boxes.
				if(!opControlsScript.isBlocking && !opControlsScript.blockStunned && opControlsScript.currentSubState != SubStates.Stunned && opHitBoxesScript.TestCollision(myHitBoxesScript.blockableArea, move.gutsMove).Length > 0) {
					opControlsScript.CheckBlocking(true);
				}
			} else if(move.currentFrame >= move.blockableArea.activeFramesEnds || (opControlsScript.dirX == 0 && !isIA)) {
				if(UFE.config.blockOptions.blockType == BlockType.HoldBack || UFE.config.blockOptions.blockType == BlockType.AutoBlock) {
					opControlsScript.CheckBlocking(false);
				}
			}

		}

		foreach(FrameLink frameLink in move.frameLinks) {
			
			// Link windows include both ends. A link becomes cancelable with no conditions, on a
			// confirmed strike for OnHitConfirm links, or on a confirmed block or parry when the
			// link accepts those. Once set, move.cancelable stays true here; only the link's own
			// flag is cleared outside its window.
			if(move.currentFrame >= frameLink.activeFramesBegins && move.currentFrame <= frameLink.activeFramesEnds) {
				if(frameLink.linkType == LinkType.NoConditions || ((frameLink.linkType == LinkType.OnHitConfirm && currentMove.hitConfirmOnStrike && frameLink.onStrike) || (currentMove.hitConfirmOnBlock && frameLink.onBlock) || (currentMove.hitConfirmOnParry && frameLink.onParry))) {
					frameLink.cancelable = true;
					move.cancelable = true;
				}
					
			} else {
				frameLink.cancelable = false;
			}
			
		}

		// Hits are active over [begin, ends], with both ends included. A hit that is disabled or
		// that the opponent's ValidateHit rejects is skipped.
		for(int i = 0; i < move.hits.Length; i++) {
			Hit hit = move.hits[i];
			HurtBox[] opHurtBox = null;
			if(move.currentFrame >= hit.activeFramesBegin &&
			   move.currentFrame <= hit.activeFramesEnds &&
			   hit.hurtBoxes.Length > 0) {  
				opHurtBox = hit.hurtBoxes;
				if(hit.disabled)
					continue;

				if(!opControlsScript.ValidateHit(hit))
					continue;

				// Hurt boxes are moved to this step's body-part positions before the collision
				// test.
				for(int j = 0; j < opHurtBox.Length; j++) {
					HurtBox _hurtBox = opHurtBox[j];
					_hurtBox.position = myHitBoxesScript.GetPosition(_hurtBox.bodyPart);
					_hurtBox.rendererBounds = myHitBoxesScript.GetBounds();
				}
				
				// An opponent with no move always counts as hittable by guts moves; otherwise its
				// move's receiveGUTSMoves decides.
				bool hasHitCounterMode;
				if(opControlsScript.currentMove == null) {
					hasHitCounterMode = true;
				} else {
					hasHitCounterMode = opControlsScript.currentMove.receiveGUTSMoves;
				}

				Vector3[] location = opHitBoxesScript.TestCollision(opHurtBox, hit.hitConfirmType, move.gutsMove, hasHitCounterMode);

				if(location.Length > 0) {

					if(move.gutsMoveOption.useGutsMoveOption) {

						move.gutsMoveOption.hittedGutsMove = true;

					}

					// The hit is blocked only if the opponent is guarding, not stunned and not
					// attacking, the stance suits the hit type, and the hit is not unblockable.
					// Otherwise it lands.
					if(opControlsScript.currentSubState != SubStates.Stunned && opControlsScript.currentMove == null && opControlsScript.isBlocking && opControlsScript.TestBlockStances(hit.hitType) && !hit.unblockable) {
						
						opControlsScript.GetHitBlocking(hit, move.totalFrames - move.currentFrame, location);
						AddGauge(move.gaugeGainOnBlock);
						opControlsScript.AddGauge(move.opGaugeGainOnBlock);
						move.hitConfirmOnBlock = true;
						
					} else {
						
						opControlsScript.GetHit(hit, move.totalFrames - move.currentFrame, location);
						AddGauge(move.gaugeGainOnHit);
						opControlsScript.AddGauge(move.opGaugeGainOnHit);

						// pullSelfIn moves the attacker so its own body part lines up with the
						// enemy's. A zero position means the part was not found.
						if(hit.pullSelfIn.enemyBodyPart != BodyParts.None && hit.pullSelfIn.characterBodyPart != BodyParts.None) {
							Vector3 toLook = opHitBoxesScript.GetPosition(hit.pullSelfIn.enemyBodyPart);
							if(toLook != Vector3.zero) {
								activePullIn = new PullIn();
								activePullIn.position = (transform.position + (toLook - myHitBoxesScript.GetPosition(hit.pullSelfIn.characterBodyPart)));
								activePullIn.speed = hit.pullSelfIn.speed;
								activePullIn.forceStand = hit.pullEnemyIn.forceStand;
								activePullIn.position.z = 0;

								if(hit.pullEnemyIn.forceStand) {
									activePullIn.position.y = 0;
									myPhysicsScript.ForceGrounded();
								}
							}
						}

						move.hitConfirmOnStrike = true;
					}

					// The attacker gets the hit's own recoil, applied facing the opponent.
					myPhysicsScript.ResetForces(hit.resetPreviousHorizontal, hit.resetPreviousVertical);
					myPhysicsScript.AddForce(hit.appliedForce, -mirror);

					// Within 2 units of either stage edge, a grounded attacker is pushed back by
					// pushForce.x plus the opponent's air time × friction, capped at 10. Example:
					// 3 + 0.5 × 4 = 5. The push uses +mirror, away from the opponent.
					if(opponent.transform.position.x >= ufe.GetStage().rightBoundary - 2 || opponent.transform.position.x <= ufe.GetStage().leftBoundary + 2) {
						if(myPhysicsScript.isGrounded && !UFE.config.comboOptions.neverCornerPush && hit.cornerPush) {
							myPhysicsScript.ResetForces(hit.resetPreviousHorizontalPush, false);
							float value = hit.pushForce.x + (opPhysicsScript.airTime * opInfo.physics.friction);
							if(value > 10f) 
								value = 10f;
							myPhysicsScript.AddForce(new Vector2(value, 0), mirror);
						}
					}


					// While the opponent is frozen by the hit, the attacker pauses too, and
					// unpause is scheduled after the strength's freezing time.
					if(opPhysicsScript.freeze) {
						HitPause(GetHitAnimationSpeed(hit.hitStrength) * 0.01f);
						ufe.DelaySynchronizedAction(HitUnpause, GetHitFreezingTime(hit.hitStrength));
					}
					// A single-contact hit is disabled after connecting; continuous hits can land
					// again on later steps.
					if(!hit.continuousHit) {
						hit.disabled = true;
					}

				}

			}

			// Set on every pass, so after the loop it holds the last hit's boxes, or null when
			// that hit is outside its window.
			myHitBoxesScript.activeHurtBoxes = opHurtBox;

		}

		// The move ends once the frame counter reaches totalFrames.
		if(move.currentFrame >= move.totalFrames) {

            KillCurrentMove();

		}



	}
		

	/// <summary>
	/// Marks the intro as done and ends it, so PlayIntro will not start it again.
	/// </summary>
	public void InterruptIntro() {

		FrameLog.LogFormat(LogType.Log, "InterruptIntro");
        introPlayed = true;
		KillCurrentMove();
    }
 
	/// <summary>
	/// Ends the current move and undoes its side effects: counters, hurt boxes, blockable area, the
	/// opponent's guard, head look and rotation or mirror flips. It then turns toward the opponent
	/// and, if stunned, carries the move's stand-up option over. Does nothing without a current
	/// move.
	/// </summary>
	public void KillCurrentMove() {

		if(this.currentMove == null)
			return;

        FrameLog.Log("KillCurrentMove");
		isSoundCasted = false;

		// Counters are zeroed on the clone so that a reused clone would start again from frame 0.
		currentMove.currentFrame = 0;
		currentMove.currentTick = 0;
		myHitBoxesScript.activeHurtBoxes = null;
		myHitBoxesScript.blockableArea = null;
		ignoreCollisionMass = false;

		if(UFE.config.blockOptions.blockType == BlockType.HoldBack || UFE.config.blockOptions.blockType == BlockType.AutoBlock) {
			opControlsScript.CheckBlocking(false);
		}

		if(currentMove.disableHeadLook)
			ToggleHeadLook(true);

		// Each flip matches the one ReadMove applied at the start of the move, under the same
		// mirror test, so the yaw and mirror return to their earlier values.
		if(currentMove.invertRotationLeft) {
			if(mirror == -1)
				InvertRotation();
		}
		if(currentMove.forceMirrorLeft) {
			if(mirror == -1) ForceMirror(false);
		}

		if(currentMove.invertRotationRight) {
			if(mirror == 1)
				InvertRotation();
		}

		if(currentMove.forceMirrorRight) {
			if(mirror == 1) ForceMirror(UFE.config.characterRotationOptions.autoMirror);
		}

		// A speed of 100 makes the Slerp factor clamp to 1, so the facing snaps at once.
		if ( !lockMirror ) 
            testCharacterRotation (100);

		// A move killed during stun passes its stand-up choice on; any choice other than None also
		// puts the fighter Down.
		if(stunTime > 0) {

			standUpOverride = currentMove.standUpOptions;
			if(standUpOverride != StandUpOptions.None) {
				currentState = PossibleStates.Down;
			}

		}

		limbInUse = null;
        limbInUseOriginalPlayer = 0;

        // Leaves no current move, and releases any thrown limb before that.
        SetMove(null);



	}

	#region Stun Functions

	/// <summary>
	/// Zeroes the combo state without touching stun and reports a combo of 0.
	/// </summary>
	void EndCombo() {

		comboHits = 0;
		comboDamage = 0;
		comboHitDamage = 0;
		comboBlocked = false;
		
		normalCombo = false;
		gutsCombo = false;
		comboNonFullGuts = false;
		fillGutsCombo = false;

		airJuggleHits = 0;
		consecutiveCrumple = 0;
		ufe.FireCombo(comboHits, opInfo, false);
	}
	
	/// <summary>
	/// Ends hit stun or block stun. It resets the combo counters, blocking, weight, wall bounce and
	/// stun-animation override, marks an airborne fighter as air-recovering, sets a grounded one to
	/// Stand and reads input again right away. Does nothing when not stunned.
	/// </summary>
	void ReleaseStun() {
		
		if(currentSubState != SubStates.Stunned && !blockStunned)
			return;

		// In ShowAfterComboExecution mode, a combo of more than one hit is announced as it ends,
		// unless the fighter was blocking.
		if(!isBlocking && comboHits > 1 && UFE.config.comboOptions.comboDisplayMode == ComboDisplayMode.ShowAfterComboExecution) ufe.FireAlert(UFE.config.selectedLanguage.combo, opInfo);


		currentHit = null;
		currentSubState = SubStates.Resting;
		blockStunned = false;
		stunTime = 0;
		comboHits = 0;
		comboDamage = 0;
		comboHitDamage = 0;
		comboBlocked = false;

		normalCombo = false;
		gutsCombo = false;
		comboNonFullGuts = false;
		fillGutsCombo = false;

		airJuggleHits = 0;
		consecutiveCrumple = 0;
		// blockStunned is already cleared at this point, so the guard drops unless CheckBlocking's
		// own early returns apply.
		CheckBlocking(false);

		ufe.FireCombo(comboHits, opInfo, false);
		standUpOverride = StandUpOptions.None;

		myPhysicsScript.ResetWeight();

		myPhysicsScript.isWallBouncing = false;
		myPhysicsScript.wallBounceTimes = 0;

		myPhysicsScript.overrideStunAnimation = null;

		if(!myPhysicsScript.isGrounded)
			isAirRecovering = true;

		if(!isDead)
			ToggleHeadLook(true);

		if(myPhysicsScript.isGrounded)
			currentState = PossibleStates.Stand;


		ControlsScript controlsScript = (ControlsScript)this;

		AbstractInputController inputControl = ufe.GetController(controlsScript.playerNum);

		controlsScript.translateInputs(inputControl);

	}

	void ReleaseCam() {
	}

	#endregion
	
	#region Block/Hit Functions
	/// <summary>
	/// Decides whether the current stance can block a hit type, with the checks running in this
	/// order. Grounded fighters block mid, mid-knockdown and launcher hits before any other check.
	/// Overheads fail while crouching. Sweep and low hits need a crouch, except in combat stances
	/// 4, 8, 12 and 16. Airborne blocks need allowAirBlock.
	/// </summary>
	public bool TestBlockStances(HitType hitType) {
		
		if(UFE.config.blockOptions.blockType == BlockType.Disabled)
			return false;

		if(hitType == HitType.Mid || hitType == HitType.MidKnockdown || hitType == HitType.Launcher) {
			if(myPhysicsScript.isGrounded)
				return true;
		}
		
		if(hitType == HitType.Overhead || hitType == HitType.HighKnockdown) {
			if(currentState == PossibleStates.Crouch) {
				return false;
			}
		}
		
		if(hitType == HitType.Sweep || hitType == HitType.Low) {
			if(myInfo.currentCombatStance == CombatStances.Stance4 || myInfo.currentCombatStance == CombatStances.Stance8 || myInfo.currentCombatStance == CombatStances.Stance12 || myInfo.currentCombatStance == CombatStances.Stance16) {
				return true;
			}
		}
		
		if(hitType == HitType.Sweep || hitType == HitType.Low) {
			if(currentState != PossibleStates.Crouch) {
				return false;
			}
		}

		if(!UFE.config.blockOptions.allowAirBlock && !myPhysicsScript.isGrounded) {
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Same order as TestBlockStances without the stance exception, and with the parry settings in
	/// place of the block settings.
	/// </summary>
	public bool TestParryStances(HitType hitType) {

		if(UFE.config.blockOptions.parryType == ParryType.Disabled)
			return false;

		if(hitType == HitType.Mid || hitType == HitType.MidKnockdown || hitType == HitType.Launcher) {
			if(myPhysicsScript.isGrounded)
				return true;
		}
		
		if(hitType == HitType.Overhead || hitType == HitType.HighKnockdown) {
			if(currentState == PossibleStates.Crouch) {
				return false;
			}
		}
		
		if(hitType == HitType.Sweep || hitType == HitType.Low) {
			if(currentState != PossibleStates.Crouch) {
				return false;
			}
		}

		if(!UFE.config.blockOptions.allowAirParry && !myPhysicsScript.isGrounded) {
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// flag true raises a guard pose for the current state, and only while potentialBlock and
	/// resetAnimationOnHit are set. A fighter in a move loses potentialBlock instead. flag false
	/// drops the guard unless block-stunned. Frozen or taking-off fighters are not changed, and
	/// deactivateBlock always clears the guard.
	/// </summary>
	public void CheckBlocking(bool flag) {

		if(myPhysicsScript.freeze)
			return;

		if(myPhysicsScript.isTakingOff)
			return;


		if (ufe.deactivateBlock)
        {

            isBlocking = false;
            return;
        
        }

		if(flag) {
			if(potentialBlock && UFE.config.hitOptions.resetAnimationOnHit) {
				if(currentMove != null) {
					potentialBlock = false;
					return;
				}

				if(currentState == PossibleStates.Crouch) {
				
					if(myMoveSetScript.basicMoves.blockingCrouchingPose.clip1 == null)
						Debug.LogError("Blocking Crouching Pose animation not found! Make sure you have it set on Character -> Basic Moves -> Blocking Crouching Pose");

					myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.blockingCrouchingPose, false);
					isBlocking = true;

				}else if(currentState == PossibleStates.Stand) {

					if(myMoveSetScript.basicMoves.blockingHighPose.clip1 == null)
						Debug.LogError("Blocking High Pose animation not found! Make sure you have it set on Character -> Basic Moves -> Blocking High Pose");

					myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.blockingHighPose, false);
					isBlocking = true;

				}else if(UFE.config.blockOptions.allowAirBlock && !myPhysicsScript.isGrounded) {

					if(myMoveSetScript.basicMoves.blockingAirPose.clip1 == null)
						Debug.LogError("Blocking Air Pose animation not found! Make sure you have it set on Character -> Basic Moves -> Blocking Air Pose");

					myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.blockingAirPose, false);
					isBlocking = true;

				}
			}
		} else {
			if(!blockStunned) {
				isBlocking = false;
			}
		}
	}

	/// <summary>
	/// Swaps every renderer under target to a VertexLit shader in the parry colour, and restores
	/// the captured shaders and colours afterward. Renderer.material creates a per-renderer
	/// material instance, so the shared materials stay as they were.
	/// </summary>
	void HighlightOn(GameObject target, bool flag) {
		
		Renderer[] charRenderer = target.GetComponentsInChildren<Renderer>();
		
		if(flag == true && lit == false) {
			
			lit = true;

			foreach(Renderer r in charRenderer) {
				r.material.shader = Shader.Find("VertexLit");
				r.material.color = UFE.config.blockOptions.parryColor;
			}
			
		}else {
			
			if(lit == true) {
				
				lit = false;
				for(int i = 0; i < charRenderer.Length; i++) {
					charRenderer[i].material.shader = normalShaders[i];
					charRenderer[i].material.color = normalColors[i];
				}
				
			}
		}
		
		
	}

	/// <summary>
	/// Restores the character child's renderers if they are highlighted.
	/// </summary>
	void HighlightOff() {
		
		HighlightOn(character, false);
		
	}

	/// <summary>
	/// Rejects a hit for a blocked combo, a full combo, or a state the hit does not allow:
	/// grounded, crouching, airborne, stunned or down. It then checks the hit's opponent conditions
	/// for basic move and stance.
	/// </summary>
	public bool ValidateHit(Hit hit) {

		if(comboBlocked)
			return false;

		if(comboHits >= UFE.config.comboOptions.maxCombo) {
			return false;
		}

		if(!hit.groundHit && myPhysicsScript.isGrounded) {
			return false;
		}
		if(!hit.crouchingHit && currentState == PossibleStates.Crouch) {
			return false;
		}
		if(!hit.airHit && !myPhysicsScript.isGrounded) {
			return false;
		}
		if(!hit.stunHit && currentSubState == SubStates.Stunned) {
			return false;
		}
		if(!hit.downHit && currentState == PossibleStates.Down) {
			return false;
		}
		if(!myMoveSetScript.ValidadeBasicMove(hit.opponentConditions, (ControlsScript)this)) {
			return false;
		}
		if(!myMoveSetScript.ValidateMoveStances(hit.opponentConditions, (ControlsScript)this)) {
			return false;
		}

        return true;
	}

	/// <summary>
	/// Applies a parry: block stun, a parry stun scaled by parryStunFrames, the parry particle,
	/// shake, the matching parry animation, hit pause and pushback.
	/// </summary>
	public void GetHitParry(Hit hit, int remainingFrames, Vector3[] location) {

        ufe.FireAlert(UFE.config.selectedLanguage.parry, myInfo);

        BasicMoveInfo basicMoveInfo = myMoveSetScript.basicMoves.parryHigh;
		blockStunned = true;
		currentSubState = SubStates.Blocking;
		myHitBoxesScript.isHit = true;

		if(!UFE.config.blockOptions.easyParry)
			potentialParry = 0;

		if(UFE.config.blockOptions.resetButtonSequence)
			myMoveSetScript.ClearLastButtonSequence();

		// In scaled mode parryStunFrames acts as a percentage. Example: an advantage of 2 plus 10
		// remaining frames gives 12, and 50% of that is 6 frames, which is 0.1 s at fps 60. Frames
		// are truncated and kept at least 1.
		if(UFE.config.blockOptions.parryStunType == ParryStunType.Fixed) {
			stunTime = (float)UFE.config.blockOptions.parryStunFrames / (float)UFE.config.fps;
		}else {
			int stunFrames = 0;
			if(hit.hitStunType == HitStunType.FramesAdvantage) {
				stunFrames = hit.frameAdvantageOnBlock + (remainingFrames);
				stunFrames = (int)(stunFrames * (UFE.config.blockOptions.parryStunFrames / 100f));
				if(stunFrames < 1)
					stunFrames = 1;
				stunTime = (float)stunFrames / (float)UFE.config.fps;
			}else if(hit.hitStunType == HitStunType.Frames) {
				stunFrames = (int)hit.hitStunOnBlock;
				stunFrames = (int)(stunFrames * (UFE.config.blockOptions.parryStunFrames / 100f));
				if(stunFrames < 1)
					stunFrames = 1;
				stunTime = (float)stunFrames / (float)UFE.config.fps;
			}else {
				stunTime = hit.hitStunOnBlock * (UFE.config.blockOptions.parryStunFrames / 100f);
			}
		}

		ufe.FireParry(myHitBoxesScript.GetStrokeHitBox(), opControlsScript.currentMove, myInfo);

		GameObject hitParticle = UFE.config.blockOptions.parryHitEffects.hitParticle;
		float killTime = UFE.config.blockOptions.parryHitEffects.killTime;
		string hitSoundEventID = UFE.config.blockOptions.parryHitEffects.hitSoundEventID;

		// The spawn point indexes location, so the array must have enough entries for the point
		// used.
		if(location.Length > 0 && hitParticle != null) {
			HitEffectSpawnPoint spawnPoint = UFE.config.blockOptions.parryHitEffects.spawnPoint;
			if(hit.overrideEffectSpawnPoint) spawnPoint = hit.spawnPoint;


			GameObject go = (GameObject)GameObject.Instantiate (hitParticle);
			go.transform.position = GetParticleSpawnPoint(spawnPoint, location);

			go.transform.localScale = new Vector3(-mirror, 1, 1);
			go.transform.parent = ufe.gameEngine.transform;
			GameObject.Destroy(go, killTime);
		}

		shakeCamera = UFE.config.blockOptions.parryHitEffects.shakeCameraOnHit;
		shakeCharacter = UFE.config.blockOptions.parryHitEffects.shakeCharacterOnHit;
		shakeDensity = UFE.config.blockOptions.parryHitEffects.shakeDensity;

		if(currentState == PossibleStates.Crouch) {

			currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.parryCrouching, hit);
			basicMoveInfo = myMoveSetScript.basicMoves.parryCrouching;
			if(!myMoveSetScript.AnimationExists(currentHitAnimation))
				Debug.LogError("Parry Crouching animation not found! Make sure you have it set on Character -> Basic Moves -> Parry Animations -> Crouching");

		}else if(currentState == PossibleStates.Stand) {

			HitBox hb = myHitBoxesScript.GetStrokeHitBox();
			if(hb.type == HitBoxType.low && myMoveSetScript.basicMoves.parryLow.clip1 != null) {
				currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.parryLow, hit);
				basicMoveInfo = myMoveSetScript.basicMoves.parryLow;
			}else {
				currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.parryHigh, hit);
				basicMoveInfo = myMoveSetScript.basicMoves.parryHigh;
				if(!myMoveSetScript.AnimationExists(currentHitAnimation))
					Debug.LogError("Parry High animation not found! Make sure you have it set on Character -> Basic Moves -> Parry Animations -> Standing");
			}

		}else if(!myPhysicsScript.isGrounded) {

			currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.parryAir, hit);
			basicMoveInfo = myMoveSetScript.basicMoves.parryAir;
			if(!myMoveSetScript.AnimationExists(currentHitAnimation))
				Debug.LogError("Parry Air animation not found! Make sure you have it set on Character -> Basic Moves -> Parry Animations -> Air");

		}

		myMoveSetScript.PlayBasicMove(basicMoveInfo, currentHitAnimation);

		if(basicMoveInfo.autoSpeed)
			myMoveSetScript.SetAnimationSpeed(currentHitAnimation, myMoveSetScript.GetAnimationLenght(currentHitAnimation) / stunTime);

		// hitStrength's animationSpeed is a percentage, hence × 0.01, and playback resumes after
		// the freezing time.
		HitPause(GetHitAnimationSpeed(hit.hitStrength) * 0.01f);

		ufe.DelaySynchronizedAction(HitUnpause, GetHitFreezingTime(hit.hitStrength));
		
		// The hit box reset is delayed by the hit stop × a spacing factor: 1.1 small, 1.3 medium,
		// 1.7 high, 1 otherwise.
		float spaceBetweenHits = 1f;
		if(hit.spaceBetweenHits == Sizes.Small) {
			spaceBetweenHits = 1.1f;
		}else if(hit.spaceBetweenHits == Sizes.Medium) {
			spaceBetweenHits = 1.3f;
		}else if(hit.spaceBetweenHits == Sizes.High) {
			spaceBetweenHits = 1.7f;
		}
		if(UFE.config.blockOptions.parryHitEffects.autoHitStop) {
			ufe.DelaySynchronizedAction(myHitBoxesScript.ResetHit, GetHitFreezingTime(hit.hitStrength) * spaceBetweenHits);
		}else {
			ufe.DelaySynchronizedAction(myHitBoxesScript.ResetHit, UFE.config.blockOptions.parryHitEffects.hitStop * spaceBetweenHits);
		}

		myPhysicsScript.ResetForces (hit.resetPreviousHorizontalPush, hit.resetPreviousVerticalPush);
		if(!UFE.config.blockOptions.ignoreAppliedForceParry)
			myPhysicsScript.AddForce (new Vector3(hit.pushForce.x, 0, 0), -opControlsScript.mirror);
	}

	/// <summary>
	/// Applies block damage and block stun, plays a block particle and animation, then pauses and
	/// pushes the blocker back. When the block damage would use up all remaining life, the hit is
	/// taken in full through GetHit.
	/// </summary>
	public void GetHitBlocking(Hit hit, int remainingFrames, Vector3[] location) {

        if (hit.damageOnBlock >= myInfo.currentLifePoints)
        {
            GetHit(hit, remainingFrames, location);
            return;
        }

		DamageMe(hit.damageOnBlock);
		
		blockStunned = true;
		currentSubState = SubStates.Blocking;

		myHitBoxesScript.isHit = true;

		int stunFrames = 0;
		BasicMoveInfo basicMoveInfo = myMoveSetScript.basicMoves.blockingHighHit;
		// The stun is the attacker's frame advantage plus the frames left in its move. Example: 2
		// + 10 = 12 frames, 0.2 s at fps 60. Frames are kept at least 1; the seconds mode uses
		// hitStunOnBlock directly.
		if(hit.hitStunType == HitStunType.FramesAdvantage) {
			stunFrames = hit.frameAdvantageOnBlock + (remainingFrames);
			if(stunFrames < 1)
				stunFrames = 1;
			stunTime = (float)stunFrames / (float)UFE.config.fps;

		}else if(hit.hitStunType == HitStunType.Frames) {
			stunFrames = (int)hit.hitStunOnBlock;
			if(stunFrames < 1)
				stunFrames = 1;
			stunTime = (float)stunFrames / (float)UFE.config.fps;
		}else {
			stunTime = hit.hitStunOnBlock;
		}

		ufe.FireBlock(myHitBoxesScript.GetStrokeHitBox(), opControlsScript.currentMove, myInfo);

		string particleName = string.Empty;

		// The particle name follows hit strength, and strengths not listed use BlockMedium. The
		// name is parsed as a PrefabsEnum and spawned from pool key 0.
		if(hit.hitStrength == HitStrengh.Weak) {
			particleName = "BlockLight";
		} else if(hit.hitStrength == HitStrengh.Medium) {
			particleName = "BlockMedium";
		} else if(hit.hitStrength == HitStrengh.Heavy) {
			particleName = "BlockHeavy";

		} else {

			particleName = "BlockMedium";
		
		}

		float killTime = UFE.config.blockOptions.blockHitEffects.killTime;
		string hitSoundEventID = UFE.config.blockOptions.blockHitEffects.hitSoundEventID;

		if (location.Length > 0 && particleName != string.Empty) {
			HitEffectSpawnPoint spawnPoint = UFE.config.blockOptions.blockHitEffects.spawnPoint;
			if(hit.overrideEffectSpawnPoint) spawnPoint = hit.spawnPoint;

			Vector3 spawnLocation = GetParticleSpawnPoint(spawnPoint, location);

			print("PARTICLES ON BLOCK " + particleName);

            PrefabsEnum value = (PrefabsEnum)System.Enum.Parse (typeof(PrefabsEnum), (particleName));

			Singleton<PoolController>.instance.InstantiateThenRecycle(
				value,
				0,
				spawnLocation, 
				new Vector3(-mirror,1,1),
				killTime
			);
		}

		shakeCamera = UFE.config.blockOptions.blockHitEffects.shakeCameraOnHit;
		shakeCharacter = UFE.config.blockOptions.blockHitEffects.shakeCharacterOnHit;
		shakeDensity = UFE.config.blockOptions.blockHitEffects.shakeDensity;


		// The reaction comes from state: crouch, standing low or high by the struck hit box, or
		// air. A fighter in none of these keeps the high-hit default.
		if(currentState == PossibleStates.Crouch) {

			currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.blockingCrouchingHit, hit);
			basicMoveInfo = myMoveSetScript.basicMoves.blockingCrouchingHit;
			if(!myMoveSetScript.AnimationExists(currentHitAnimation))
				Debug.LogError("Blocking Crouching Hit animation not found! Make sure you have it set on Character -> Basic Moves -> Blocking Animations");

		}else if(currentState == PossibleStates.Stand) {

			HitBox hb = myHitBoxesScript.GetStrokeHitBox();
			if(hb.type == HitBoxType.low && myMoveSetScript.basicMoves.blockingLowHit.clip1 != null) {
				currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.blockingLowHit, hit);
				basicMoveInfo = myMoveSetScript.basicMoves.blockingLowHit;
			}else {
				currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.blockingHighHit, hit);
				basicMoveInfo = myMoveSetScript.basicMoves.blockingHighHit;
				if(!myMoveSetScript.AnimationExists(currentHitAnimation))
					Debug.LogError("Blocking High Hit animation not found! Make sure you have it set on Character -> Basic Moves -> Blocking Animations");
			}

		}else if(!myPhysicsScript.isGrounded) {

			currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.blockingAirHit, hit);
			basicMoveInfo = myMoveSetScript.basicMoves.blockingAirHit;
			if(!myMoveSetScript.AnimationExists(currentHitAnimation))
				Debug.LogError("Blocking Air Hit animation not found! Make sure you have it set on Character -> Basic Moves -> Blocking Animations");

		}

		myMoveSetScript.PlayBasicMove(basicMoveInfo, currentHitAnimation);

        if (basicMoveInfo.autoSpeed) {
			
			myMoveSetScript.SetAnimationSpeed (currentHitAnimation, myMoveSetScript.GetAnimationLenght (currentHitAnimation) / stunTime);

		}

		// Example: a 0.5 s clip with a 0.25 s stun gives 2 + 0.125 = 2.125, which ApplyStun then
		// lowers step by step.
		if (UFE.config.hitOptions.useHitStunDeceleration) {

			hitStunDeceleration = myMoveSetScript.GetAnimationLenght (currentHitAnimation) / stunTime + stunTime / 2;

		}

        HitPause(GetHitAnimationSpeed(hit.hitStrength) * 0.01f);

        ufe.DelaySynchronizedAction(HitUnpause, GetHitFreezingTime(hit.hitStrength));
		
		float spaceBetweenHits = 1f;
		if(hit.spaceBetweenHits == Sizes.Small) {
			spaceBetweenHits = 1.1f;
		}else if(hit.spaceBetweenHits == Sizes.Medium) {
			spaceBetweenHits = 1.3f;
		}else if(hit.spaceBetweenHits == Sizes.High) {
			spaceBetweenHits = 1.7f;
		}
		if(UFE.config.blockOptions.blockHitEffects.autoHitStop) {
			ufe.DelaySynchronizedAction(myHitBoxesScript.ResetHit, GetHitFreezingTime(hit.hitStrength) * spaceBetweenHits);
		}else {
			ufe.DelaySynchronizedAction(myHitBoxesScript.ResetHit, UFE.config.blockOptions.blockHitEffects.hitStop * spaceBetweenHits);
		}
	
		myPhysicsScript.ResetForces (hit.resetPreviousHorizontalPush, hit.resetPreviousVerticalPush);
		if(!UFE.config.blockOptions.ignoreAppliedForceBlock)
			myPhysicsScript.AddForce (new Vector3(hit.pushForce.x, 0, 0), -opControlsScript.mirror);
	}

	/// <summary>
	/// Applies a landed hit. It resolves counter links, dismemberment and pull-in, chooses the
	/// reaction animation and effects, then handles armor or counter-hit interruption. Unless a
	/// guts block was confirmed, it applies scaled damage and computes stun, launch force and
	/// animation speed; with a confirmed guts block it plays the guts block move instead.
	/// </summary>
	public void GetHit(Hit hit, int remainingFrames, Vector3[] location) {
		bool airJuggle = false, inflictHitStun = false, overrideKnockdown = false;

		float predefinedPushForce = 0;
		float hitStunContinuousBonus = 1;
		float gutsContinuousBonus = 1;

		// Any earlier slowdown is cancelled; only the simple-stun path below sets a new value.
		hitStunDeceleration = 0;
		currentHit = hit;
		myHitBoxesScript.isHit = true;

		// Melee hits record the attacker's current move; projectile hits keep the thisMove they
		// carry.
		if(!hit.isProjectile) {
			hit.thisMove = opControlsScript.currentMove;
		}

		if (myInfo.headLook.disableOnHit)
			ToggleHeadLook (false);

		// In OneHitDismember mode this replaces hit.pushForce before the launch code reads it.
		SpecialModeOverrideCheck (hit);

		BasicMoveInfo basicMoveInfo;

		// If the defender's move has an active CounterMove link that matches this hit, by exact
		// move name or by strength, stroke hit box and type filters, the move becomes cancelable.
		if (currentMove != null && currentMove.frameLinks.Length > 0) {

			for(int i = 0; i < currentMove.frameLinks.Length; i++) {

				FrameLink frameLink = currentMove.frameLinks[i];

				if(currentMove.currentFrame >= frameLink.activeFramesBegins && currentMove.currentFrame <= frameLink.activeFramesEnds && frameLink.linkType == LinkType.CounterMove) {

					bool flag = false;

					if(frameLink.counterMoveType == CounterMoveType.SpecificMove) {

						if(frameLink.counterMoveFilter != null && hit.thisMove != null && frameLink.counterMoveFilter.name == hit.thisMove.name) {

							flag = true;
						}

					} else {


						HitBox strokeHitBox = myHitBoxesScript.GetStrokeHitBox();

						if(frameLink.anyHitStrength || frameLink.hitStrength == hit.hitStrength) {

							if(frameLink.anyStrokeHitBox || frameLink.hitBoxType == strokeHitBox.type) {

								if(frameLink.anyHitType || frameLink.hitType == hit.hitType) {
									flag = true;
								}
							}
						}
					}

					if(flag) {

						frameLink.counterCancelable = true;
						currentMove.cancelable = true;

						// With disableHitImpact the hit is ignored: its box is reset now and again
						// after the rest of the move. Example: 30 total frames at frame 12 gives
						// 18/60 = 0.3 s. The method returns before any damage.
						if(frameLink.disableHitImpact) {

							float time = (float)(currentMove.totalFrames - currentMove.currentFrame + 0) / (float)UFE.config.fps;
							myHitBoxesScript.ResetHit();
							ufe.DelaySynchronizedAction(myHitBoxesScript.ResetHit, time);

							return;
						}
					}

				}

			}
		}
        
        //Dismember
        if(hit.dismember)
        {

            // Guts moves that cost no underdog points count toward the attacker's connected total.
            if(hit.thisMove.uPointUsage == 0)
                opControlsScript.gutsMovesConnected++;

            // A chosen target that is still attached is cut off, or guts-blocked when the defender
            // picked the same limb. Otherwise a random attached limb is chosen.
            if (memberToDismember != Members.None && myHitBoxesScript.controlsScript.HasLimb(memberToDismember) && hit.thisMove.uPointUsage == 0)
            {

                if (memberToBlock != Members.None && memberToDismember == memberToBlock)
                {
                    
                    GutsBlock(hit);

                }
                else
                {
                    DismemberSpecificMember(memberToDismember, DismemberType.GutsMove);
                    
                }

            }
            else
            {

                Members member = ChooseRandomMember();

                if(member != Members.None)
                {
                    // The block choice only counts against free moves. The dismember type follows
                    // the projectile's source, and melee hits count as guts moves.
                    if (memberToBlock != Members.None && member == memberToBlock && hit.thisMove.uPointUsage == 0)
                    {

                        GutsBlock(hit);

                    }
                    else
                    {
                        ufe.FireRandomDismember(myInfo, Members.None);

                        if (hit.isProjectile && hit.thisMove.gutsMove)
                        {

                            DismemberSpecificMember(member, DismemberType.GutsMove);

                        }
                        else if (hit.isProjectile && hit.thisMove.upointAction == Upoints.throwobject)
                        {

                            DismemberSpecificMember(member, DismemberType.ThrowObject);

                        }
                        else if (hit.isProjectile && hit.thisMove.upointAction == Upoints.throwlimb)
                        {

                            DismemberSpecificMember(member, DismemberType.ThrowLimb);

                        }
                        else
                        {

                            DismemberSpecificMember(member, DismemberType.GutsMove);

                        }
                    }
                }
                else
                {
                    // ChooseRandomMember returned None because no limbs remain.
                    DismemberRandomMember();
                    ufe.FireMemberChoiceFinish(opControlsScript.myInfo, true);
                }
            }


            // With doubleDismember on, a second random limb goes unless a guts block was
            // confirmed.
            if(ufe.doubleDismember && !gutsBlockConfirmed)
            {
                print("Dismembering double!");
                DismemberRandomMember();

            }

        }        
	
		//pull in attack wrapper
		activePullIn = null;
		// The defender is pulled so that its body part meets the attacker's. Example: a defender
		// at x 2 whose enemy part is at 2.5 and an attacker part at 1.8 moves toward 1.3.
		// forceStand also flattens y and grounds it.
		if(hit.pullEnemyIn.enemyBodyPart != BodyParts.None && hit.pullEnemyIn.characterBodyPart != BodyParts.None) {
			Vector3 toLook = myHitBoxesScript.GetPosition(hit.pullEnemyIn.enemyBodyPart);
			if(toLook != Vector3.zero) {
				activePullIn = new PullIn();
				activePullIn.position = (transform.position + (opHitBoxesScript.GetPosition(hit.pullEnemyIn.characterBodyPart) - toLook));
				activePullIn.speed = hit.pullEnemyIn.speed;
				activePullIn.forceStand = hit.pullEnemyIn.forceStand;
				activePullIn.position.z = 0;

				if(hit.pullEnemyIn.forceStand) {
					activePullIn.position.y = 0;
					myPhysicsScript.ForceGrounded();
				}
			}
		}

		if(hit.resetCrumples) {
			consecutiveCrumple = 0;
		}
		// The reaction is chosen in order of precedence: crumple, spin knockdown, launcher,
		// knock-back, then the knockdown types, crouch, and standing low or high. Launchers and
		// knock-backs set airJuggle; the knockdown types set overrideKnockdown.
		if(myPhysicsScript.isGrounded) {

			if(hit.hitStrength == HitStrengh.Crumple) {

				if(myMoveSetScript.basicMoves.getHitCrumple.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Crumple animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = myMoveSetScript.basicMoves.getHitCrumple.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitCrumple;
				consecutiveCrumple++;

			} else if(hit.hitStrength == HitStrengh.SpinKnockdown) {

				if(myMoveSetScript.basicMoves.getHitSpinKnockdown.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Crumple animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = myMoveSetScript.basicMoves.getHitSpinKnockdown.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitSpinKnockdown;

			} else if(hit.hitType == HitType.Launcher) {

				if(myMoveSetScript.basicMoves.getHitAir.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Air Juggle animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = myMoveSetScript.basicMoves.getHitAir.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitAir;
				airJuggle = true;

			} else if(hit.hitType == HitType.KnockBack) {

				if(myMoveSetScript.basicMoves.getHitKnockBack.clip1 == null) {
					if(myMoveSetScript.basicMoves.getHitAir.clip1 == null)
						Debug.LogError("(" + myInfo.characterName + ") Air Juggle & Knock Back animations not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");
					
					currentHitAnimation = myMoveSetScript.basicMoves.getHitAir.name;
					basicMoveInfo = myMoveSetScript.basicMoves.getHitAir;
				} else {
					currentHitAnimation = myMoveSetScript.basicMoves.getHitKnockBack.name;
					basicMoveInfo = myMoveSetScript.basicMoves.getHitKnockBack;
				}

				airJuggle = true;

			} else if(hit.hitType == HitType.HighKnockdown) {

				if(myMoveSetScript.basicMoves.getHitHighKnockdown.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Standing High Hit [Knockdown] animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = myMoveSetScript.basicMoves.getHitHighKnockdown.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitHighKnockdown;
				overrideKnockdown = true;

			} else if(hit.hitType == HitType.MidKnockdown) {

				if(myMoveSetScript.basicMoves.getHitMidKnockdown.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Standing Mid Hit [Knockdown] animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = myMoveSetScript.basicMoves.getHitMidKnockdown.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitMidKnockdown;
				overrideKnockdown = true;

			} else if(hit.hitType == HitType.Sweep) {

				if(myMoveSetScript.basicMoves.getHitSweep.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Sweep [Knockdown] animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = myMoveSetScript.basicMoves.getHitSweep.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitSweep;
				overrideKnockdown = true;

			} else if(currentState == PossibleStates.Crouch) {

				if(myMoveSetScript.basicMoves.getHitCrouching.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Crouching Hit animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.getHitCrouching, hit);
				basicMoveInfo = myMoveSetScript.basicMoves.getHitCrouching;
			
			} else {

				HitBox hb = myHitBoxesScript.GetStrokeHitBox();

				if(hb.type == HitBoxType.low && myMoveSetScript.basicMoves.getHitLow.clip1 != null) {

					if(myMoveSetScript.basicMoves.getHitHigh.clip1 == null)
						Debug.LogError("(" + myInfo.characterName + ") Standing Low Hit animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

					currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.getHitLow, hit);
					basicMoveInfo = myMoveSetScript.basicMoves.getHitLow;

				} else {

					if(myMoveSetScript.basicMoves.getHitHigh.clip1 == null)
						Debug.LogError("(" + myInfo.characterName + ") Standing High Hit animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

					currentHitAnimation = GetHitAnimation(myMoveSetScript.basicMoves.getHitHigh, hit);
					basicMoveInfo = myMoveSetScript.basicMoves.getHitHigh;

				}
			}

	

		} else {

			// Airborne hits always juggle. Crumple and spin knockdowns use the knock-back clip
			// when one exists, and sweeps keep their knockdown.
			if(hit.hitStrength == HitStrengh.Crumple && myMoveSetScript.basicMoves.getHitKnockBack.clip1 != null) {

				currentHitAnimation = myMoveSetScript.basicMoves.getHitKnockBack.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitKnockBack;

			} else if(hit.hitStrength == HitStrengh.SpinKnockdown && myMoveSetScript.basicMoves.getHitKnockBack.clip1 != null) {

				currentHitAnimation = myMoveSetScript.basicMoves.getHitKnockBack.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitKnockBack;

			} else if(hit.hitType == HitType.Sweep) {

				if(myMoveSetScript.basicMoves.getHitSweep.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Sweep [Knockdown] animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = myMoveSetScript.basicMoves.getHitSweep.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitSweep;
				overrideKnockdown = true;

			} else {

				if(myMoveSetScript.basicMoves.getHitAir.clip1 == null)
					Debug.LogError("(" + myInfo.characterName + ") Air Juggle animation not found! Make sure you have it set on Character -> Basic Moves -> Hit Reactions");

				currentHitAnimation = myMoveSetScript.basicMoves.getHitAir.name;
				basicMoveInfo = myMoveSetScript.basicMoves.getHitAir;

			}
			
			
			airJuggle = true;
		}



		// A hit's own slow-motion effects fire once each; those below 1 are skipped without being
		// marked.
		if(hit.overrideSlowMotion && hit.slowMoEffects.Length > 0) {
			for(int i = 0; i < hit.slowMoEffects.Length; i++) {
				SlowMoEffect slowMoEffect = hit.slowMoEffects[i];
				if(!slowMoEffect.casted) {

					if (slowMoEffect.percentage < 1)
						continue;

					ufe.SetSlowMotion(slowMoEffect.percentage, slowMoEffect.duration);
					print("slow motion move override activated");
					slowMoEffect.casted = true;
				}
			}
		}



		myPhysicsScript.overrideStunAnimation = null;
		
		// A valid override replaces the clip and is stored so physics uses it for the rest of the
		// stun.
		if(hit.overrideHitAnimation) {
			BasicMoveInfo bm = myMoveSetScript.GetBasicAnimationInfo(hit.newHitAnimation);
			if(bm != null) {
				basicMoveInfo = bm;
				currentHitAnimation = basicMoveInfo.name;

				myPhysicsScript.overrideStunAnimation = basicMoveInfo;

			} else {

				Debug.LogWarning("(" + myInfo.characterName + ") " + currentHitAnimation + " animation not found! Override not applied.");

			}

		}
		

		// The hit's own effects apply only with overrideHitEffects. Otherwise the config entry for
		// the strength is used, and strengths without an entry keep the hit's own.
		HitTypeOptions hitTypeOptions = hit.hitEffects;

		if(!hit.overrideHitEffects) {
			if(hit.hitStrength == HitStrengh.Weak) {
				hitTypeOptions = UFE.config.hitOptions.weakHit;
			}
			if(hit.hitStrength == HitStrengh.Medium) {
				hitTypeOptions = UFE.config.hitOptions.mediumHit;
			}
			if(hit.hitStrength == HitStrengh.Heavy) {
				hitTypeOptions = UFE.config.hitOptions.heavyHit;
			}
			if(hit.hitStrength == HitStrengh.Crumple) {
				hitTypeOptions = UFE.config.hitOptions.crumpleHit;
			}
			if(hit.hitStrength == HitStrengh.Custom1) {
				hitTypeOptions = UFE.config.hitOptions.customHit1;
			}
			if(hit.hitStrength == HitStrengh.Custom2) {
				hitTypeOptions = UFE.config.hitOptions.customHit2;
			}
			if(hit.hitStrength == HitStrengh.Custom3) {
				hitTypeOptions = UFE.config.hitOptions.customHit3;
			}
			if(hit.hitStrength == HitStrengh.SpinKnockdown) {
				hitTypeOptions = UFE.config.hitOptions.spinKnockdownHit;
			}

			if(hit.hitStrength == HitStrengh.Spin) {
				hitTypeOptions = UFE.config.hitOptions.spinHit;
			}
		}

		//armor things

		if(!hit.armorBreaker && currentMove != null && currentMove.armorOptions.hitAbsorption > 0 && (currentMove.currentFrame >= currentMove.armorOptions.activeFramesBegin && currentMove.currentFrame <= currentMove.armorOptions.activeFramesEnds)) {
			
			// Armor absorbs the hit within its window unless the hit breaks armor. It uses one
			// absorption charge, scales damage, and makes inflictHitStun skip the stun. Example: a
			// damageAbsorption of 30 leaves a multiplier of 0.7.
			inflictHitStun = true;
			currentMove.armorOptions.hitAbsorption--;
			hitStunContinuousBonus -= ((float)currentMove.armorOptions.damageAbsorption * 0.01f);
			
			if(currentMove.armorOptions.overrideHitEffects) {
				hitTypeOptions = currentMove.armorOptions.hitEffects;
			}
			
		} else {
			// Without armor, being hit interrupts any move that doesn't override hit animations,
			// and clears the buffer. A hit landing in a configured counter-hit phase also gives
			// this fighter gauge and lengthens the stun by hitStunIncrease percent.
			if(currentMove != null && !currentMove.hitAnimationOverride) {

				if((UFE.config.counterHitOptions.startUpFrames && currentMove.currentFrameData == CurrentFrameData.StartupFrames) ||
					(UFE.config.counterHitOptions.activeFrames && currentMove.currentFrameData == CurrentFrameData.ActiveFrames) ||
					(UFE.config.counterHitOptions.recoveryFrames && currentMove.currentFrameData == CurrentFrameData.RecoveryFrames)) {

					ufe.FireAlert(UFE.config.selectedLanguage.counterHit, opInfo);
					AddGauge(UFE.config.counterHitOptions.gutsBarIncrease);
					gutsContinuousBonus += UFE.config.counterHitOptions.hitStunIncrease * 0.01f;

				}
				storedMove = null;
				KillCurrentMove();
			}
		}

		// Extra hit effects spawn at the defender's body parts from the attacker's pool.
		for(int i = 0; i < hit.additionalHitEffects.Length; i++) {
			Vector3 spawnLocation = myHitBoxesScript.GetPosition(hit.additionalHitEffects[i].particleEffect.bodyPart);
			
			PrefabsEnum value = (PrefabsEnum)System.Enum.Parse (typeof(PrefabsEnum), (hit.additionalHitEffects[i].particleEffect.particleName));
			
			Singleton<PoolController>.instance.InstantiateThenRecycle(
				value,
                opControlsScript.playerNum,
				spawnLocation, 
				myHitBoxesScript.GetTransform(hit.additionalHitEffects[i].particleEffect.bodyPart),
				hit.additionalHitEffects[i].particleEffect.duration,
				hit.additionalHitEffects[i].particleEffect.stick
			);
		}

		//particle Spawn on hit
		if(location.Length > 0) {
			// The main hit particle needs a non-empty name and contact locations. It uses this
			// fighter's pool.
			HitEffectSpawnPoint spawnPoint = hitTypeOptions.spawnPoint;
			if(hit.overrideEffectSpawnPoint) spawnPoint = hit.spawnPoint;
			if(hitTypeOptions.hitParticleName != string.Empty) {
				Vector3 spawnLocation = GetParticleSpawnPoint(spawnPoint, location);
				
				PrefabsEnum value = (PrefabsEnum)System.Enum.Parse (typeof(PrefabsEnum), (hitTypeOptions.hitParticleName));
				
				Singleton<PoolController>.instance.InstantiateThenRecycle(
					value,
                    playerNum,
                    spawnLocation, 
					hitTypeOptions.killTime
				);
			}
		}

		shakeCamera = hitTypeOptions.shakeCameraOnHit;
		shakeCharacter = hitTypeOptions.shakeCharacterOnHit;
		shakeDensity = hitTypeOptions.shakeDensity;


		// The first hit of the round is announced once, by marking the attacker.
		if(!firstHit && !opControlsScript.firstHit) {

            opControlsScript.firstHit = true;
            ufe.FireAlert(UFE.config.selectedLanguage.firstHit, opInfo);

		}

		if (hit.isProjectile) {

            ufe.FireHit(myHitBoxesScript.GetStrokeHitBox(), hit.thisMove, opInfo);

		} else {

            ufe.FireHit(myHitBoxesScript.GetStrokeHitBox(), opControlsScript.currentMove, opInfo);
		}

        ufe.FireHit(hit, opControlsScript.currentMove, myInfo, opInfo);

        ufe.FireHitCamera(myInfo, hit);

        ufe.FireHitShake (hitTypeOptions);

        // In one-hit-dismember play, every hit that does not dismember removes a random limb.
        if (!hit.dismember && ufe.oneHitDismember)
            DismemberRandomMember();
        

        float spaceBetweenHits = 1f;
		if(hit.spaceBetweenHits == Sizes.Small) {
			spaceBetweenHits = 1.1f;
		}else if(hit.spaceBetweenHits == Sizes.Medium) {
			spaceBetweenHits = 1.3f;
		}else if(hit.spaceBetweenHits == Sizes.High) {
			spaceBetweenHits = 1.7f;
		}
		if(hitTypeOptions.autoHitStop) {
			ufe.DelaySynchronizedAction(myHitBoxesScript.ResetHit, hitTypeOptions.freezingTime * spaceBetweenHits);
		}else {
			ufe.DelaySynchronizedAction(myHitBoxesScript.ResetHit, hitTypeOptions.hitStop * spaceBetweenHits);
		}

		// With no guts block confirmed, the normal damage and stun path runs.
		if(!gutsBlockConfirmed) {
            

			if(hit.damageType == DamageType.Percentual) {
				
				// Percentual damage becomes a share of max life: 5 on 1000 life gives 50. The
				// result is stored back into hit.damageOnHit.
				hit.damageOnHit = myInfo.lifePoints * (hit.damageOnHit / 100);
			}
			
			// Damage drops by 10, 20 or 40 percent per earlier combo hit. Example: 100 damage,
			// Small, 3 earlier hits gives 70. minDamage only applies while deterioration is on,
			// and the armor factor is applied last.
			float newDamageValue = 0;
			if(!hit.damageScaling || UFE.config.comboOptions.damageDeterioration == Sizes.None) {
				newDamageValue = hit.damageOnHit;
			} else if(UFE.config.comboOptions.damageDeterioration == Sizes.Small) {
				newDamageValue = hit.damageOnHit - hit.damageOnHit * comboHits * 0.1f;
			} else if(UFE.config.comboOptions.damageDeterioration == Sizes.Medium) {
				newDamageValue = hit.damageOnHit - hit.damageOnHit * comboHits * 0.2f;
			} else if(UFE.config.comboOptions.damageDeterioration == Sizes.High) {
				newDamageValue = hit.damageOnHit - hit.damageOnHit * comboHits * 0.4f;
			}
			
			if(newDamageValue < UFE.config.comboOptions.minDamage && UFE.config.comboOptions.damageDeterioration != Sizes.None) {
				newDamageValue = UFE.config.comboOptions.minDamage;
			}
			
			newDamageValue = newDamageValue * hitStunContinuousBonus;
			comboHitDamage = newDamageValue;
			comboDamage += newDamageValue;
			// The count rises after scaling, so the first hit of a combo is not reduced.
			comboHits++;
			if(comboHits > 1 && UFE.config.comboOptions.comboDisplayMode == ComboDisplayMode.ShowInRealTime) {

				ufe.FireAlert(UFE.config.selectedLanguage.combo, opInfo);
				ufe.FireCombo(comboHits, opInfo, true);
			}

			// The attacker is cheered once, on exactly the fourth hit.
			if(comboHits == 4) {
				ufe.FireCheer(CheerType.Good, opControlsScript.playerNum);
			}

			if(hit.thisMove != null) {
				if(hit.thisMove.moveClassification.moveCategory == MoveCategory.Normal) {
					normalCombo = true;
				} else if(hit.thisMove.moveClassification.moveCategory == MoveCategory.Guts) {
					gutsCombo = true;
				} else if(hit.thisMove.moveClassification.moveCategory == MoveCategory.FillGuts && comboNonFullGuts == true && opControlsScript.myInfo.hasMaxGauge == false) {
					fillGutsCombo = true;
				}
			}

			// The first hit arms comboNonFullGuts, which a later FillGuts hit needs to set
			// fillGutsCombo.
			if(comboHits == 1)
				comboNonFullGuts = true;


            // Damage is applied before stun so that isDead is known below.
            ApplyDamage (hit, newDamageValue);

            if (currentMove == null || !currentMove.hitAnimationOverride) {
				// Armor skips the stun unless the hit killed; a move with hitAnimationOverride
				// skips it entirely.
				if (!inflictHitStun || isDead) {

					currentSubState = SubStates.Stunned;
					int stunFrames = 0;

					// Frame-based stun is kept at least 1 and at least minHitStun frames, then
					// converted to seconds.
					if (hit.hitStunType == HitStunType.FramesAdvantage) {

						stunFrames = hit.frameAdvantageOnHit + (remainingFrames);
						if (stunFrames < 1) stunFrames = 1;
						if (stunFrames < UFE.config.comboOptions.minHitStun)
							stunFrames = (int)UFE.config.comboOptions.minHitStun;
						stunTime = (float)stunFrames / (float)UFE.config.fps;

					} else if (hit.hitStunType == HitStunType.Frames) {

						stunFrames = (int)hit.hitStunOnHit;
						if (stunFrames < 1) stunFrames = 1;
						if (stunFrames < UFE.config.comboOptions.minHitStun)
							stunFrames = (int)UFE.config.comboOptions.minHitStun;
						stunTime = (float)stunFrames / (float)UFE.config.fps;

					} else {

						stunTime = hit.hitStunOnHit;

					}

					if ( !lockMirror ) {
						if (UFE.config.characterRotationOptions.fixRotationOnHit)
							testCharacterRotation (100);
					}

					// Unless the hit resets previous stun, each combo hit shortens the stun by
					// 0.01, 0.02 or 0.04 s. Example: Medium with 3 hits takes off 0.06 s.
					if (!hit.resetPreviousHitStun) {
						if (UFE.config.comboOptions.hitStunDeterioration == Sizes.Small) {
							stunTime -= comboHits * 0.01f;
						} else if (UFE.config.comboOptions.hitStunDeterioration == Sizes.Medium) {
							stunTime -= comboHits * 0.02f;
						} else if (UFE.config.comboOptions.hitStunDeterioration == Sizes.High) {
							stunTime -= comboHits * 0.04f;
						}
					}


					stunTime *= gutsContinuousBonus;
					
					predefinedPushForce = hit.pushForce.y;

					// Too many crumples in a row force a knockdown launch with a vertical force of
					// 1.
					if (consecutiveCrumple > UFE.config.comboOptions.maxConsecutiveCrumple) {
						overrideKnockdown = true;
						airJuggle = true;
						predefinedPushForce = 1;
					}

					if (hit.overrideAirRecoveryType) {
						airRecoveryType = hit.newAirRecoveryType;
					} else {
						airRecoveryType = UFE.config.comboOptions.airRecoveryType;
					}

					// Launches, or deaths without a knockdown, scale the lift by juggle count.
					// Example: Small with 5 juggles turns 10 into 10 − 2 = 8, floored at
					// minPushForce. ByComboCounter first sets the juggle count to comboHits − 1.
					if (predefinedPushForce > 0 || (isDead && !overrideKnockdown)) {
						
						if (UFE.config.comboOptions.airJuggleDeteriorationType == AirJuggleDeteriorationType.ByComboCounter) {
							airJuggleHits = comboHits - 1;
						}
						
						if (UFE.config.comboOptions.airJuggleDeterioration == Sizes.None) {
							predefinedPushForce = hit.pushForce.y;
						} else if (UFE.config.comboOptions.airJuggleDeterioration == Sizes.Small) {
							predefinedPushForce = hit.pushForce.y - hit.pushForce.y * airJuggleHits * 0.04f;
						} else if (UFE.config.comboOptions.airJuggleDeterioration == Sizes.Medium) {
							predefinedPushForce = hit.pushForce.y - hit.pushForce.y * airJuggleHits * 0.1f;
						} else if (UFE.config.comboOptions.airJuggleDeterioration == Sizes.High) {
							predefinedPushForce = hit.pushForce.y - hit.pushForce.y * airJuggleHits * 0.3f;
						}
						
						if (predefinedPushForce < UFE.config.comboOptions.minPushForce) {
							predefinedPushForce = UFE.config.comboOptions.minPushForce;
						}
						
						airJuggleHits++;

					}

					if (UFE.config.comboOptions.fixJuggleWeight) {
						
						myPhysicsScript.ApplyNewWeight(UFE.config.comboOptions.juggleWeight);

					}

					// The dead stay stunned for 9999 seconds, so the stun never ends during the
					// round.
					if (isDead) {
						stunTime = 9999;
					}

					// An instant air recovery leaves a CantMove juggle with a 0.001 s stun.
					if (airJuggle && airRecoveryType == AirRecoveryType.CantMove && hit.instantAirRecovery) {

						stunTime = 0.001f;

					}

					// Launch path: the defender is pushed away from the attacker with the scaled
					// lift, and knock-back plays when the horizontal push exceeds
					// knockBackMinForce.
					if ((airJuggle || airRecoveryType == AirRecoveryType.DontRecover) && predefinedPushForce > 0) {
							if (myMoveSetScript.basicMoves.getHitAir.clip1 == null)
								Debug.LogError("Get Hit Air animation not found! Make sure you have it set on Character -> Basic Moves -> Get Hit Air");

							myPhysicsScript.ResetForces(hit.resetPreviousHorizontalPush, hit.resetPreviousVerticalPush);
							myPhysicsScript.AddForce(new Vector2(hit.pushForce.x, predefinedPushForce), -opControlsScript.mirror);

							if (myMoveSetScript.basicMoves.getHitKnockBack.clip1 != null && hit.pushForce.x > UFE.config.comboOptions.knockBackMinForce) {
								currentHitAnimation = myMoveSetScript.basicMoves.getHitKnockBack.name;
								basicMoveInfo = myMoveSetScript.basicMoves.getHitKnockBack;
							} else {
								currentHitAnimation = myMoveSetScript.basicMoves.getHitAir.name;
								basicMoveInfo = myMoveSetScript.basicMoves.getHitAir;
							}

							if (hit.overrideHitAnimationBlend) {
								myMoveSetScript.PlayBasicMove(basicMoveInfo, currentHitAnimation, hit.newHitBlendingIn, UFE.config.hitOptions.resetAnimationOnHit);
							} else {
								myMoveSetScript.PlayBasicMove(basicMoveInfo, currentHitAnimation, UFE.config.hitOptions.resetAnimationOnHit);
							}

							// autoSpeed caps the stun at the possible air time, doubled without a
							// falling clip, or always for DontRecover, and fits the clip to that
							// stun.
							if (basicMoveInfo.autoSpeed) {
								float possibleAirTime = myPhysicsScript.GetPossibleAirTime(predefinedPushForce);

								if (myMoveSetScript.basicMoves.fallingFromAirHit.clip1 == null)
									possibleAirTime *= 2;

								if (stunTime > possibleAirTime || airRecoveryType == AirRecoveryType.DontRecover) {
									stunTime = possibleAirTime;
								}

								myMoveSetScript.SetAnimationNormalizedSpeed(currentHitAnimation, myMoveSetScript.GetAnimationLenght(currentHitAnimation) / stunTime);
							}
					} else {
					float animationSpeed = 0;
					float adjustedLenght = 0;



					// Knockdowns last the clip length divided by its speed plus the stand-up and
					// knocked-out times. Example: 1.0 / 2 + 1 + 0.5 = 2 s.
					// AdjustKnockdownVariables also sets Down and applies the knockdown push.
					if (hit.hitType == HitType.HighKnockdown) {

						adjustedLenght = myMoveSetScript.GetAnimationLenght(currentHitAnimation) / myMoveSetScript.basicMoves.getHitHighKnockdown.animationSpeed;
						stunTime = adjustedLenght + AdjustKnockdownVariables(UFE.config.knockDownOptions.high);

					} else if(hit.hitType == HitType.MidKnockdown) {

						adjustedLenght = myMoveSetScript.GetAnimationLenght(currentHitAnimation) / myMoveSetScript.basicMoves.getHitMidKnockdown.animationSpeed;
						stunTime = adjustedLenght + AdjustKnockdownVariables(UFE.config.knockDownOptions.highLow);

					} else if(hit.hitType == HitType.Sweep) {

						adjustedLenght = myMoveSetScript.GetAnimationLenght(currentHitAnimation) / myMoveSetScript.basicMoves.getHitSweep.animationSpeed;
						stunTime = adjustedLenght + AdjustKnockdownVariables(UFE.config.knockDownOptions.sweep);

					} else if(hit.hitStrength == HitStrengh.Crumple) {

						stunTime = stunTime + UFE.config.knockDownOptions.crumple.standUpTime;

					} else if(hit.hitStrength == HitStrengh.SpinKnockdown) {

						stunTime = stunTime + UFE.config.knockDownOptions.spin.standUpTime;

					} else {

						// Plain hit: the speed is the clip length over the stun, so the reaction
						// fits the stun, and the push is applied here.
						animationSpeed = myMoveSetScript.GetAnimationLenght(currentHitAnimation) / stunTime;

						myPhysicsScript.ResetForces(hit.resetPreviousHorizontalPush, hit.resetPreviousVerticalPush);
						myPhysicsScript.AddForce(new Vector2(hit.pushForce.x, predefinedPushForce), -opControlsScript.mirror);

						if (UFE.config.hitOptions.useHitStunDeceleration) {
						
							hitStunDeceleration = animationSpeed + stunTime / 2;

						}
						
					}

					if (hit.overrideHitAnimationBlend) {
						myMoveSetScript.PlayBasicMove(basicMoveInfo, currentHitAnimation, hit.newHitBlendingIn, UFE.config.hitOptions.resetAnimationOnHit);
					} else {
						myMoveSetScript.PlayBasicMove(basicMoveInfo, currentHitAnimation, UFE.config.hitOptions.resetAnimationOnHit);
					}

					if (basicMoveInfo.autoSpeed && animationSpeed > 0) {
						myMoveSetScript.SetAnimationSpeed (currentHitAnimation, animationSpeed);
					}

					}
					
				}
			}



				// The blend shape and hit pause apply on this path even without stun; unpause
				// follows the hit's freezing time.
				characterVisual.ActivateBlendShape(
					hit.hitStrength
				);

				HitPause(GetHitAnimationSpeed(hit.hitStrength) * 0.01f);
				ufe.DelaySynchronizedAction(HitUnpause, hitTypeOptions.freezingTime);


        }
        else
        {

            // A confirmed guts block plays the guts block move instead of taking damage, then
            // clears the flag.
            SetMove(myMoveSetScript.gutsBlock);
            gutsBlockConfirmed = false;

        }
	}

    /// <summary>
    /// Sets isDead from DamageMe. OneHitDismember mode and non-dismember hits in one-hit play deal
    /// a flat 240. Dismember hits with doubleDismember deal a second flat 240. Death cheers the
    /// attacker.
    /// </summary>
    void ApplyDamage (Hit hit, float damage)
    {

        if (Singleton<FlowControl>.instance.specialMode == SpecialModes.OneHitDismember)
        {

            isDead = DamageMe(240f, false);

        }
        else if (ufe.oneHitDismember)
        {
            if (hit.dismember)
            {

                isDead = DamageMe(damage, hit.doesntKill);

            }
            else
            {

                isDead = DamageMe(240f, true);

            }

        }
        else
        {

            isDead = DamageMe(damage, hit.doesntKill);

        }

        if(hit.dismember && ufe.doubleDismember)
        {

            isDead = DamageMe(240f, false);

        }

        if (isDead)
        {

            ufe.FireCheer(CheerType.Good, opControlsScript.playerNum);

        }

    }

    /// <summary>
    /// Checks death through VerifyDeath using the same mode rules as ApplyDamage, and cheers the
    /// attacker on death.
    /// </summary>
    void VerifyDeathOnHit (Hit hit)
    {

        if (Singleton<FlowControl>.instance.specialMode == SpecialModes.OneHitDismember)
        {

            VerifyDeath();

        }
        else if (ufe.oneHitDismember)
        {
            if (hit.dismember)
            {
                VerifyDeath();
            }

        }
        else
        {
            print("Current Life: " + myInfo.currentLifePoints);
            VerifyDeath();

        }
        
        if (isDead)
        {

            ufe.FireCheer(CheerType.Good, opControlsScript.playerNum);

        }

    }

    /// <summary>
    /// Only OneHitDismember changes the hit; the other modes leave it as it is.
    /// </summary>
    void SpecialModeOverrideCheck(Hit _hit)
    {

        switch (Singleton<FlowControl>.instance.specialMode)
        {
            case SpecialModes.None:
                
                break;

            case SpecialModes.OneHitDismember:

                OneHitDismemberOverride(_hit);
                break;

            case SpecialModes.FullChaos:
               
                break;
        }

    }

    #endregion

    /// <summary>
    /// Replaces the hit's push force with the mode's fixed knockback, in place, before GetHit reads
    /// it.
    /// </summary>
    void OneHitDismemberOverride(Hit _hit)
    {

        _hit.pushForce = ufe.UFE_Config.specialModeOptions.oneHitDismemberKnockback;

    }

	void PlayDefaultMissAudio(MoveInfo move) {
		
	}

	/// <summary>
	/// ArmorHitBox reads index 0, StrokeHitBox index 1 and anything else index 2, so locations must
	/// be long enough for the point used.
	/// </summary>
	Vector3 GetParticleSpawnPoint(HitEffectSpawnPoint spawnPoint, Vector3[] locations) {
		
		if(spawnPoint == HitEffectSpawnPoint.ArmorHitBox) {
			return locations[0];
		}else if(spawnPoint == HitEffectSpawnPoint.StrokeHitBox) {
			return locations[1];
		}else {
			return locations[2];
		}
		
	}
	
	
	/// <summary>
	/// Clears all velocity, pushes the defender away from the attacker with the knockdown's force
	/// and sets Down. Returns the stand-up plus knocked-out seconds to add to the stun.
	/// </summary>
	float AdjustKnockdownVariables(SubKnockdownOptions knockdownOptions) {
		myPhysicsScript.ResetForces(true, true);
		myPhysicsScript.AddForce(knockdownOptions.predefinedPushForce, -opControlsScript.mirror);
		currentState = PossibleStates.Down;
		
		return knockdownOptions.standUpTime + knockdownOptions.knockedOutTime;
	}
	
	/// <summary>
	/// Picks the clip variant for the hit strength: clip 2 for Medium through clip 7 for Spin. Weak
	/// hits, and any strength whose clip is missing, use the base name.
	/// </summary>
	string GetHitAnimation(BasicMoveInfo hitMove, Hit hit) {
		
		if(hit.hitStrength == HitStrengh.Weak) {
			return hitMove.name;
		}else if(hitMove.clip2 != null && hit.hitStrength == HitStrengh.Medium) {
			return myMoveSetScript.GetAnimationString(hitMove, 2);
		}else if(hitMove.clip3 != null && hit.hitStrength == HitStrengh.Heavy) {
			return myMoveSetScript.GetAnimationString(hitMove, 3);
		}else if(hitMove.clip4 != null && hit.hitStrength == HitStrengh.Custom1) {
			return myMoveSetScript.GetAnimationString(hitMove, 4);
		}else if(hitMove.clip5 != null && hit.hitStrength == HitStrengh.Custom2) {
			return myMoveSetScript.GetAnimationString(hitMove, 5);
		}else if(hitMove.clip6 != null && hit.hitStrength == HitStrengh.Custom3) {
			return myMoveSetScript.GetAnimationString(hitMove, 6);
		}else if(hitMove.clip7 != null && hit.hitStrength == HitStrengh.Spin) {
			return myMoveSetScript.GetAnimationString(hitMove, 7);
		}else {
			return hitMove.name;
		}
		
	}

	/// <summary>
	/// Has no effect without a head-look script or when head look is off in the character info.
	/// </summary>
	public void ToggleHeadLook(bool flag) {
		if(headLookScript != null && myInfo.headLook.enabled) headLookScript.enabled = flag;
	}

    #region Hit Freeze

    /// <summary>
    /// Freezes physics and holds the animation at animSpeed.
    /// </summary>
    void HitPause() { HitPause(0); }
    void HitPause(float animSpeed) {

        myPhysicsScript.freeze = true;
        PausePlayAnimation(true, animSpeed);
    }

    /// <summary>
    /// Skipped while a guts freeze holds ufe.freezePhysics, so a scheduled unpause cannot cut the
    /// freeze short.
    /// </summary>
    void HitUnpause() {

        if (!ufe.freezePhysics)
        {

            myPhysicsScript.freeze = false;
            PausePlayAnimation(false);

        }

    }

    void ResetTimeScale() {

        Time.timeScale = UFE.config.gameSpeed;

    }

    /// <summary>
    /// pause sets a held speed, with negatives clamped to 0; unpause restores the move set's saved
    /// speed.
    /// </summary>
    public void PausePlayAnimation(bool pause) { PausePlayAnimation(pause, 0); }
	public void PausePlayAnimation(bool pause, float animSpeed) {

		if (animSpeed < 0) {

			animSpeed = 0;

		}

		if(pause) {

			myMoveSetScript.SetAnimationSpeed(animSpeed);

		} else {

			myMoveSetScript.RestoreAnimationSpeed();

		}
	}
    #endregion

    //Guts Functions
    void DismemberSpecificMember(Members _member, DismemberType _type)
    {

        ufe.FireDismember(playerNum, _member, false);
        ufe.FireTimelineDismember(myInfo, opInfo, _member, _type);

        ResetDismemberValues();

        if (memberToBlockSet)
            ufe.FireGutsBlockFailed(myInfo);
        else
            ufe.FireMemberChoiceFinish(opControlsScript.myInfo, false);

    }

    /// <summary>
    /// Chooses an attached limb at random and cuts it off as a guts-move loss.
    /// </summary>
    void DismemberRandomMember()
    {

        print("Dismembering random!");

        Members member = ChooseRandomMember();


        DismemberSpecificMember(member, DismemberType.GutsMove);
        ResetDismemberValues();

    }

    void ResetDismemberValues()
    {

        memberToDismember = Members.None;
        memberToBlock = Members.None;

    }

    /// <summary>
    /// Returns None when no limbs remain. Otherwise it draws from the possible-limbs list, removing
    /// each draw that is not attached and drawing again, so each attached limb in the list has the
    /// same chance.
    /// </summary>
    Members ChooseRandomMember()
    {
        
        if(!myHitBoxesScript.controlsScript.HasLimbs())
        {
            return Members.None;
        }

        List<int> rndList = myHitBoxesScript.controlsScript.GetPossibleLimbsList();

        int rnd = ufe.Random.Range(0, rndList.Count);

        int limbIndex = rndList[rnd];

        Members member = (Members)limbIndex;

        bool hasLimb = myHitBoxesScript.controlsScript.HasLimb(member);

        while (!hasLimb)
        {
            rndList.RemoveAt(rnd);
            rnd = ufe.Random.Range(0, rndList.Count);

            limbIndex = rndList[rnd];

            member = (Members)limbIndex;

            hasLimb = myHitBoxesScript.controlsScript.HasLimb(member);

        }

        return member;

    }

    /// <summary>
    /// Returns None when every limb is attached. Otherwise it draws from the full list until it
    /// finds a missing limb, removing each attached draw.
    /// </summary>
    Members ChooseRandomMemberHeal()
    {

        if (myHitBoxesScript.controlsScript.HasAllLimbs())
        {
            return Members.None;
        }

        List<int> healList = myHitBoxesScript.controlsScript.GetAllLimbsList();

        int rnd = ufe.Random.Range(0, healList.Count);
        int valueToHeal = healList[rnd];
        Members memberToHeal = (Members)valueToHeal;
        bool hasLimb = myHitBoxesScript.controlsScript.HasLimb(memberToHeal);

        while (hasLimb)
        {
            healList.RemoveAt(rnd);
            rnd = ufe.Random.Range(0, healList.Count);
            valueToHeal = healList[rnd];
            memberToHeal = (Members)valueToHeal;
            hasLimb = myHitBoxesScript.controlsScript.HasLimb(memberToHeal);

        }

        return memberToHeal;


    }
    
    /// <summary>
    /// Pays the guts-block cost from the table row. A hit that carries force stuns the attacker
    /// with an air reaction, ends its move and turns the hit's applied force into the reversed
    /// push. The blocker's stun is then released and gutsBlockConfirmed is set for GetHit.
    /// </summary>
    void GutsBlock(Hit _hit)
    {

        RemoveUPoint(Google2u.G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required, Upoints.gutsblock);

        if(_hit.appliedForce.x == 0 && _hit.appliedForce.y == 0)
        {

        }
        else
        {

            opControlsScript.currentState = PossibleStates.Stand;
            opControlsScript.currentSubState = SubStates.Stunned;
            opControlsScript.currentHit = _hit;
            opControlsScript.currentHitAnimation = myMoveSetScript.basicMoves.getHitAir.name;
            opControlsScript.KillCurrentMove();

            _hit.appliedForce.x = -_hit.pushForce.x;
            _hit.appliedForce.y = _hit.pushForce.y;

        }

        ReleaseStun();

        ufe.FireGutsBlockConfirmed(myInfo);
        ResetDismemberValues();

        gutsBlockConfirmed = true;

        characterVisual.ActivateBlendShape(
            myInfo.blendShapeGutsBlock
            );

    }
     
    /// <summary>
    /// No gauge is gained in OneHitDismember mode. The gain is scaled by CalculateMultipliers and
    /// capped at max. Example: 10 × 1.5 = 15 points.
    /// </summary>
    public void AddGauge(float gaugeGain)
    {
        FrameLog.Log("AddGauge");

        if (Singleton<FlowControl>.instance.specialMode == SpecialModes.OneHitDismember)
            return;
        
            myInfo.currentGaugePoints += gaugeGain * CalculateMultipliers();
            

            if (myInfo.currentGaugePoints > myInfo.maxGaugePoints)
                myInfo.currentGaugePoints = myInfo.maxGaugePoints;

            ufe.FireGutsGauge();

    }

    /// <summary>
    /// Uses the opponent's combo counter, which counts hits this fighter has landed on it. Counts
    /// of 2–6 read the matching Chain_ row, and above 6 reuse Chain_6. Returns 1 without an
    /// opponent. The lost-limb bonus is then added.
    /// </summary>
    float CalculateMultipliers()
    {

        if (opControlsScript == null)
            return 1;

        float multipler = 1;


            //Hits multipliers
        if (opControlsScript.comboHits >= 2 && opControlsScript.comboHits <= 6)
            multipler = Google2u.G2U_Data_ChainMultiplier.Instance.GetRow("Chain_" + opControlsScript.comboHits.ToString())._Multiplier;
        else if (opControlsScript.comboHits > 6)
            multipler = Google2u.G2U_Data_ChainMultiplier.Instance.GetRow("Chain_6")._Multiplier;


        //Limbos multipliers

        multipler = CalculateLimbsLostMultiplier(multipler);

        return multipler;

    }

    /// <summary>
    /// Each missing limb adds its multiplier minus 1. Example: a base of 1.2 with the left arm gone
    /// and a left-arm multiplier of 1.5 gives 1.7.
    /// </summary>
    float CalculateLimbsLostMultiplier(float _multiplier)
    {
        
        if (!myHitBoxesScript.controlsScript.HasLimb(Members.ArmLeft))
            _multiplier += myInfo.gutsMultiplierArmLeft - 1;

        if (!myHitBoxesScript.controlsScript.HasLimb(Members.ArmRight))
            _multiplier += myInfo.gutsMultiplierArmRight - 1;

        if (!myHitBoxesScript.controlsScript.HasLimb(Members.LegLeft))
            _multiplier += myInfo.gutsMultiplierLegLeft - 1;

        if (!myHitBoxesScript.controlsScript.HasLimb(Members.LegRight))
            _multiplier += myInfo.gutsMultiplierLegRight - 1;

        return _multiplier;

    }

    /// <summary>
    /// Subtracts the loss, floors the gauge at 0 and fires the gauge event.
    /// </summary>
    void RemoveGauge(float gaugeLoss)
    {
        
        FrameLog.Log("RemoveGauge");

        myInfo.currentGaugePoints -= gaugeLoss;

        if (myInfo.currentGaugePoints < 0)
            myInfo.currentGaugePoints = 0;

        ufe.FireGutsGauge();

    }

	//UPOINT FUNCTIONS
    public void AddUPoint(GutsCharacterInfo player, Members member, bool debug)
    {

        if (player.playerNum == myInfo.playerNum && myInfo.currentUPoint < myInfo.uPointSlots)
        {

            myInfo.currentUPoint += myInfo.uPointGain;

            if (myInfo.currentUPoint > myInfo.uPointSlots)
                myInfo.currentUPoint = myInfo.uPointSlots;

            print("Player " + playerNum + " current Underdog Bar (Added): " + myInfo.currentUPoint);

            ufe.FireUPointGain(myInfo);

        }

    }

	/// <summary>
	/// Adds points without the player check and caps at the slot count.
	/// </summary>
	public void AddUPoint(int points){

		myInfo.currentUPoint += points;
		if (myInfo.currentUPoint > myInfo.uPointSlots)
			myInfo.currentUPoint = myInfo.uPointSlots;
		
		print("Player " + playerNum + " current Underdog Bar (Added " + points + " ): " + myInfo.currentUPoint);
		
		ufe.FireUPointGain(myInfo);
		
	}

	/// <summary>
	/// Tops the bar up to the slot count, and fires the event only if it was below that.
	/// </summary>
	public void FillUPoint(){

		if (myInfo.currentUPoint < myInfo.uPointSlots) {
			myInfo.currentUPoint = myInfo.uPointSlots;
			print("Player " + playerNum + " current Underdog Bar filled: " + myInfo.currentUPoint);
			ufe.FireUPointGain (myInfo);
		}
	}
    
    /// <summary>
    /// Takes the amount, floors at 0 and reports which underdog action used it.
    /// </summary>
    public void RemoveUPoint(int amount, Upoints actionUpoints)
    {

        myInfo.currentUPoint -= amount;

        if (myInfo.currentUPoint < 0)
            myInfo.currentUPoint = 0;


        print("Player " + playerNum + " current Underdog Bar (Removed): " + myInfo.currentUPoint);
        ufe.FireUPointUse(myInfo, actionUpoints);

    }

    void RefillLife()
    {

        myInfo.currentLifePoints = myInfo.lifePoints;
        ufe.SetLifePoints(myInfo.lifePoints, myInfo);

    }
    /// <summary>
    /// Goes through AddGauge, so the refill is scaled, capped and blocked in OneHitDismember mode.
    /// </summary>
    void RefillGauge()
    {

        AddGauge(myInfo.maxGaugePoints);

    }
	/// <summary>
	/// Outside the tutorial no healing happens once either fighter is at 0 life. No healing happens
	/// after the round timer runs out. Life is capped at the maximum.
	/// </summary>
	public void HealMe(float healAmount) {
		print (healAmount);


		if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_Tutorial) {            
			if (myInfo.currentLifePoints <= 0 || opInfo.currentLifePoints <= 0) {
				return;
			}
		}

		if (ufe.GetTimer () <= 0 && UFE.config.roundOptions.hasTimer) {
			return;
		}

		myInfo.currentLifePoints += healAmount;
		
		if (myInfo.currentLifePoints > myInfo.lifePoints) {
			myInfo.currentLifePoints = myInfo.lifePoints;
		}

	}

    /// <summary>
    /// doesntKill leaves 1 life. Example: 30 life and 50 damage becomes 29.
    /// </summary>
    public bool DamageMe(float damage, bool doesntKill) {

        if (doesntKill && damage >= myInfo.currentLifePoints)
            damage = myInfo.currentLifePoints - 1;

        return DamageMe(damage);

    }

    /// <summary>
    /// Applies damage and returns whether this fighter counts as dead. At 0 life outside the
    /// tutorial it starts the KO, or in a double fight spawns the next opponent.
    /// </summary>
    bool DamageMe(float damage) {

		// With damage off, the fighter never counts as dead.
		if (!UFE.config.damageableCharacters) {
			return false;
		}


        // A fighter already at 0 life, or facing one at 0, counts as dead without taking damage.
        // During a double fight this check applies only to player 2.
        if(Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_Tutorial && !ufe.doubleFightActive) {
            if (myInfo.currentLifePoints <= 0 || opInfo.currentLifePoints <= 0)
                return true;
        } else if(ufe.doubleFightActive && myInfo.playerNum == 2) {
            if (myInfo.currentLifePoints <= 0 || opInfo.currentLifePoints <= 0)
                return true;
        }

        if (ufe.GetTimer() <= 0 && UFE.config.roundOptions.hasTimer)
        {

            return true;

        }

        // Story mode takes no life here and returns false.
        if (Singleton<FlowControl>.instance.gameMode != GameModeType.StoryMode)
        {

            myInfo.currentLifePoints -= damage;

            if (myInfo.currentLifePoints < 0)
            {

                myInfo.currentLifePoints = 0;

            }

            ufe.SetLifePoints(myInfo.currentLifePoints, myInfo);
            float healthPercentage = (float)(myInfo.currentLifePoints) / (float)myInfo.lifePoints;

            if (myInfo.currentLifePoints <= 0)
            {
                if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_Tutorial)
                {
                    print("FlowControl.instance.storyModeBattleWins " + Singleton<FlowControl>.instance.storyModeBattleWins);

                    // The story win counter rises on any non-tutorial death.
                    Singleton<FlowControl>.instance.storyModeBattleWins++;

                    print("FlowControl.instance.storyModeBattleWins " + Singleton<FlowControl>.instance.storyModeBattleWins);


                    // A normal death, or player 1 dying in a double fight, starts the KO: inputs
                    // lock, events fire, the timer pauses and the round ends after slow motion or
                    // 3 seconds.
                    if (!ufe.doubleFightActive || myInfo.playerNum == 1)
                    {
                        ufe.UFE_Config.lockMovements = true;
                        ufe.UFE_Config.lockInputs = true;

                        ufe.FireFightDeath(opInfo, myInfo);

                        ufe.FireAlert(ufe.UFE_Config.selectedLanguage.ko, null);
                        ufe.PauseTimer();

                        if (ufe.UFE_Config.roundOptions.slowMotionKO)
                        {
                            Time.timeScale = Time.timeScale * ufe.UFE_Config.roundOptions.slowMotionRate;
                            ufe.DelaySynchronizedAction(ReturnTimeScale, ufe.UFE_Config.roundOptions.slowMotionRate);

                            print("slow motion KO activated");
                        }
                        else
                        {
                            ufe.DelaySynchronizedAction(EndRound, 3.0f);
                        }
                    }
                    else
                    {
                        // Player 2 dying in a double fight ends its combo, removes its projectiles
                        // and schedules the next opponent. The double fight is turned off once the
                        // wins reach the opponent count minus 1.
                        EndCombo();

                        foreach (ProjectileMoveScript pms in projectiles)
                            if (pms != null) pms.destroyMe = true;

                        ufe.DelaySynchronizedAction(ufe.CreateAdditionalOpponent, ufe.UFE_Config.doubleFightOptions.timeToSpawnOpponent);

                        if (Singleton<FlowControl>.instance.storyModeBattleWins >= Singleton<FlowControl>.instance.storyModeOpponent.Length - 1)
                        {

                            ufe.doubleFightActive = false;

                        }
                    }

                    return true;
                }
                else
                {
                    // In the tutorial only player 2 reports death, with no KO.
                    if (playerNum == 2)
                        return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// Outside story mode, combat stance 16 counts as death: it ends the round, or in a double
    /// fight spawns the next opponent and ends the double fight. Any other case resets isDead to
    /// false.
    /// </summary>
    public void VerifyDeath()
    {

        if (Singleton<FlowControl>.instance.gameMode != GameModeType.StoryMode && myInfo.currentCombatStance == CombatStances.Stance16)
        {

            if (!ufe.doubleFightActive)
                PrepareEnd();
            else
            {
                    ufe.UFE_Config.lockMovements = true;
                    ufe.UFE_Config.lockInputs = true;
                    ufe.DelaySynchronizedAction(ufe.CreateAdditionalOpponent, ufe.UFE_Config.doubleFightOptions.timeToSpawnOpponent);

                    ufe.doubleFightActive = false;

            }

            isDead = true;
            return;

        }

        isDead = false;

    }

    /// <summary>
    /// Locks input and movement, reports the death, pauses the timer and ends the round after the
    /// slow-motion delay or 3 seconds.
    /// </summary>
    public void PrepareEnd()
    {
        ufe.UFE_Config.lockMovements = true;
        ufe.UFE_Config.lockInputs = true;

        ufe.FireFightDeath(opInfo, myInfo);

        ufe.FireAlert(ufe.UFE_Config.selectedLanguage.ko, null);
        ufe.PauseTimer();

        if (ufe.UFE_Config.roundOptions.slowMotionKO)
        {

            Time.timeScale = Time.timeScale * ufe.UFE_Config.roundOptions.slowMotionRate;
            ufe.DelaySynchronizedAction(ReturnTimeScale, ufe.UFE_Config.roundOptions.slowMotionRate);

            print("slow motion KO activated");
            
        }
        else
        {

            ufe.DelaySynchronizedAction(EndRound, 3.0f);
        }
    }

    /// <summary>
    /// Restores game speed after slow motion, then ends the round one second later.
    /// </summary>
    void ReturnTimeScale()
    {
        Time.timeScale = UFE.config.gameSpeed;

        ufe.DelaySynchronizedAction(EndRound, 1.0f);
    }
	
	/// <summary>
	/// Called for the fighter who lost the round. It waits in one-second retries until both
	/// fighters are grounded, ends both moves and projectiles and gives the opponent the round.
	/// Example: with 3 total rounds, integer division gives 1 and Ceil(1) = 1, so a second win ends
	/// the game; with 5 rounds it takes 3.
	/// </summary>
	public void EndRound() {

		UFE.config.lockMovements = true;
		UFE.config.lockInputs = true;

		if(!opPhysicsScript.isGrounded || !myPhysicsScript.isGrounded) {

			ufe.DelaySynchronizedAction(EndRound, 1.0f);
			return;

		}
		
		KillCurrentMove();
        opControlsScript.KillCurrentMove();

		foreach(ProjectileMoveScript pms in projectiles)
			if(pms != null) pms.destroyMe = true;

		foreach(ProjectileMoveScript pms in opControlsScript.projectiles)
			if(pms != null) pms.destroyMe = true;


        
		opControlsScript.roundsWon++;

		ufe.FireRoundEnds(opInfo, myInfo);

		if (opControlsScript.roundsWon > Mathf.Ceil ((float)(UFE.config.roundOptions.totalRounds / 2))) {
			opControlsScript.SetMoveToOutro();
			ufe.DelaySynchronizedAction(EndGame, UFE.config.roundOptions.endGameDelay);
		} else {

			ufe.DelaySynchronizedAction(NewRound, UFE.config.roundOptions.newRoundDelay);
		
		}
		
	}
	
	/// <summary>
	/// Clears both auto-block flags, then starts the round after a fade when positions reset, or
	/// after 2 seconds otherwise.
	/// </summary>
	public void NewRound() {

        potentialBlock = false;
        opControlsScript.potentialBlock = false;

        if(UFE.config.roundOptions.resetPositions) {

			CameraFade.StartAlphaFade (UnityEngine.Color.black, false, 1.0f, 2.0f, () => StartNewRound());
		} else {
			ufe.DelaySynchronizedAction(StartNewRound, 2.0f);
		}
	}
	
	/// <summary>
	/// Raises the combo count and, in real-time display mode, announces combos of more than one
	/// hit.
	/// </summary>
	public void AddComboHits() {
		comboHits++;
		if(comboHits > 1 && UFE.config.comboOptions.comboDisplayMode == ComboDisplayMode.ShowInRealTime) {
			ufe.FireAlert(UFE.config.selectedLanguage.combo, opInfo);
			ufe.FireCombo(comboHits, opInfo, true);
		}
	}
	
	/// <summary>
	/// Starts the outro at frame 0 and marks outroPlayed.
	/// </summary>
	public void SetMoveToOutro() {

		SetMove (myMoveSetScript.GetOutro());
		if (currentMove != null) {
			currentMove.currentFrame = 0;
			currentMove.currentTick = 0;
		}
		outroPlayed = true;

	}

	private void EndGame() {

        ufe.FireGameEnds(opInfo, myInfo);

        Singleton<FlowControl>.instance.UnsignAnalyticsEvents();

	}

	/// <summary>
	/// Resets for a new round. The object named Player1 goes to the p1 spawn and any other name to
	/// p2, both at y 0.009. Life resets when asked or when configured. Stun, combo, limbs,
	/// blocking, weight and state are cleared.
	/// </summary>
	public virtual void ResetData(bool resetLife) {

        //resets position if activated
        if (UFE.config.roundOptions.resetPositions) {
			if (this.gameObject.name == "Player1") {
				transform.position = new Vector2(UFE.config.roundOptions.p1XPosition,0.009f);
			} else {
                transform.position = new Vector2(UFE.config.roundOptions.p2XPosition, 0.009f);
			}
			myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.idle, myMoveSetScript.basicMoves.idle.name, 0);
			myPhysicsScript.ForceGrounded();
        } else {
			if(currentState == PossibleStates.Down && myPhysicsScript.isGrounded) {
				myMoveSetScript.PlayAnimation("standUp", 0);
			}
		}

        //resets all data

        if (resetLife || UFE.config.roundOptions.resetLifePoints)
        {
            myInfo.currentLifePoints = myInfo.lifePoints;
        }
        blockStunned = false;

		stunTime = 0;
		comboHits = 0;
		comboDamage = 0;
		comboHitDamage = 0;
		airJuggleHits = 0;

		armLeft = true;
		armRight = true;
		legLeft = true;
		legRight = true;

		noLegs = false;

		CheckBlocking(false);
		isDead = false;
		myPhysicsScript.isTakingOff = false;
		myPhysicsScript.isLanding = false;

		myPhysicsScript.ResetWeight();


		ToggleHeadLook(true);
        
		currentState = PossibleStates.Stand;
		currentSubState = SubStates.Resting;
	}
	
	#region NewRound

	/// <summary>
	/// Advances the round and resets the timer and both fighters. This fighter's life always
	/// resets; the opponent's only if configured. Inputs lock while the new round is announced, and
	/// movement unlocks only if allowed.
	/// </summary>
	private void StartNewRound() {

		UFE.config.currentRound++;
		ufe.ResetTimer();

		ResetData (true);
		opControlsScript.ResetData(false);
		

		if(UFE.config.roundOptions.resetPositions) {
			CameraFade.StartAlphaFade (UnityEngine.Color.black, true, 2.0f, 0.0f);
		}

		UFE.config.lockInputs = true;

		//casting the new round
		ufe.ResetRoundCast ();
		ufe.CastNewRound();


		if(UFE.config.roundOptions.allowMovement) {
			UFE.config.lockMovements = false;
		} else {
			UFE.config.lockMovements = true;
		}

	}
	#endregion Start New Round

	#region Animations Speed FUNCTIONS

	/// <summary>
	/// Custom strengths have no entry here and return 0.
	/// </summary>
	public float GetHitAnimationSpeed(HitStrengh hitStrength) {
		if(hitStrength == HitStrengh.Weak) {
			return UFE.config.hitOptions.weakHit.animationSpeed;
		}else if(hitStrength == HitStrengh.Medium) {
			return UFE.config.hitOptions.mediumHit.animationSpeed;
		}else if(hitStrength == HitStrengh.Heavy) {
			return UFE.config.hitOptions.heavyHit.animationSpeed;
		}else if(hitStrength == HitStrengh.Crumple) {
			return UFE.config.hitOptions.crumpleHit.animationSpeed;
		}else if(hitStrength == HitStrengh.SpinKnockdown) {
			return UFE.config.hitOptions.spinKnockdownHit.animationSpeed;
		}else if(hitStrength == HitStrengh.Spin) {
			return UFE.config.hitOptions.spinHit.animationSpeed;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Custom strengths return 0, which makes any delay based on this value fire at once.
	/// </summary>
	public float GetHitFreezingTime(HitStrengh hitStrength) {
		if(hitStrength == HitStrengh.Weak) {
			return UFE.config.hitOptions.weakHit.freezingTime;
		}else if(hitStrength == HitStrengh.Medium) {
			return UFE.config.hitOptions.mediumHit.freezingTime;
		}else if(hitStrength == HitStrengh.Heavy) {
			return UFE.config.hitOptions.heavyHit.freezingTime;
		}else if(hitStrength == HitStrengh.Crumple) {
			return UFE.config.hitOptions.crumpleHit.freezingTime;
		}else if(hitStrength == HitStrengh.SpinKnockdown) {
			return UFE.config.hitOptions.spinKnockdownHit.freezingTime;
		}else if(hitStrength == HitStrengh.Spin) {
			return UFE.config.hitOptions.spinHit.freezingTime;
		}
		
		return 0;
	}
	#endregion
	
	#region EFFECTS Functions

	/// <summary>
	/// Moves the child sideways by a random amount between -0.1 and 0.2 × density. Example: a
	/// density of 0.5 gives -0.05 to 0.1. Its z is reset to 0.
	/// </summary>
	void shake() {
		float rnd = ufe.Random.Range(-0.1f * shakeDensity, 0.2f * shakeDensity);
		FrameLog.LogFormat(LogType.Log, "Shake {0} {1}", shakeDensity, rnd);
		character.transform.localPosition = new Vector3 (rnd, character.transform.localPosition.y, 0);


	}

	#endregion
    

    /// <summary>
    /// Starts a guts freeze: it adds HoldFreezeTime to the step delegate, freezes global physics
    /// and both fighters, and sets the opponent's timer too. It must be paired with
    /// FinishGutsFreeze, which HoldFreezeTime calls.
    /// </summary>
    void StartGutsFreeze(MoveInfo _moveInfo)
    {

        currentFreezeTime = _moveInfo.gutsMoveOption.FreezeTime;
        _moveInfo.gutsMoveOption.hittedGutsMove = false;
        doAllFixedUpdate += HoldFreezeTime;

        ufe.FireGutsFreezeStart(currentFreezeTime);
        ufe.freezePhysics = true;
        _moveInfo.gutsMoveOption.freezeConfirmed = true;
        ufe.FireGutsPanelStart(myInfo);


        StopAnimation();
        opControlsScript.currentFreezeTime = _moveInfo.gutsMoveOption.FreezeTime;
        opControlsScript.StopAnimation();

    }

    /// <summary>
    /// Undoes StartGutsFreeze for both fighters and removes the countdown from the delegate.
    /// </summary>
    void FinishGutsFreeze()
    {
        UnStopAnimation();


        ufe.FireGutsFreezeEnd(currentFreezeTime);


        ufe.isInGutsMove = false;
        ufe.freezePhysics = false;
        ufe.FireGutsPanelEnd(myInfo);

        doAllFixedUpdate -= HoldFreezeTime;


        opControlsScript.UnStopAnimation();        

    }

    /// <summary>
    /// Drops a pending guts block and ends the member choice.
    /// </summary>
    public void InterruptGutsMove()
    {
        gutsBlockConfirmed = false;
        ufe.FireMemberChoiceFinish(myInfo, true);

    }

    /// <summary>
    /// Counts the freeze down, then ends it once it reaches 0. FinishGutsFreeze removes this
    /// countdown from the per-step delegate, so it does not run again.
    /// </summary>
    public void HoldFreezeTime()
    {

        // Example: a 1 s freeze at a 0.02 s step ends after 50 steps.
        if (currentFreezeTime > 0)
        {
            currentFreezeTime -= Time.fixedDeltaTime;

        }
        if(currentFreezeTime <= 0)
        {
            currentFreezeTime = 0;
            FinishGutsFreeze();
        }

    }


    /// <summary>
    /// Freezes physics and holds the animation at speed 0; UnStopAnimation reverses both.
    /// </summary>
    public void StopAnimation()
    {
        myPhysicsScript.freeze = true;
        PausePlayAnimation(true, 0);
    }

    public void UnStopAnimation()
    {
        myPhysicsScript.freeze = false;
        PausePlayAnimation(false);
    }

    #region Getters

    public HitBoxesScript GetHitBoxesScript() {

        return myHitBoxesScript;

    } 

    public CharacterVisual GetCharacterVisual() {

        return characterVisual;

    }

    public MoveSetScript GetMoveSetScript() {

        return myMoveSetScript;

    }

    /// <summary>
    /// Searches the scene the first time it is called and caches the result; later calls return the
    /// cache.
    /// </summary>
    public HazardsManager GetHazardsManager() {

        if (hazardManager != null)
            return hazardManager;

        hazardManager = FindObjectOfType<HazardsManager>();

        return hazardManager;
    }

    public UsableObjectsManager GetUsableObjectsManager() {

        if (usableObjectsManager != null)
            return usableObjectsManager;

        usableObjectsManager = FindObjectOfType<UsableObjectsManager>();

        return usableObjectsManager;
    }

    #endregion
}
