// Stand-in for UFE's MoveInfo asset: one attack move (inputs, frames, hits, links, effects, forces, conditions) plus the run-time state of its playing copy.
using InControl;
using UnityEngine;

public class MoveInfo : ScriptableObject
{
	private static MoveInfo defaultMove;

	// A move with a single default hit, for callers that need one when a move has none.
	public static MoveInfo DefaultMove
	{
		get
		{
			if (defaultMove == null) {
				defaultMove = CreateInstance<MoveInfo>();
				defaultMove.hits = new Hit[] { new Hit() };
			}
			return defaultMove;
		}
	}

	public string moveName;
	public string description;
	public MoveClassification moveClassification = new MoveClassification();
	public bool specialMove;
	public bool gutsMove;
	public GutsMoves gutsMoveID;
	public GutsMoveOption gutsMoveOption = new GutsMoveOption();
	public bool executeWhileInGutsMove;
	public bool receiveGUTSMoves;

	public AnimationClip animationClip;
	public WrapMode wrapMode;
	public float animationSpeed = 1;
	public bool fixedSpeed;
	public AnimSpeedKeyFrame[] animSpeedKeyFrame = new AnimSpeedKeyFrame[0];
	public bool applyRootMotion;
	public bool disableHeadLook;
	public bool overrideBlendingIn;
	public bool overrideBlendingOut;
	public float blendingIn;
	public float blendingOut;
	public string blendShape = "";
	public int blendShapeActivationFrame;

	public int fps = 60;
	public int totalFrames;
	public int startUpFrames;
	public int activeFrames;
	public int recoveryFrames;

	public bool forceMirrorLeft;
	public bool forceMirrorRight;
	public bool invertRotationLeft;
	public bool invertRotationRight;
	public bool autoCorrectRotation;
	public int frameWindowRotation;

	public InputControlType[] buttonSequence = new InputControlType[0];
	public InputControlType[] buttonExecution = new InputControlType[0];
	public bool chargeMove;
	public float chargeTiming;
	public bool allowInputLeniency;
	public int leniencyBuffer;
	public bool allowNegativeEdge;
	public bool onPressExecution = true;
	public bool onReleaseExecution;
	public MoveInfo[] previousMoves = new MoveInfo[0];
	public PlayerConditions selfConditions = new PlayerConditions();
	public PlayerConditions opponentConditions = new PlayerConditions();
	public PossibleMoveStates[] possibleMoveStates = new PossibleMoveStates[0];

	public float gaugeUsage;
	public float gaugeGainOnMiss;
	public float gaugeGainOnHit;
	public float gaugeGainOnBlock;
	public float opGaugeGainOnHit;
	public float opGaugeGainOnBlock;
	public float opGaugeGainOnParry;
	public int uPointUsage;
	public Upoints upointAction;
	public bool isHeal;
	public float healAmount;
	public bool useLimb;
	public bool isObjectThrow;

	public Hit[] hits = new Hit[0];
	public FrameLink[] frameLinks = new FrameLink[0];
	public BlockArea blockableArea = new BlockArea();
	public ArmorOptions armorOptions = new ArmorOptions();
	public InvincibleBodyParts[] invincibleBodyParts = new InvincibleBodyParts[0];
	public bool hitAnimationOverride;
	public StandUpOptions standUpOptions;
	public Projectile[] projectiles = new Projectile[0];
	public MoveParticleEffect[] particleEffects = new MoveParticleEffect[0];
	public MoveAttachedEffect[] attachedEffects = new MoveAttachedEffect[0];
	public AppliedForce[] appliedForces = new AppliedForce[0];
	public SlowMoEffect[] slowMoEffects = new SlowMoEffect[0];
	public CameraShakeOptions[] cameraShakeOptions = new CameraShakeOptions[0];
	public BodyPartVisibilityChange[] bodyPartVisibilityChanges = new BodyPartVisibilityChange[0];
	public StanceChange[] stanceChanges = new StanceChange[0];
	public GutsMoveCinematicsUnit[] cinematics = new GutsMoveCinematicsUnit[0];
	public HitSoundType hitSoundType;
	public bool useVoiceOverSound;
	public HitSoundVoiceOver hitSoundVoiceOver;

	public int currentFrame;
	public float currentTick;
	public int overrideStartupFrame;
	public float animationSpeedTemp;
	public CurrentFrameData currentFrameData;
	public bool cancelable;
	public bool hitConfirmOnStrike;
	public bool hitConfirmOnBlock;
	public bool hitConfirmOnParry;
}
