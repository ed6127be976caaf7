/*
 * Stores every Hit setting as a flat set of public fields, with no logic. Many values come in
 * pairs where a bool sits beside the value it concerns, such as overrideHitAnimationBlend with
 * newHitBlendingIn, or overrideAirRecoveryType with newAirRecoveryType. The struct does not tie
 * these together, so setting one leaves the other unchanged. Arrays such as hurtBoxes,
 * slowMoEffects and the three camera lists are copied as references, not cloned.
 */
namespace Assets.Scripts.GameState.Serializers
{
    public struct SerializedDataHit
    {
        public MoveInfo throwMove;
        public MoveInfo techMove;
        public Sizes spaceBetweenHits;
        public HitConfirmType hitConfirmType;
        public HitSoundType hitSoundType;
        public MoveParticleEffect[] additionalHitEffects;
        public SlowMoEffect[] slowMoEffects;
        public HurtBox[] hurtBoxes;
        public CameraCinematicNew[] cameraMovementsHitCam01;
        public CameraCinematicNew[] cameraMovementsHitCam02;
        public CameraCinematicNew[] cameraMovementsHitCam03;
        /// <summary>
        /// Holds a reference to a Hit and is null in a default struct.
        /// </summary>
        public Hit __serializedObjectTarget;
        /// <summary>
        /// These are frame counts, and no check here keeps activeFramesBegin at or below
        /// activeFramesEnds.
        /// </summary>
        public int activeFramesBegin;
        public int activeFramesEnds;
        public bool techable;
        public bool armorBreaker;
        public bool continuousHit;
        public bool unblockable;
        public bool groundHit;
        public bool crouchingHit;
        public bool airHit;
        public bool stunHit;
        public bool downHit;
        public bool resetPreviousHitStun;
        public bool resetCrumples;
        public bool overrideSlowMotion;
        public bool slowMoHitEditor;
        public bool overrideHitEffects;
        public bool overrideEffectSpawnPoint;
        public HitEffectSpawnPoint spawnPoint;
        public bool overrideHitAnimationBlend;
        public float newHitBlendingIn;
        public bool overrideAirRecoveryType;
        public AirRecoveryType newAirRecoveryType;
        public bool instantAirRecovery;
        public bool overrideHitAnimation;
        public BasicMoveReference newHitAnimation;
        public MoveInfo thisMove;
        public bool dismember;
        public bool isProjectile;
        public HitStrengh hitStrength;
        public HitStunType hitStunType;
        public float hitStunOnHit;
        public float hitStunOnBlock;
        public int frameAdvantageOnHit;
        public int frameAdvantageOnBlock;
        public bool damageScaling;
        public DamageType damageType;
        /// <summary>
        /// Damage values are floats, so fractions are kept, and nothing here limits their range or
        /// sign.
        /// </summary>
        public float damageOnHit;
        public float damageOnBlock;
        public bool doesntKill;
        public HitType hitType;
        public bool resetPreviousHorizontalPush;
        public bool resetPreviousVerticalPush;
        /// <summary>
        /// Vector2 is a value type, so pushForce, appliedForce and the two bounce push forces below
        /// are copied with the struct rather than shared.
        /// </summary>
        public UnityEngine.Vector2 pushForce;
        public bool resetPreviousHorizontal;
        public bool resetPreviousVertical;
        public UnityEngine.Vector2 appliedForce;
        public bool cornerPush;
        public bool groundBounce;
        public bool overrideForcesOnGroundBounce;
        public bool resetGroundBounceHorizontalPush;
        public bool resetGroundBounceVerticalPush;
        public UnityEngine.Vector2 groundBouncePushForce;
        public bool wallBounce;
        public bool knockOutOnWallBounce;
        public bool overrideForcesOnWallBounce;
        public bool resetWallBounceHorizontalPush;
        public bool resetWallBounceVerticalPush;
        public UnityEngine.Vector2 wallBouncePushForce;
        public bool bounceOnCameraEdge;
        public bool overrideCameraSpeed;
        public float newMovementSpeed;
        public float newRotationSpeed;
        public float cameraSpeedDuration;
        /// <summary>
        /// The toggles from damageOptionsToggle to groundBounceToggle are thirteen independent
        /// bools, and a default-constructed struct sets all of them false.
        /// </summary>
        public bool damageOptionsToggle;
        public bool hitStunOptionsToggle;
        public bool forceOptionsToggle;
        public bool opponentForceToggle;
        public bool selfForceToggle;
        public bool stageReactionsToggle;
        public bool overrideEventsToggle;
        public bool hitConditionsToggle;
        public bool pullInToggle;
        public bool hurtBoxesToggle;
        public bool additionalHitEffectsToggle;
        public bool wallBounceToggle;
        public bool groundBounceToggle;
        public bool overrideCameraCinematics;
        /// <summary>
        /// Each useCamNN flag sits beside a cameraMovementsHitCamNN array and a stickerTypeNN value
        /// with the same number. The three sets are stored independently of one another.
        /// </summary>
        public bool useCam01;
        public bool useCam02;
        public bool useCam03;
        public StickerType stickerType01;
        public StickerType stickerType02;
        public StickerType stickerType03;
        /// <summary>
        /// This is a string reference, so a default struct leaves it null rather than empty.
        /// </summary>
        public string hitCameraPathID;
        public bool overrideCameraShake;
        public bool disabled;
        public PlayerConditions opponentConditions;
        public HitTypeOptions hitEffects;
        public PullIn pullEnemyIn;
        public PullIn pullSelfIn;
        public CameraShakeOptions cameraShakeHitOptions;
    }
}
