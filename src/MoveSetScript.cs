/*
 * Builds a fighting character's per-stance move sets and drives its animation playback and move
 * selection. On Awake it reads the character's move data for each stance, copies animation clips
 * into per-stance lists, and reorders each stance's move array so that moves with more
 * requirements are tested first. It then switches to the first stance. ChangeMoveStances later
 * repoints the public fields (basicMoves, moves, intro, outro, gutsBlock) and MecanimControl's
 * animation list to another stance's prepared data. PlayBasicMove and PlayAnimation forward
 * playback to MecanimControl. GetMove matches button input against the current stance's moves
 * using a timed buffer of recent presses, which ClearLastButtonSequence resets.
 */
using System.Collections.Generic;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using InControl;
using UnityEngine;
using System.Linq;

/// <summary>
/// Implements IPrivateSerliazedClass so a GameStateCollector can hash and collect part of this
/// component's runtime state.
/// </summary>
public class MoveSetScript : MonoBehaviour, IPrivateSerliazedClass<SerializedDataMoveSetScript>
{
	//_____________________________________________________________

	[HideInInspector]
	public BasicMoves basicMoves;
	[HideInInspector]
	public MoveInfo[] attackMoves;
	[HideInInspector]
	public MoveInfo[] moves;
	[HideInInspector]
	public float overrideNextBlendingValue = -1;
	[HideInInspector]
	public Dictionary<InputControlType, float> chargeValues = new Dictionary<InputControlType, float>();
	[HideInInspector]
	public int totalAirMoves;
	[HideInInspector]
	public bool animationPaused = false;
	[HideInInspector]
	public MoveInfo intro;
	[HideInInspector]
	public MoveInfo outro;
    [HideInInspector]
    public MoveInfo gutsBlock;

    //_____________________________________________________________

    ControlsScript controlsScript;
	HitBoxesScript hitBoxesScript;
	/// <summary>
	/// Buffer of recent presses with their charge times. The sequence check in TestMoveExecution
	/// reads its tail, and GetMove clears it when the execution timing window has passed.
	/// </summary>
	List<ButtonSequenceRecord> lastButtonPresses = new List<ButtonSequenceRecord>();
	List<BasicMoveInfo> basicMoveList = new List<BasicMoveInfo>();
	/// <summary>
	/// The fixed-size arrays below are indexed by the integer value of a combat stance and hold 16
	/// slots. Slots beyond the character's move set count stay null or empty.
	/// </summary>
	BasicMoves[] allBasicMoves = new BasicMoves[16];
	/// <summary>
	/// The two lists below are filled in character move-set order, so index i matches
	/// myInfo.moves[i] and the integer stance i.
	/// </summary>
	List<MoveInfo[]> allAttackMoves = new List<MoveInfo[]>();
	List<MoveInfo[]> allMoves = new List<MoveInfo[]>();
	MoveInfo[] allIntros = new MoveInfo[16];
	MoveInfo[] allOutros = new MoveInfo[16];
	MoveInfo[] allGutsBlocks = new MoveInfo[16];
	List<AnimationData>[] allAnimations = new List<AnimationData>[16];
	/// <summary>
	/// The ufe.CurrentTime of the last recorded press. It is 0 after ClearLastButtonSequence.
	/// </summary>
	float lastTimePress = 0;
	List<BasicMoveInfo>[] allBasicMoveLists = new List<BasicMoveInfo>[16];
	/// <summary>
	/// Keyed by the source clip's name. Any later request for a clip with that name reuses the one
	/// instantiated copy, whose name and wrap mode end up as set by the last AddClipMoveSet call
	/// that touched it.
	/// </summary>
	Dictionary<string, AnimationClip> clipsDictionary = new Dictionary<string, AnimationClip>();
	MecanimControl mecanimControl;
	bool precisionControl = false;
	/// <summary>
	/// Assigned in Start, so GetMove, TestMoveExecution and the distance checks need Start to have
	/// run first.
	/// </summary>
	protected UFE ufe;

    /// <summary>
    /// Collects only the air move count, the pause flag, the pending blend override and the
    /// MecanimControl state. Stance data and the button buffer are not written here.
    /// </summary>
    public void WriteClassSerializedData(ref SerializedDataMoveSetScript data, Assets.Scripts.GameState.GameStateCollector collector)
    {
        data.totalAirMoves = collector.HashAndCollect("totalAirMoves", totalAirMoves);
        data.animationPaused = collector.HashAndCollect("animationPaused", animationPaused);
        data.overrideNextBlendingValue = collector.HashAndCollect("overrideNextBlendingValue", overrideNextBlendingValue);
        data.mecanimControl = ClassSerializer.Serialize("mecanimControl", mecanimControl, collector);
    }

    public MecanimControl MecanimControl
	{
		get{ return mecanimControl; }
	}

	/// <summary>
	/// Order matters here. The per-stance lists must exist before InitializeMoveSets fills them,
	/// and InitializeMecanim must run first because AddClipMoveSet reads mecanimControl's
	/// defaultWrapMode and hitboxAnimationPlayer.
	/// </summary>
	void Awake ()
	{
		controlsScript = transform.parent.gameObject.GetComponent<ControlsScript> ();
		hitBoxesScript = GetComponent<HitBoxesScript>();

        foreach (InputControlType inputType in System.Enum.GetValues(typeof(InputControlType)))
        {
            chargeValues.Add(inputType, 0);
        }

        for (int i = 0; i < 16; i++)
        {
            allAnimations[i] = new List<AnimationData>();
            allBasicMoveLists[i] = new List<BasicMoveInfo>();
        }

        InitializeMecanim();
        InitializeMoveSets();

        // Seeds the stance with Stance10, which differs from Stance1, so the following
        // ChangeMoveStances call does not hit its early return and really applies stance 1's data.
        controlsScript.myInfo.currentCombatStance = CombatStances.Stance10;
        this.ChangeMoveStances(CombatStances.Stance1);
    }

	void Start ()
	{
		ufe = FindObjectOfType<UFE>();
		// A positive mirror value means the character faces the mirrored side.
		mecanimControl.SetMirror (controlsScript.mirror > 0);
	}

	/// <summary>
	/// Does nothing when the requested stance is already current. Otherwise it loads that stance's
	/// data before recording it as current.
	/// </summary>
	public void ChangeMoveStances(CombatStances newStance)
	{
		if (controlsScript.myInfo.currentCombatStance == newStance) {
			return;
		}

		this.ExecuteStanceChange ((int)newStance);

		controlsScript.myInfo.currentCombatStance = newStance;
	}

    /// <summary>
    /// The stance must index a slot filled by InitializeMoveSets. For a stance at or beyond the
    /// character's move set count, the allAttackMoves lookup is out of range.
    /// </summary>
    void ExecuteStanceChange(int stance)
    {
        basicMoves = allBasicMoves[stance];
        attackMoves = allAttackMoves[stance];
        basicMoveList = allBasicMoveLists[stance];
        moves = allMoves[stance];
        intro = allIntros[stance];
        outro = allOutros[stance];
        gutsBlock = allGutsBlocks[stance];

        // Uses the source idle clip from the character data, not the instantiated copy registered
        // under "idle". Setting its wrap mode therefore changes that clip object itself.
        mecanimControl.defaultAnimation.clip = allBasicMoves[stance].idle.clip1;
        mecanimControl.defaultAnimation.clip.wrapMode = WrapMode.Loop;
        mecanimControl.defaultAnimation.clipName = "default";
        mecanimControl.defaultAnimation.speed = allBasicMoves[stance].idle.animationSpeed;
        mecanimControl.defaultAnimation.originalSpeed = allBasicMoves[stance].idle.animationSpeed;
        mecanimControl.defaultAnimation.transitionDuration = -1;
        mecanimControl.defaultAnimation.wrapMode = WrapMode.Loop;

        // Hands MecanimControl the same list object that AddClipMoveSet filled for this stance, so
        // name lookups during play resolve against the current stance only.
        mecanimControl.animations = allAnimations[stance];
        mecanimControl.hitboxAnimationPlayer.SetStance(stance);
    }

    /// <summary>
    /// For each move set in the character data, this stores the basic moves, registers every
    /// animation, and then reorders the stance's move array in place.
    /// </summary>
    void InitializeMoveSets()
    {
        for (int i = 0; i < controlsScript.myInfo.moves.Length; i++)
        {
            allBasicMoves[i] = controlsScript.myInfo.moves[i].basicMoves;
            allAttackMoves.Add(controlsScript.myInfo.moves[i].attackMoves);
            // Both lists receive the same array instance, so the in-place sorts and reverse below
            // also reorder what allAttackMoves[i], and the character data's attackMoves array,
            // see.
            allMoves.Add(controlsScript.myInfo.moves[i].attackMoves);
            this.FillMoves(i);

            // Array.Sort is not stable, so only the last sort's key (buttonSequence length) is
            // certain to hold in the final order. Earlier keys only influence how equal elements
            // happen to fall.
            System.Array.Sort(allMoves[i], delegate (MoveInfo move1, MoveInfo move2) { return move1.buttonExecution.Length.CompareTo(move2.buttonExecution.Length); });
            // This comparer returns 1 only when move1 has more than one execution button and none
            // of them is DPadLeft or DPadRight. Every other pair compares as equal.
            System.Array.Sort(allMoves[i], delegate (MoveInfo move1, MoveInfo move2)
            {
                if (move1.buttonExecution.Length > 1 && move1.buttonExecution.Contains(InputControlType.DPadLeft))
                {
                    return 0;
                }
                else if (move1.buttonExecution.Length > 1 && move1.buttonExecution.Contains(InputControlType.DPadRight))
                {
                    return 0;
                }
                else if (move1.buttonExecution.Length > 1)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });

            System.Array.Sort(allMoves[i], delegate (MoveInfo move1, MoveInfo move2) { return move1.selfConditions.basicMoveLimitation.Length.CompareTo(move2.selfConditions.basicMoveLimitation.Length); });
            System.Array.Sort(allMoves[i], delegate (MoveInfo move1, MoveInfo move2) { return move1.opponentConditions.basicMoveLimitation.Length.CompareTo(move2.opponentConditions.basicMoveLimitation.Length); });
            System.Array.Sort(allMoves[i], delegate (MoveInfo move1, MoveInfo move2) { return move1.opponentConditions.possibleMoveStates.Length.CompareTo(move2.opponentConditions.possibleMoveStates.Length); });
            System.Array.Sort(allMoves[i], delegate (MoveInfo move1, MoveInfo move2) { return move1.previousMoves.Length.CompareTo(move2.previousMoves.Length); });
            System.Array.Sort(allMoves[i], delegate (MoveInfo move1, MoveInfo move2) { return move1.buttonSequence.Length.CompareTo(move2.buttonSequence.Length); });

            // Puts the largest key first. GetMove returns the first move that passes, so a move
            // with a three-button sequence is tried before one with no sequence and wins when both
            // match.
            System.Array.Reverse(allMoves[i]);
        }
    }

	/// <summary>
	/// Prepares the Animator and MecanimControl before any clips are attached. An existing
	/// MecanimControl on the object is reused, and one is added only if none exists.
	/// </summary>
	void InitializeMecanim()
	{
		// With the network addon installed and forced animation control configured, the
		// character's animation flow is switched to the engine-driven mode.
		if (UFE.isNetworkAddonInstalled && UFE.config.networkOptions.forceAnimationControl) {
			controlsScript.myInfo.animationFlow = AnimationFlow.UFEEngine;
		}

		Animator animator = GetComponent<Animator> ();
		animator.avatar = controlsScript.myInfo.avatar;

		if (gameObject.GetComponents<MecanimControl> ().Length == 0) {
			mecanimControl = gameObject.AddComponent<MecanimControl> ();
		} else {
			mecanimControl = gameObject.GetComponent<MecanimControl> ();
		}

		mecanimControl.defaultTransitionDuration = controlsScript.myInfo.blendingTime;
		// AddClipMoveSet substitutes this for any clip whose wrap mode is WrapMode.Default, so
		// such clips play once.
		mecanimControl.defaultWrapMode = WrapMode.Once;
		mecanimControl.overrideAnimatorUpdate = true;
	}

	/// <summary>
	/// Registers every animation for one stance into allAnimations[stance], and every basic move
	/// that has a first clip into allBasicMoveLists[stance].
	/// </summary>
	void FillMoves(int stance)
	{
		//_____________________________________________________________
		// Cinematic Intro

		if (controlsScript.myInfo.moves[stance].cinematicIntro != null) {
			// Instantiate gives this character its own copy, so renaming it to "Intro" does not
			// touch the shared asset. The attach call below assumes the intro has an animation
			// clip.
			allIntros[stance] = Instantiate(controlsScript.myInfo.moves[stance].cinematicIntro);
			allIntros[stance].name = "Intro";
			this.AttachAnimation (stance, allIntros [stance].animationClip, allIntros[stance].name, allIntros[stance].animationSpeed, allIntros[stance].wrapMode, allIntros[stance].animationClip.length);
		}

		//_____________________________________________________________
		// Cinematic Outro

		if (controlsScript.myInfo.moves[stance].cinematicOutro != null) {
			allOutros[stance] = Instantiate(controlsScript.myInfo.moves[stance].cinematicOutro);
			allOutros[stance].name = "Outro";
			this.AttachAnimation(stance, allOutros[stance].animationClip, allOutros[stance].name, allOutros[stance].animationSpeed, allOutros[stance].wrapMode, allOutros[stance].animationClip.length);
		}

        //_____________________________________________________________
        // GutsBlock

        if (controlsScript.myInfo.moves[stance].gutsBlock != null)
        {
            allGutsBlocks[stance] = Instantiate(controlsScript.myInfo.moves[stance].gutsBlock);
            allGutsBlocks[stance].name = "GutsBlock";
            this.AttachAnimation(stance, allGutsBlocks[stance].animationClip, allGutsBlocks[stance].name, allGutsBlocks[stance].animationSpeed, allGutsBlocks[stance].wrapMode, allGutsBlocks[stance].animationClip.length);
        }

        //_____________________________________________________________
        // Special moves

        foreach (MoveInfo move in allMoves[stance]) {
			if (move == null) {
				Debug.LogError ("WARNING! You have empty entries in your move list. Check your special moves under Character Editor.");
				continue;
			}

			if (move.animationClip != null) {
				this.AttachAnimation (stance, move.animationClip ,move.name, move.animationSpeed, move.wrapMode, move.animationClip.length);
			}
		}

		//_____________________________________________________________
		// Basic moves

		SetBasicMoveAnimation (stance, allBasicMoves [stance].idle, "idle", BasicMoveReference.Idle);
		// Each call in this list registers one basic move under a fixed name. GetAnimationString,
		// IsBasicMovePlaying and the PlayBasicMove overloads look clips up by these names, and
		// GetBasicAnimationInfo finds the moves by the reference given here.
		SetBasicMoveAnimation (stance, allBasicMoves [stance].moveForward, "moveForward", BasicMoveReference.MoveForward);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].moveBack, "moveBack", BasicMoveReference.MoveBack);
        SetBasicMoveAnimation (stance, allBasicMoves[stance].takeOff, "takeOff", BasicMoveReference.TakeOff);
        SetBasicMoveAnimation (stance, allBasicMoves [stance].jumpStraight, "jumpStraight", BasicMoveReference.JumpStraight);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].jumpBack, "jumpBack", BasicMoveReference.JumpBack);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].jumpForward, "jumpForward", BasicMoveReference.JumpForward);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].fallStraight, "fallStraight", BasicMoveReference.FallStraight);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].fallBack, "fallBack", BasicMoveReference.FallBack);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].fallForward, "fallForward", BasicMoveReference.FallForward);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].landing, "landing", BasicMoveReference.Landing);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].crouching, "crouching", BasicMoveReference.Crouching);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].blockingCrouchingPose, "blockingCrouchingPose", BasicMoveReference.BlockingCrouchingPose);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].blockingCrouchingHit, "blockingCrouchingHit", BasicMoveReference.BlockingCrouchingHit);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].blockingHighPose, "blockingHighPose", BasicMoveReference.BlockingHighPose);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].blockingHighHit, "blockingHighHit", BasicMoveReference.BlockingHighHit);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].blockingLowHit, "blockingLowHit", BasicMoveReference.BlockingLowHit);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].blockingAirPose, "blockingAirPose", BasicMoveReference.BlockingAirPose);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].blockingAirHit, "blockingAirHit", BasicMoveReference.BlockingAirHit);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].parryCrouching, "parryCrouching", BasicMoveReference.ParryCrouching);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].parryHigh, "parryHigh", BasicMoveReference.ParryHigh);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].parryLow, "parryLow", BasicMoveReference.ParryLow);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].parryAir, "parryAir", BasicMoveReference.ParryAir);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitHigh, "getHitHigh", BasicMoveReference.HitStandingHigh);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitLow, "getHitLow", BasicMoveReference.HitStandingLow);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitCrouching, "getHitCrouching", BasicMoveReference.HitStandingCrouching);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitAir, "getHitAir", BasicMoveReference.HitAirJuggle);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitKnockBack, "getHitKnockBack", BasicMoveReference.HitKnockBack);
        SetBasicMoveAnimation(stance, allBasicMoves[stance].getHitHighKnockdown, "getHitHighKnockdown", BasicMoveReference.HitStandingHighKnockdown);
        SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitMidKnockdown, "getHitMidKnockdown", BasicMoveReference.HitStandingMidKnockdown);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitSweep, "getHitSweep", BasicMoveReference.HitSweep);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitCrumple, "getHitCrumple", BasicMoveReference.HitCrumple);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitSpinKnockdown, "getHitSpinKnockdown", BasicMoveReference.HitSpinKnockdown);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].getHitChoke, "getHitChoke", BasicMoveReference.HitChoke);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].groundBounce, "groundBounce", BasicMoveReference.StageGroundBounce);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standingWallBounce, "standingWallBounce", BasicMoveReference.StageStandingWallBounce);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standingWallBounceKnockdown, "standingWallBounceKnockdown", BasicMoveReference.StageStandingWallBounceKnockdown);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].airWallBounce, "airWallBounce", BasicMoveReference.StageAirWallBounce);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].fallDown, "fallDown", BasicMoveReference.FallDownDefault);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].fallingFromAirHit, "fallingFromAirHit", BasicMoveReference.FallDownFromAirJuggle);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].fallingFromGroundBounce, "fallingFromGroundBounce", BasicMoveReference.FallDownFromGroundBounce);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].airRecovery, "airRecovery", BasicMoveReference.AirRecovery);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUp, "standUp", BasicMoveReference.StandUpDefault);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromAirHit, "standUpFromAirHit", BasicMoveReference.StandUpFromAirJuggle);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromKnockBack, "standUpFromKnockBack", BasicMoveReference.StandUpFromKnockBack);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromStandingHighHit, "standUpFromStandingHighHit", BasicMoveReference.StandUpFromStandingHighHit);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromStandingMidHit, "standUpFromStandingMidHit", BasicMoveReference.StandUpFromStandingMidHit);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromSweep, "standUpFromSweep", BasicMoveReference.StandUpFromSweep);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromCrumple, "standUpFromCrumple", BasicMoveReference.StandUpFromCrumple);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromSpinKnockdown, "standUpFromSpinKnockdown", BasicMoveReference.StandUpFromSpinKnockdown);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromStandingWallBounce, "standUpFromStandingWallBounce", BasicMoveReference.StandUpFromStandingWallBounce);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromAirWallBounce, "standUpFromAirWallBounce", BasicMoveReference.StandUpFromAirWallBounce);
		SetBasicMoveAnimation (stance, allBasicMoves [stance].standUpFromGroundBounce, "standUpFromGroundBounce", BasicMoveReference.StandUpFromGroundBounce);
	}

	/// <summary>
	/// A basic move without clip1 is skipped entirely. It is not added to the stance's list, so
	/// GetBasicAnimationInfo returns null for its reference. The name and reference are written
	/// onto the shared BasicMoveInfo object itself.
	/// </summary>
	private void SetBasicMoveAnimation(int stance, BasicMoveInfo basicMove, string animName, BasicMoveReference basicMoveReference)
	{
		if (basicMove.clip1 == null) {
			return;
		}

		basicMove.name = animName;
		basicMove.reference = basicMoveReference;
		allBasicMoveLists[stance].Add (basicMove);

		this.AttachAnimation (stance, basicMove.clip1, animName, basicMove.animationSpeed, basicMove.wrapMode, basicMove.clip1.length);

		// Idle's extra clips are forced to play once, while idle's first clip and every other
		// move's clips keep the move's own wrap mode.
		WrapMode wrapMode = animName == "idle" ? WrapMode.Once : basicMove.wrapMode;

		// Extra clips are registered with numeric suffixes, so for idle they become "idle_2"
		// through "idle_7". GetAnimationString rebuilds the same names.
		if (basicMove.clip2 != null) {
			this.AttachAnimation (stance, basicMove.clip2, animName + "_2", basicMove.animationSpeed, wrapMode, basicMove.clip2.length);
		}

		if (basicMove.clip3 != null) {
			this.AttachAnimation (stance, basicMove.clip3, animName + "_3", basicMove.animationSpeed, wrapMode, basicMove.clip3.length);
		}

		if (basicMove.clip4 != null) {
			this.AttachAnimation (stance, basicMove.clip4, animName + "_4", basicMove.animationSpeed, wrapMode, basicMove.clip4.length);
		}

		if (basicMove.clip5 != null) {
			this.AttachAnimation (stance, basicMove.clip5, animName + "_5", basicMove.animationSpeed, wrapMode, basicMove.clip5.length);
		}

		if (basicMove.clip6 != null) {
			this.AttachAnimation (stance, basicMove.clip6, animName + "_6", basicMove.animationSpeed, wrapMode, basicMove.clip6.length);
		}

		if (basicMove.clip7 != null) {
			this.AttachAnimation (stance, basicMove.clip7, animName + "_7", basicMove.animationSpeed, wrapMode, basicMove.clip7.length);
		}
	}

	void AttachAnimation(int stance, AnimationClip clip, string animName, float speed, WrapMode wrapMode, float length)
	{
		AddClipMoveSet(stance, clip, animName, speed, wrapMode, length);
	}

	/// <summary>
	/// Creates one AnimationData per call but at most one clip copy per source clip name. The
	/// length comes from hitboxAnimationPlayer's cached value for the source clip, and BindClip
	/// links the copy back to that source.
	/// </summary>
	public void AddClipMoveSet(int stance, AnimationClip clip, string newName, float speed, WrapMode wrapMode, float length)
	{
		AnimationData animationData = new AnimationData();
		if (!clipsDictionary.ContainsKey(clip.name)) {
			animationData.clip = Instantiate(clip) as AnimationClip;
			clipsDictionary.Add (clip.name, animationData.clip);
		} else {
			animationData.clip = clipsDictionary [clip.name];
		}
		// For example, a move whose wrap mode is Default gets WrapMode.Once, set in
		// InitializeMecanim, on both the clip and its AnimationData.
		if (wrapMode == WrapMode.Default) {
			wrapMode = mecanimControl.defaultWrapMode;
		}
		animationData.clip.wrapMode = wrapMode;
		animationData.clip.name = newName;
		animationData.clipName = newName;
		animationData.speed = speed;
		animationData.originalSpeed = speed;
		animationData.length = mecanimControl.hitboxAnimationPlayer.GetCachedLength(clip);
		animationData.wrapMode = wrapMode;
		allAnimations[stance].Add (animationData);

        mecanimControl.hitboxAnimationPlayer.BindClip (animationData.clip, clip);
	}

	/// <summary>
	/// A linear search of the current stance's list that returns the first entry with a matching
	/// reference. It returns null if that basic move had no clip1 or belongs only to another
	/// stance.
	/// </summary>
	public BasicMoveInfo GetBasicAnimationInfo(BasicMoveReference reference)
	{
		int arrLenght = basicMoveList.Count;
		for (int i = 0; i < arrLenght; i++) {
			if (basicMoveList[i].reference == reference) {
				return basicMoveList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Falls back to the base name when the requested clip number has no clip or is outside 2 to 7.
	/// For example, clipNum 3 with clip3 null returns "idle", not "idle_3".
	/// </summary>
	public string GetAnimationString(BasicMoveInfo basicMove, int clipNum)
	{
		if (clipNum == 1) {
			return basicMove.name;
		} else if (clipNum == 2 && basicMove.clip2 != null) {
			return basicMove.name + "_2";
		} else if (clipNum == 3 && basicMove.clip3 != null) {
			return basicMove.name + "_3";
		} else if (clipNum == 4 && basicMove.clip4 != null) {
			return basicMove.name + "_4";
		} else if (clipNum == 5 && basicMove.clip5 != null) {
			return basicMove.name + "_5";
		} else if (clipNum == 6 && basicMove.clip6 != null) {
			return basicMove.name + "_6";
		} else if (clipNum == 7 && basicMove.clip7 != null) {
			return basicMove.name + "_7";
		}

		return basicMove.name;
	}

	/// <summary>
	/// Returns true if any registered variant (base name or "_2" to "_7") is reported playing by
	/// MecanimControl at weight 0.
	/// </summary>
	public bool IsBasicMovePlaying(BasicMoveInfo basicMove)
	{
		if (basicMove.clip1 != null && IsAnimationPlaying(basicMove.name)) {
			return true;
		}

		if (basicMove.clip2 != null && IsAnimationPlaying(basicMove.name + "_2")) {
			return true;
		}

		if (basicMove.clip3 != null && IsAnimationPlaying(basicMove.name + "_3")) {
			return true;
		}

		if (basicMove.clip4 != null && IsAnimationPlaying(basicMove.name + "_4")) {
			return true;
		}

		if (basicMove.clip5 != null && IsAnimationPlaying(basicMove.name + "_5")) {
			return true;
		}

		if (basicMove.clip6 != null && IsAnimationPlaying(basicMove.name + "_6")) {
			return true;
		}

		if (basicMove.clip7 != null && IsAnimationPlaying(basicMove.name + "_7")) {
			return true;
		}

		return false;
	}

	public bool IsAnimationPlaying(string animationName)
	{
		return IsAnimationPlaying(animationName, 0);
	}

	/// <summary>
	/// The weight is passed straight to MecanimControl.IsPlaying. The one-argument overload passes
	/// 0.
	/// </summary>
	public bool IsAnimationPlaying(string animationName, float weight)
	{
		return mecanimControl.IsPlaying(animationName, weight);
	}
	
	/// <summary>
	/// Dereferences the lookup result, so an unregistered name fails here. Use AnimationExists to
	/// check first.
	/// </summary>
	public float GetAnimationLenght(string animationName)
	{
		return mecanimControl.GetAnimationData(animationName).length;
	}

	public bool AnimationExists(string animationName)
	{
		return mecanimControl.GetAnimationData (animationName) != null;
	}

	
	/// <summary>
	/// Clears any active blend shape before playing. The three-argument overload does not.
	/// </summary>
	public void PlayAnimation(string animationName, float blendingTime)
	{
		controlsScript.GetCharacterVisual().ResetBlendShape();
		PlayAnimation(animationName, blendingTime, 0);
	}
	
	
	public void PlayAnimation(string animationName, float blendingTime, float normalizedTime)
	{
		// The clip plays mirrored only when the character is on the mirrored side and auto-mirror
		// is enabled in the config.
		mecanimControl.Play(animationName, blendingTime, normalizedTime, controlsScript.mirror > 0 && UFE.config.characterRotationOptions.autoMirror);
	}
	
	
	public void StopAnimation(string animationName)
	{
		mecanimControl.Stop();
	}
	
	/// <summary>
	/// Any speed below 1, including slow motion such as 0.5, marks the animation as paused. Speeds
	/// of 1 or more do not clear the flag.
	/// </summary>
	public void SetAnimationSpeed(float speed)
	{
		if (speed < 1) {
			animationPaused = true;
		}
		mecanimControl.SetSpeed(speed);
	}
	
	public void SetAnimationSpeed(string animationName, float speed)
	{
		mecanimControl.SetSpeed(animationName, speed);
	}

	public void SetAnimationNormalizedSpeed(string animationName, float normalizedSpeed)
	{
		mecanimControl.SetNormalizedSpeed(animationName, normalizedSpeed);
	}

	public float GetAnimationSpeed()
	{
		return mecanimControl.GetSpeed();
	}
	
	public float GetAnimationSpeed(string animationName)
	{
		return mecanimControl.GetSpeed(animationName);
	}
	
	/// <summary>
	/// Recomputes the current move's frame count for a new playback speed, and only when that speed
	/// is positive and differs from the last one used. For example, fps 60, clip length 1 s and
	/// speed 2 give floor(60 × 1 / 2) = 30 frames.
	/// </summary>
	private void updateCurrentMoveFrames(float speed)
	{
		if (speed > 0 && controlsScript.currentMove != null && controlsScript.currentMove.animationSpeedTemp != speed) {
			controlsScript.currentMove.totalFrames = (int) Mathf.Abs(Mathf.Floor (controlsScript.currentMove.fps * controlsScript.currentMove.animationClip.length / speed));
			controlsScript.currentMove.animationSpeedTemp = speed;
		}
	}
	
	/// <summary>
	/// After the speed is restored, the current move's frame counter is resynchronized from the
	/// clip position. For example, position 0.5 with 40 total frames sets currentFrame and
	/// currentTick to 20.
	/// </summary>
	public void RestoreAnimationSpeed()
	{
		mecanimControl.RestoreSpeed();
		if (controlsScript.currentMove != null && mecanimControl.IsPlaying (controlsScript.currentMove.name)) {
			controlsScript.currentMove.currentFrame = (int)Mathf.Round (mecanimControl.GetCurrentClipPosition () * controlsScript.currentMove.totalFrames);
			controlsScript.currentMove.currentTick = controlsScript.currentMove.currentFrame;
		}
		animationPaused = false;
	}
	
	/// <summary>
	/// The shorter overloads default the clip name to the move's base name and replay to true.
	/// </summary>
	public void PlayBasicMove(BasicMoveInfo basicMove)
	{
		PlayBasicMove (basicMove, basicMove.name);
	}

	public void PlayBasicMove(BasicMoveInfo basicMove, bool replay)
	{
		PlayBasicMove (basicMove, basicMove.name, replay);
	}
	
	public void PlayBasicMove(BasicMoveInfo basicMove, string clipName)
	{
		PlayBasicMove (basicMove, clipName, true);
	}
	
	
	/// <summary>
	/// Chooses the blend time in priority order: a pending override, then the move's own blend-in,
	/// then the character's blending time. The override path goes through the three-argument
	/// overload, which always replays.
	/// </summary>
	public void PlayBasicMove(BasicMoveInfo basicMove, string clipName, bool replay)
	{
		if(overrideNextBlendingValue > -1){
			// Play clip manually
			PlayBasicMove (basicMove, clipName, overrideNextBlendingValue);
			// Consumed after one use so only one basic move gets the override.
			overrideNextBlendingValue = -1;
		}else if (basicMove.overrideBlendingIn){
	   		// Play with blending Override
	   		PlayBasicMove (basicMove, clipName, basicMove.blendingIn, replay, basicMove.invincible);
	   	}else{
	   		// Play normally
			PlayBasicMove (basicMove, clipName, controlsScript.myInfo.blendingTime, replay, basicMove.invincible);
	   	}

	   	// Arms the override for the next basic move. For example, a blendingOut of 0.2 makes the
	   	// next PlayBasicMove blend over 0.2, after which the value returns to -1.
	   	if(basicMove.overrideBlendingOut){
	   		// Set the blending value to be used on the next movement
	   		overrideNextBlendingValue = basicMove.blendingOut;
	   	}
	}
	
	public void PlayBasicMove(BasicMoveInfo basicMove, string clipName, float blendingTime)
	{
		PlayBasicMove (basicMove, clipName, blendingTime, true, basicMove.invincible);
	}
	
	
	public void PlayBasicMove(BasicMoveInfo basicMove, string clipName, float blendingTime, bool replay)
	{
		PlayBasicMove (basicMove, clipName, blendingTime, replay, basicMove.invincible);
	}
	
	
	/// <summary>
	/// Returns without doing anything if the clip is already playing and replay is false. Otherwise
	/// it plays the clip, applies head look and root motion, records the basic move, and sets hit
	/// box visibility.
	/// </summary>
	public void PlayBasicMove(BasicMoveInfo basicMove, string clipName, float blendingTime, bool replay, bool hideHitBoxes)
	{
		if (IsAnimationPlaying (clipName) && !replay) {
			return;
		}

		PlayAnimation(clipName, blendingTime);
		// The blend shape is picked from the clip name's last character. Names ending in '2' use
		// clip 2's shape, names ending in '3' use clip 3's, and everything else, including
		// "idle_4", uses clip 1's.
		if(clipName[clipName.Length -1].Equals('2')){
			controlsScript.GetCharacterVisual().ActivateBlendShape(basicMove.blendShapeClip2);
		}else if(clipName[clipName.Length -1].Equals('3')){
			controlsScript.GetCharacterVisual().ActivateBlendShape(basicMove.blendShapeClip3);
		}else {
			controlsScript.GetCharacterVisual().ActivateBlendShape(basicMove.blendShapeClip1);
		}

		controlsScript.ToggleHeadLook (!basicMove.disableHeadLook);
		controlsScript.applyRootMotion = basicMove.applyRootMotion;

		// Resets hit box visibility to the defaults before the hide flag below is applied, so the
		// hide flag wins.
		_playBasicMove (basicMove);

		this.hitBoxesScript.HideHitBoxes (hideHitBoxes);
	}
	
	/// <summary>
	/// The recorded reference is what ValidadeBasicMove later checks against a move's
	/// basicMoveLimitation list.
	/// </summary>
	private void _playBasicMove(BasicMoveInfo basicMove)
	{
		controlsScript.currentBasicMove = basicMove.reference;
		HitBoxesScript hitBoxes = controlsScript.character.GetComponent<HitBoxesScript>();
		if(hitBoxes != null){
			foreach(HitBox hBox in hitBoxes.hitBoxes){
				// Only hit boxes with a body part and a position transform are touched. Each is
				// turned on or off according to its default visibility.
				if(hBox != null && hBox.bodyPart != BodyParts.none && hBox.position != null){
					if(hBox.defaultVisibility){
						hBox.position.gameObject.SetActive(true);
					}else{
						hBox.position.gameObject.SetActive(false);
					}
				}
			}
		}
	}

	public void SetAnimationPosition(string animationName, float normalizedTime)
	{
		mecanimControl.SetCurrentClipPosition (normalizedTime);
	}

	public Vector2 GetDeltaPosition()
	{
		return mecanimControl.GetDeltaPosition ();
	}

	public float GetCurrentClipPosition()
	{
		return mecanimControl.GetCurrentClipPosition();
	}
	
	/// <summary>
	/// Converts a frame number to clip seconds, scaled by the move's speed. For example, at fps 60,
	/// frame 30 and speed 1 give 0.5 s. With speed -1 and a 2 s clip the result is -0.5 + 2 = 1.5
	/// s, counting back from the end.
	/// </summary>
	public float GetAnimationTime(int animFrame, MoveInfo move)
	{
		if (move == null) {
			return 0;
		}

		if (move.animationSpeed < 0) {
			return ((float)animFrame / (float)UFE.config.fps * move.animationSpeed) + (move.animationClip.length);
		} else {
			return ((float)animFrame / (float)UFE.config.fps * move.animationSpeed);
		}
	}
	
	/// <summary>
	/// Divides as floats to avoid integer division. For example, frame 10 of 40 gives 0.25, or 0.75
	/// when the move plays in reverse.
	/// </summary>
	public float GetAnimationNormalizedTime(int animFrame, MoveInfo move)
	{
		if (move == null) {
			return 0;
		}

		if (move.animationSpeed < 0) {
			return 1 - ((float)animFrame / (float)move.totalFrames);
		} else {
			return ((float)animFrame / (float)move.totalFrames);
		}
	}

	public void SetMecanimMirror(bool toggle)
	{
		mecanimControl.SetMirror(toggle, UFE.config.characterRotationOptions.mirrorBlending, true);
	}
	
	/// <summary>
	/// Returns true only when the button is the one the configured block type maps to: HoldButton1
	/// is ActionA, 2 is ActionB, 3 is LeftBumper, 4 is ActionX, 5 is ActionY, 6 is RightBumper, 7
	/// is LeftTrigger, 8 is RightTrigger, and 9 to 11 are Button9 to Button11.
	/// </summary>
	public bool CompareBlockButtons(InputControlType button)
	{
		if (button == InputControlType.ActionA && UFE.config.blockOptions.blockType == BlockType.HoldButton1) {
			return true;
		} else if (button == InputControlType.ActionB && UFE.config.blockOptions.blockType == BlockType.HoldButton2) {
			return true;
		} else if (button == InputControlType.LeftBumper && UFE.config.blockOptions.blockType == BlockType.HoldButton3) {
			return true;
		} else if (button == InputControlType.ActionX && UFE.config.blockOptions.blockType == BlockType.HoldButton4) {
			return true;
		} else if (button == InputControlType.ActionY && UFE.config.blockOptions.blockType == BlockType.HoldButton5) {
			return true;
		} else if (button == InputControlType.RightBumper && UFE.config.blockOptions.blockType == BlockType.HoldButton6) {
			return true;
		} else if (button == InputControlType.LeftTrigger && UFE.config.blockOptions.blockType == BlockType.HoldButton7) {
			return true;
		} else if (button == InputControlType.RightTrigger && UFE.config.blockOptions.blockType == BlockType.HoldButton8) {
			return true;
		} else if (button == InputControlType.Button9 && UFE.config.blockOptions.blockType == BlockType.HoldButton9) {
			return true;
		} else if (button == InputControlType.Button10 && UFE.config.blockOptions.blockType == BlockType.HoldButton10) {
			return true;
		} else if (button == InputControlType.Button11 && UFE.config.blockOptions.blockType == BlockType.HoldButton11) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Uses the same button order as CompareBlockButtons, keyed by the configured parry type
	/// instead.
	/// </summary>
	public bool CompareParryButtons(InputControlType button)
	{
		if (button == InputControlType.ActionA && UFE.config.blockOptions.parryType == ParryType.TapButton1) {
			return true;
		} else if (button == InputControlType.ActionB && UFE.config.blockOptions.parryType == ParryType.TapButton2) {
			return true;
		} else if (button == InputControlType.LeftBumper && UFE.config.blockOptions.parryType == ParryType.TapButton3) {
			return true;
		} else if (button == InputControlType.ActionX && UFE.config.blockOptions.parryType == ParryType.TapButton4) {
			return true;
		} else if (button == InputControlType.ActionY && UFE.config.blockOptions.parryType == ParryType.TapButton5) {
			return true;
		} else if (button == InputControlType.RightBumper && UFE.config.blockOptions.parryType == ParryType.TapButton6) {
			return true;
		} else if (button == InputControlType.LeftTrigger && UFE.config.blockOptions.parryType == ParryType.TapButton7) {
			return true;
		} else if (button == InputControlType.RightTrigger && UFE.config.blockOptions.parryType == ParryType.TapButton8) {
			return true;
		} else if (button == InputControlType.Button9 && UFE.config.blockOptions.parryType == ParryType.TapButton9) {
			return true;
		} else if (button == InputControlType.Button10 && UFE.config.blockOptions.parryType == ParryType.TapButton10) {
			return true;
		} else if (button == InputControlType.Button11 && UFE.config.blockOptions.parryType == ParryType.TapButton11) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// A gauge exactly equal to the requirement counts as enough.
	/// </summary>
	bool hasEnoughGauge(float gaugeNeeded)
	{
		if (controlsScript.myInfo.currentGaugePoints < gaugeNeeded) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns a copy so callers can change it freely. It returns null when the current stance has
	/// no cinematic intro.
	/// </summary>
	public MoveInfo GetIntro()
	{
		return InstantiateMove(intro);
	}

	public MoveInfo GetOutro()
	{
		return InstantiateMove(outro);
	}

	/// <summary>
	/// Unity's Instantiate appends "(Clone)" to the copy's name. Restoring the name keeps it equal
	/// to the animation registered in FillMoves, which lookups such as the IsPlaying check in
	/// RestoreAnimationSpeed depend on.
	/// </summary>
	public MoveInfo InstantiateMove(MoveInfo move)
	{
		if (move == null) {
			return null;
		}
		MoveInfo ourMove;
		ourMove = Instantiate(move) as MoveInfo;
		ourMove.name = move.name;

		return ourMove;
	}

	/// <summary>
	/// Returns a copy of the first non-null linkable move, taken from a cancelable or
	/// counter-cancelable link, that needs no buttons or whose link ignores inputs. Links without
	/// linkable moves are skipped.
	/// </summary>
	public MoveInfo GetNextMove(MoveInfo currentMove)
	{
		int linkLength = currentMove.frameLinks.Length;
		if (linkLength == 0) {
			return null;
		}

		for (int i = 0; i < linkLength; i++) {
			FrameLink link = currentMove.frameLinks [i];
			if (link.linkableMoves.Length == 0) {
				continue;
			}

			if (link.cancelable || link.counterCancelable) {
				foreach (MoveInfo move in link.linkableMoves) {
					if (move == null) {
						continue;
					}
					if (move.buttonExecution.Length == 0 || link.ignoreInputs) {
						return InstantiateMove (move);
					}
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Empties the press buffer, resets the last press time and zeroes every charge value, so the
	/// next press starts a new sequence.
	/// </summary>
	public void ClearLastButtonSequence()
	{ 
		lastButtonPresses.Clear ();
		lastTimePress = 0;
		foreach (InputControlType item in System.Enum.GetValues(typeof(InputControlType)))
		{
			chargeValues[item] = 0;
		}
	}

	bool checkExecutionState(InputControlType[] inputControlTypeArr, bool inputUp)
	{
		if(inputUp && lastButtonPresses.Count > 0 && inputControlTypeArr[0].Equals(lastButtonPresses.ToArray()[lastButtonPresses.Count - 1])){
			return false;
		}

		return true;
	}
	

	public MoveInfo GetMove(InputControlType[] inputControlTypeArr, float charge, MoveInfo currentMove, bool inputUp = false)
	{
		return GetMove (inputControlTypeArr, charge, currentMove, inputUp, false);
	}

	/// <summary>
	/// Works in two passes. The first pass runs only within executionTiming of the previous press
	/// and tests sequence moves against the buffer before this press is added. The second pass
	/// records the press and then tests moves that have no sequence.
	/// </summary>
	public MoveInfo GetMove(InputControlType[] inputControlTypeArr, float charge, MoveInfo currentMove, bool inputUp, bool forceExecution)
	{
		// For example, with executionTiming 0.3 and a previous press at 10.0, a press at 10.2 runs
		// this pass. A press at 10.5 skips it and clears the buffer below.
		if (inputControlTypeArr.Length > 0 && ufe.CurrentTime - lastTimePress <= controlsScript.myInfo.executionTiming) {
			foreach (MoveInfo move in moves) {
				if (move == null) {
					continue;
				}
				MoveInfo ourMove = TestMoveExecution (move, currentMove, inputControlTypeArr, inputUp, true);
				if (ourMove != null) {
					return ourMove;
				}
			}
		}

		if (inputControlTypeArr.Length > 0) {
			if (ufe.CurrentTime - lastTimePress > controlsScript.myInfo.executionTiming) {
				this.ClearLastButtonSequence ();
			}

			// Forced executions leave the buffer and timer unchanged. A release is recorded only
			// when its charge exceeds executionTiming.
			if (!forceExecution) {
				lastTimePress = ufe.CurrentTime;

				if (!inputUp || charge > controlsScript.myInfo.executionTiming) {
					lastButtonPresses.Add (new ButtonSequenceRecord (inputControlTypeArr [0], charge));
				}
			}

			// No null check is needed here because TestMoveExecution returns null for a null move.
			foreach (MoveInfo move in moves) {
				MoveInfo ourMove = TestMoveExecution (move, currentMove, inputControlTypeArr, inputUp, false ,forceExecution);
				if (ourMove != null) {
					return ourMove;
				}
			}
		}

		return null;
	}

	private bool searchMove(string moveName, FrameLink[] frameLinks)
	{
		return searchMove (moveName, frameLinks, false);
	}

	/// <summary>
	/// A link counts when the current frame is inside its active window, or, if the link allows
	/// buffering, up to executionBufferTime frames before the window. For example, with a window of
	/// 10 to 20 and a buffer of 3, frame 7 counts only when allowBuffer is set.
	/// </summary>
	private bool searchMove(string moveName, FrameLink[] frameLinks, int currentFrame)
	{
		int length = frameLinks.Length;
		for (int i = 0; i < length; i++) {
			FrameLink link = frameLinks [i];
			if ((currentFrame >= link.activeFramesBegins && currentFrame <= link.activeFramesEnds) || (currentFrame >= (link.activeFramesBegins - UFE.config.executionBufferTime) && currentFrame <= link.activeFramesEnds && link.allowBuffer)) {
				foreach (MoveInfo move in link.linkableMoves) {
					if (move != null) {
						if (moveName == move.moveName) {
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Only cancelable links are searched. With ignoreConditions set, only links marked
	/// ignorePlayerConditions count, which lets TestMoveExecution skip its condition checks for
	/// moves linked that way.
	/// </summary>
	private bool searchMove(string moveName, FrameLink[] frameLinks, bool ignoreConditions)
	{
		int length = frameLinks.Length;
		for (int i = 0; i < length; i++) {
			FrameLink link = frameLinks [i];
			if (link.cancelable == true) {
				if (ignoreConditions == true && link.ignorePlayerConditions == false) {
					continue;
				}
				foreach (MoveInfo move in link.linkableMoves) {
					if (move == null) {
						continue;
					}
					if (moveName == move.moveName) {
						return true;
					}
				}
			}
		}
		return false;
	}
	
	private bool searchMove(string moveName, MoveInfo[] moves)
	{
		foreach (MoveInfo move in moves) {
			if (move == null) {
				continue;
			}
			if (moveName == move.moveName) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Searches only the current stance's moves, matching by moveName.
	/// </summary>
	public bool HasMove(string moveName)
	{
		foreach (MoveInfo move in moves) {
			if (move != null && moveName == move.moveName) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Applies the condition checks without any button or frame test, and with the crouch bypass
	/// for self conditions. When a move is current, its cancelable links must contain the
	/// candidate.
	/// </summary>
	public bool ValidateMoveExecution(MoveInfo move)
	{
		// Conditions
		if (!ValidateMoveStances (move.selfConditions, controlsScript, true)) {
			return false;
		}
		if (!ValidateMoveStances (move.opponentConditions, controlsScript.opControlsScript)) {
			return false;
		}
		if (!ValidadeBasicMove (move.selfConditions, controlsScript)) {
			return false;
		}
		if (!ValidadeBasicMove (move.opponentConditions, controlsScript.opControlsScript)) {
			return false;
		}
		if (!hasEnoughGauge (move.gaugeUsage)) {
			return false;
		}

		if (move.previousMoves.Length > 0 && controlsScript.currentMove == null) {
			return false;
		}

		// Reaching this check with previous moves listed means the line above has already ruled
		// out a null current move.
		if (move.previousMoves.Length > 0 && !searchMove (controlsScript.currentMove.moveName, move.previousMoves)) {
			return false;
		}

		if (controlsScript.currentMove != null && controlsScript.currentMove.frameLinks.Length == 0) {
			return false;
		}

		if (controlsScript.currentMove != null && !searchMove (move.moveName, controlsScript.currentMove.frameLinks)) {
			return false;
		}

		return true;
	}

	public bool ValidateMoveStances (PlayerConditions conditions, ControlsScript cScript)
	{
		return ValidateMoveStances (conditions, cScript, false);
	}

	/// <summary>
	/// An empty state list accepts any state. Otherwise the result is true when at least one entry
	/// passes all its filters, because a later failing entry never resets the flag.
	/// </summary>
	public bool ValidateMoveStances (PlayerConditions conditions, ControlsScript cScript, bool bypassCrouchStance)
	{
		bool validated = conditions.possibleMoveStates.Length > 0 ? false : true;

		foreach (PossibleMoveStates possibleMoveState in conditions.possibleMoveStates) {
			if (possibleMoveState.possibleState != cScript.currentState) {
				// With the bypass on and the character standing, an entry for a different state is
				// still evaluated instead of skipped.
				if (!bypassCrouchStance || (bypassCrouchStance && cScript.currentState != PossibleStates.Stand)) {
					continue;
				}
			}
			// Proximity bounds are percentages. For example, proximityRangeBegins 20 rejects
			// normalized distances below 0.2.
			if (cScript.normalizedDistance < possibleMoveState.proximityRangeBegins / 100f) {
				continue;
			}
			if (cScript.normalizedDistance > possibleMoveState.proximityRangeEnds / 100f) {
				continue;
			}

			if (cScript.currentState == PossibleStates.Stand) {
				if (!possibleMoveState.standBy && cScript.currentSubState == SubStates.Standing) {
					continue;
				} 
				if (!possibleMoveState.movingBack && cScript.currentSubState == SubStates.MovingBack) {
					continue;
				}
				if (!possibleMoveState.movingForward && cScript.currentSubState == SubStates.MovingForward) {
					continue;
				}
			} else if (cScript.currentState == PossibleStates.StraightJump || cScript.currentState == PossibleStates.ForwardJump || cScript.currentState == PossibleStates.BackJump) {
				if (cScript.normalizedJumpArc < possibleMoveState.jumpArcBegins / 100f) {
					continue;
				} 
				if (cScript.normalizedJumpArc > possibleMoveState.jumpArcEnds / 100f) {
					continue;
				}
			}
			if (!possibleMoveState.blocking && (cScript.currentSubState == SubStates.Blocking || cScript.isBlocking)) {
				continue;
			}
			// The stunned filter is not applied to entries for the Down state.
			if (!possibleMoveState.stunned && (possibleMoveState.possibleState != PossibleStates.Down) && cScript.currentSubState == SubStates.Stunned) {
				continue;
			}

			validated = true;
		}
		return validated;
	}

	/// <summary>
	/// Finds the first active limb within the configured distance and stores it on controlsScript
	/// as the member to throw.
	/// </summary>
	bool ValidateLimbDistance()
	{
		if (ufe.activateLimbs.Count > 0) {
			for (int i = 0; i < ufe.activateLimbs.Count; i++) {
				MemberObject member = ufe.activateLimbs [i];

				float distance = Vector3.Distance (transform.position, member.targetPosition);
				if (distance <= ufe.UFE_Config.useLimbOptions.distanceToUse) {
					controlsScript.currentMemberObjectThrown = member;
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Finds the first usable object within that object's own distanceToUse and stores it on
	/// controlsScript.
	/// </summary>
	bool ValidateUsableObjectDistance()
	{
		if (ufe.usableObjects.Count > 0) {
			for (int i = 0; i < ufe.usableObjects.Count; i++) {
				UsableObject obj = ufe.usableObjects[i];
				
				float distance = Vector3.Distance (transform.position, obj.transform.position);
				if (distance <= obj.distanceToUse) {
					controlsScript.currentUsableObjectThrown = obj;
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// An empty limitation list allows any basic move. Otherwise the character's current basic move
	/// must appear in it.
	/// </summary>
	public bool ValidadeBasicMove(PlayerConditions conditions, ControlsScript cScript)
	{
		if (conditions.basicMoveLimitation.Length == 0) {
			return true;
		}
		
		if (System.Array.IndexOf(conditions.basicMoveLimitation, cScript.currentBasicMove) != -1) {
			return true;
		}

		return false;
	}

	private MoveInfo TestMoveExecution(MoveInfo move, MoveInfo currentMove, InputControlType[] inputControlTypeArr, bool inputUp, bool fromSequence)
	{
		return TestMoveExecution (move, currentMove, inputControlTypeArr, inputUp, fromSequence, false);
	}

	/// <summary>
	/// Applies gates in order and returns null at the first one that fails. The player-condition
	/// checks are skipped when the current move's cancelable links with ignorePlayerConditions
	/// include this move.
	/// </summary>
	private MoveInfo TestMoveExecution(MoveInfo move, MoveInfo currentMove, InputControlType[] inputControlTypeArr, bool inputUp, bool fromSequence, bool forceExecution)
	{
		if (move == null || controlsScript.movesDisabled)
        {
			return null;
		}

        if (move.gutsMove && ufe.isInGutsMove)
        {
            return null;
        }

        // In this mode only moves that use points and pass the tutorial filter are allowed.
        if (ufe.onlyAllowPlinking) {
			if (!FilterTutorialUMove(move) || move.uPointUsage == 0){
				return null;
			}
		}
		// Conditions
		if (!hasEnoughGauge (move.gaugeUsage)) {
			return null;
		}

		if (move.previousMoves.Length > 0 && currentMove == null) {
			return null;
		}

		if (move.previousMoves.Length > 0 && !searchMove (currentMove.moveName, move.previousMoves)) {
			return null;
		}

		if (controlsScript.isAirRecovering && controlsScript.airRecoveryType == AirRecoveryType.CantMove) {
			return null;
		}
        
        if (currentMove == null || (currentMove != null && !searchMove (move.moveName, currentMove.frameLinks, true))) {
        	if (!ValidateMoveStances (move.selfConditions, controlsScript)) {
				return null;
			}

        	if (!ValidateMoveStances (move.opponentConditions, controlsScript.opControlsScript)) {
        		return null;
        	}

        	if (!ValidadeBasicMove (move.selfConditions, controlsScript)) {
        		return null;
        	}
        	if (!ValidadeBasicMove (move.opponentConditions, controlsScript.opControlsScript)) {
        		return null;
        	}
        }

		// Sorts the caller's array and the move's button array in place, so the comparison ignores
		// press order. For example, [ActionB, ActionA] matches [ActionA, ActionB].
		System.Array.Sort (inputControlTypeArr);
		System.Array.Sort (move.buttonExecution);

		if (fromSequence) {
			if (move.buttonSequence.Length == 0) {
				return null;
			}

			// A charge move needs at least one buffered record of its first sequence button held
			// for at least chargeTiming.
			if (move.chargeMove) {
				bool checkChargeValue = false;
				foreach (ButtonSequenceRecord record in lastButtonPresses) {
					if (record.InputControlType == move.buttonSequence[0] && record.chargeTime >= move.chargeTiming) {
						checkChargeValue = true;
					}
				}
				if (!checkChargeValue) {
					return null;
				}
			}

			// Only uncharged presses form the sequence, plus charged presses of the first sequence
			// button when negative edge is allowed.
			List<InputControlType> lastInputs = new List<InputControlType> ();
			foreach (ButtonSequenceRecord record in lastButtonPresses) {
				if (record.chargeTime == 0 || (move.allowNegativeEdge && record.InputControlType == move.buttonSequence[0])) {
					lastInputs.Add (record.InputControlType);
				}
			}

			// Compares the buffer's tail to the sequence. For example, inputs [ActionA, Down,
			// Forward] and sequence [Down, Forward] give a firstIndex of 1, so the slice [Down,
			// Forward] matches.
			if (lastInputs.Count >= move.buttonSequence.Length) {
				InputControlType[] CompareLastInputs;
				
				int firstIndex = lastInputs.Count - move.buttonSequence.Length;
				if(firstIndex < 0)
				{
					firstIndex = 0;
				}

				// Leniency widens the window back by leniencyBuffer entries and then picks the
				// sequence out of it in order. For example, [Down, Back, Forward] yields [Down,
				// Forward]. ArrayIntersect returns null when an element is missing, which makes
				// ArraysEqual fail.
				if (move.allowInputLeniency) {
					firstIndex = firstIndex - move.leniencyBuffer;
					if (firstIndex < 0) {
						firstIndex = 0;
					}
					CompareLastInputs = lastInputs.GetRange(firstIndex, (lastInputs.Count - firstIndex)).ToArray();
					CompareLastInputs = ArrayIntersect<InputControlType> (move.buttonSequence, CompareLastInputs);
				} else {
					CompareLastInputs = lastInputs.GetRange (firstIndex, move.buttonSequence.Length).ToArray ();
				}

				if (!ArraysEqual (CompareLastInputs, move.buttonSequence)) {
					return null;
				}
			} else {
				return null;
			}
		} else if (move.buttonSequence.Length > 0) {
			return null;
		}

		if (!inputUp && !move.onPressExecution) {
			return null;
		}
		if (inputUp && !move.onReleaseExecution) {
			return null;
		}

		if (!ArraysEqual (inputControlTypeArr, move.buttonExecution)) {
			return null;
		}

		// A stored move with the same name is returned as it is, not as a new copy.
		if (controlsScript.storedMove != null && move.moveName == controlsScript.storedMove.moveName) {
			return controlsScript.storedMove;
		}

		// Limb and object distance checks apply only when no move is playing. They also record the
		// chosen limb or object on controlsScript.
		if (move.useLimb && controlsScript.currentMove == null) {
			if (!ValidateLimbDistance ()) {
				return null;
			}
			
			if (move.isHeal && controlsScript.HasAllLimbs()) {
				return null;
			}
		}

		if (move.isObjectThrow && controlsScript.currentMove == null){
			if (!ValidateUsableObjectDistance ()) {
				return null;
			}
		}

		// The move fires when nothing is playing, when execution is forced, when the current move
		// links to it within the frame window, or when the config buffers any move.
		if (currentMove == null || forceExecution || searchMove (move.moveName, currentMove.frameLinks, currentMove.currentFrame) || UFE.config.executionBufferType == ExecutionBufferType.AnyMove) {
			MoveInfo ourMove = InstantiateMove (move);

			if (controlsScript.currentState == PossibleStates.StraightJump || controlsScript.currentState == PossibleStates.ForwardJump || controlsScript.currentState == PossibleStates.BackJump) {
				if (totalAirMoves >= controlsScript.myInfo.possibleAirMoves) {
					return null;
				}
			}

			return ourMove;
		} else {
			return null;
		}
	}

	/// <summary>
	/// Allows a move only in tutorial section 7, subsections 1 to 5, and only when its point action
	/// matches that subsection. In every other case it returns false, so plinking-only mode then
	/// rejects all moves.
	/// </summary>
	bool FilterTutorialUMove(MoveInfo move)
	{
		if (Singleton<FlowControl>.instance.tutorialSection == 7 && Singleton<FlowControl>.instance.subTutorialSection == 1) {
			if (move.upointAction == Upoints.fillguts) {
				return true;
			}
		}else if (Singleton<FlowControl>.instance.tutorialSection == 7 && Singleton<FlowControl>.instance.subTutorialSection == 2) {
			if (move.upointAction == Upoints.dodge) {
				return true;
			}
		}else if (Singleton<FlowControl>.instance.tutorialSection == 7 && Singleton<FlowControl>.instance.subTutorialSection == 3) {	
			if (move.upointAction == Upoints.throwlimb) {
				return true;
			}
		}else if (Singleton<FlowControl>.instance.tutorialSection == 7 && Singleton<FlowControl>.instance.subTutorialSection == 4) {
			if (move.upointAction == Upoints.throwobject) {
				return true;
			}
		}else if (Singleton<FlowControl>.instance.tutorialSection == 7 && Singleton<FlowControl>.instance.subTutorialSection == 5) {
			if (move.upointAction == Upoints.none) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// An ordered match of a1 inside a2. Each search resumes at the last match index, not after it,
	/// so a1 [Down, Down] against a2 [Down, Forward] matches index 0 twice and returns [Down,
	/// Down].
	/// </summary>
	T[] ArrayIntersect<T>(T[] a1, T[] a2)
	{
		if (a1 == null || a2 == null)
			return null;
		
		EqualityComparer<T> comparer = EqualityComparer<T>.Default;
		List<T> intersection = new List<T>();
		
		int last = 0;
		for (int i = 0; i < a1.Length; i++) {
			bool found = false;
			for (int j = last; j < a2.Length; j++) {
				if (comparer.Equals(a1[i], a2[j])) {
					intersection.Add(a2[j]);
					last = j;
					found = true;
					break;
				}
			}
			if (!found) {
				return null;
			}
		}
		
		return intersection.ToArray();
	}
	
	/// <summary>
	/// Equal when both arrays are the same instance, or when they have the same length and equal
	/// elements at every index.
	/// </summary>
	bool ArraysEqual<T>(T[] a1, T[] a2)
	{
		if (object.ReferenceEquals (a1, a2))
			return true;
		
		if (a1 == null || a2 == null)
			return false;
		
		if (a1.Length != a2.Length)
			return false;
		
		EqualityComparer<T> comparer = EqualityComparer<T>.Default;
		for (int i = 0; i < a1.Length; i++) {
			if (!comparer.Equals (a1[i], a2[i])) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Destroys the clip objects held in every stance slot's animation list. Unfilled slots have
	/// the empty lists created in Awake.
	/// </summary>
	void OnDestroy() 
	{
		for(int i = 0; i < 16; i++)
		{
			for(int x = 0; x < allAnimations[i].Count; x++)
			{
				Destroy(allAnimations[i][x].clip);
			}
		}
	}
}
