/*
 * Runs one stage hazard from UFE's synchronized fixed step. After Initialize subscribes it to UFE
 * events, DoFixedUpdate advances the hazard's hand-driven animators and calls a behaviour chosen
 * by hazardInfo.hazardType. Most behaviours move or time the hazard and call
 * CalculateCollisionVectors, which tests both players' hitboxes against the hazard hurt box and
 * passes any overlap to CheckCollision for a per-type action. The main action,
 * NormalDismemberActions, dismembers, damages, freezes and pins the player; a per-player timer in
 * DoFixedUpdate later releases them, and a delayed action clears their invulnerability. Countdowns
 * are clamped to exactly zero so that checks against 0 can act as triggers.
 */
using UnityEngine;

public class HazardScript : MonoBehaviour
{
    /// <summary>
    /// Serialized configuration for this hazard. Initialize, SetSpeeds, SetupCinematics and the
    /// moving behaviour also write into it at runtime: movementSpeed and onHitMove.cinematics.
    /// </summary>
    [SerializeField]
    public Hazard hazardInfo;

    /// <summary>
    /// Records the phase most recently entered by whichever method ran last. Several methods
    /// overwrite it within a single fixed step.
    /// </summary>
    public HazardScriptState hazardScriptState;

    public enum HazardScriptState
    {
        Inactive,
        Initializing,
        CheckingCollision,
        Dismembering,
        HazardBehaviour,
        HazardAction,
        ReleasingPlayer,
        DisablingInvulnerabilityhit
    };

    /// <summary>
    /// Cached per-player components. Initialize fills both sets from ufe, and OpponentAdded later
    /// replaces the player 2 set.
    /// </summary>
    private HitBoxesScript p1HitBoxesScript, p2HitBoxesScript;
    private ControlsScript p1ControlsScript, p2ControlsScript;
    private PhysicsScript p1PhysicsScript, p2PhysicsScript;
    /// <summary>
    /// Result of the latest hitbox test against the hurt box. An empty array means no overlap in
    /// that step.
    /// </summary>
    private Vector3[] p1CollisionVectors, p2CollisionVectors;
    /// <summary>
    /// While true, CheckCollision ignores that player's overlaps. NormalDismemberActions sets it,
    /// and either the delayed action from DisableInvulnerability or the respawn-falling reset
    /// clears it.
    /// </summary>
    private bool p1Invulnerable, p2Invulnerable;
    HurtBox hurtBox;
    private bool initialized;

    private float p1CooldownHit, p2CooldownHit;

    /// <summary>
    /// Renderers that receive the blood amount. The array is built only when
    /// hazardInfo.hazardMeshes is non-null.
    /// </summary>
    private Renderer[] hazardMat;     

    /// <summary>
    /// Captured from the transform in Initialize. It anchors every movement offset and is the reset
    /// point for respawn types.
    /// </summary>
    private Vector3 startPosition;
    /// <summary>
    /// Either 1 or -1, passed to AddForce when a player is released. The moving behaviour updates
    /// it unless hazardInfo.fixedLaunchDirection is set.
    /// </summary>
    private int launchDirection;
    /// <summary>
    /// A stuck player is pinned each step and has a release timer running. While either player is
    /// stuck, the moving behaviour halts and the limited duration does not count down.
    /// </summary>
    private bool p1Stuck, p2Stuck;

    /// <summary>
    /// In moving range mode, true means the hazard is heading for the max-offset corner. The
    /// falling behaviour reuses it to mean the hazard has reached its lowered position.
    /// </summary>
    private bool movingRight;

    public float minDistanceFromHazard = 2f;

    /// <summary>
    /// Pause after the hazard reaches a movement target. Movement resumes only once this is clamped
    /// back to exactly 0.
    /// </summary>
    private float stopAtPointCooldown;
    /// <summary>
    /// World positions copied from hazardInfo.movementPoints transforms. Later moves of those
    /// transforms are not followed until ResetMovementPoints runs.
    /// </summary>
    public Vector3[] movementPoints;
    private int movementPointsCurrentPoint;
    private int specificSpeedsCurrentSpeed;

    /// <summary>
    /// Direction flag for come-and-go movement. True walks the point indices upward, false walks
    /// them back down.
    /// </summary>
    private bool going;

    /// <summary>
    /// Random offsets from startPosition used as the current roam target. They are re-rolled on
    /// each arrival.
    /// </summary>
    private float randomRoamRangeX, randomRoamRangeY;

    private float timeToFall;
    private float durationTime;

    /// <summary>
    /// Per-player countdowns for the timed-dismember type. They tick only while that player is in
    /// range.
    /// </summary>
    private float p1TimeToDismember, p2TimeToDismember;

    private float timeToActivate;

	private float timeActive;
    /// <summary>
    /// True during the active window of a timed-activation cycle. Collision is tested only while
    /// this is true.
    /// </summary>
    private bool timedActivationActive;

    private float timeToSpawn;

    private float usageCooldown;

    /// <summary>
    /// Gate for rhythmic hazards: a new cycle may start only while a music block is ready, or while
    /// one is already prepared.
    /// </summary>
    private bool rhythmBlockReady;
    private float additionalInitialBeatTime;
    private float rhythmTimeToActivate;

    /// <summary>
    /// Overlap flags maintained by CheckCollision. The timed, spawning and activation types read
    /// them.
    /// </summary>
    private bool p1InRange, p2InRange;

    private int numberOfMembersDismembered;
    private int numberOfMembersAvailable;

    /// <summary>
    /// Round-robin index into hazardInfo.hazardPool for the next object to activate.
    /// </summary>
    private int hazardPoolCurrentSpawn;

    private int useLimit;

	private UFE ufe;

    /// <summary>
    /// Set when a round ends. DoFixedUpdate then does nothing.
    /// </summary>
    private bool inactive;
    /// <summary>
    /// True during a guts freeze. DoFixedUpdate skips the whole step, including animator updates.
    /// </summary>
    private bool isPaused;
    private float bloodParticlesTime;

    public HazardIDS hazardId;
    public string hazardAudio;
    private Vector3 initialCollisionPoint;

    /// <summary>
    /// Index 0 holds player 1's release countdown and index 1 holds player 2's. CountdownTime
    /// reloads each from hazardInfo.timeStuckInHazard when it fires.
    /// </summary>
    private float[] stuckInHazardTimer = new float[2];

    /// <summary>
    /// Accumulator and interval for the periodic limb-distance check in DoFixedUpdate.
    /// </summary>
    private float timeToCheckMembers_Max, timeToCheckMembers_Current;

    public float indicatorTime, emergencyIndicatorTime, indicatorDistance;

    /// <summary>
    /// Ensures the hazard animators' Activate trigger fires only once per timed-activation cycle.
    /// The matching Deactivate is sent only if Activate was.
    /// </summary>
    private bool animationActivated = false;

    /// <summary>
    /// True once the warning for the current cycle has been issued. The timed-activation behaviour
    /// also uses it to let a rhythmic cycle continue after its block stops being ready.
    /// </summary>
    public bool hasPrepared = false;

    /// <summary>
    /// Animator parameter hashes, computed once so SetTrigger avoids string lookups.
    /// </summary>
    private int a_Activate = Animator.StringToHash("Activate");
    private int a_Deactivate = Animator.StringToHash("Deactivate");

    AudioFightGameplay audioFightgameplay;

    /// <summary>
    /// Blood level written to hazard materials. It rises by hazardInfo.bloodStep on each dismember.
    /// </summary>
    private float currentBloodAmount;
    private string bloodPropertyName = "_FluidAmmount";

    /// <summary>
    /// Only the single-player tutorial initializes the hazard on its own. In every other mode,
    /// something outside this class must call Initialize before the hazard subscribes to UFE's
    /// fixed step and starts to act.
    /// </summary>
    void Awake()
    {
        if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial)
            Initialize();
    }

    /// <summary>
    /// Subscribes the hazard to UFE and audio events and prepares its animators. Most types run the
    /// full Initialize right away. Non-rhythmic timed-activation hazards instead re-run it at each
    /// round start through InitializeFromRound.
    /// </summary>
    public void Initialize()
    {
		ufe = FindObjectOfType<UFE> ();
		if (hazardInfo.hazardType != HazardType.TimedActivation || hazardInfo.isRhythmic) {
			Initialize (ufe.GetControlsScript (1).myInfo, ufe.GetControlsScript (2).myInfo, ufe.currentStage);
			// The audio component is looked up only in this branch. Handlers are added in this
			// order, so for one state change ReadyNewRhythmBlock runs before
			// ReadyRhythmTransition, because multicast delegates invoke in subscription order. On
			// a transition state the transition handler therefore has the last word and leaves
			// rhythmBlockReady false.
			audioFightgameplay = GameObject.FindObjectOfType<AudioFightGameplay> ();
			if (audioFightgameplay != null) {
				audioFightgameplay.OnStateChange += ReadyNewRhythmBlock;
				audioFightgameplay.OnStateChange += ReadyRhythmTransition;
			}
		} else {
			ufe.OnRoundBegins += InitializeFromRound;
		}
		ufe.OnSubTutorialSetup += InitializeSubTutorial;
			
		ufe.OnRoundEnds += EndHazard;

        ufe.OnGutsFreezeStart += PauseHazardAnimation;
        ufe.OnGutsFreezeEnd += ResumeHazardAnimation;
        
		ufe.OnOpponentAdded += OpponentAdded;
        // The hazard ticks on UFE's own fixed-update event rather than Unity's FixedUpdate
        // message. It therefore steps and stops together with UFE's loop.
        ufe.OnFixedUpdate += DoFixedUpdate;

        if(hazardInfo.syncComponent != null)
        {
            print("has hazard sync");
        }

        isPaused = false;

        HazardsManager hazardsManager = FindObjectOfType<HazardsManager>();
        if(hazardsManager != null)
            hazardsManager.LoadHazardsSB(hazardInfo.hazardID);

        // Each animator is disabled so it no longer advances on Unity's own update. DoFixedUpdate
        // calls Animator.Update with Time.fixedDeltaTime instead, keeping animation in step with
        // the hazard logic. AlwaysAnimate keeps off-screen animators from being culled, and
        // network games turn off root motion so animators cannot move transforms.
        if(hazardInfo.hazardAnimators != null)
        {
            for(int i = 0; i < hazardInfo.hazardAnimators.Length; i++)
            {
                hazardInfo.hazardAnimators[i].enabled = false;
                hazardInfo.hazardAnimators[i].cullingMode = AnimatorCullingMode.AlwaysAnimate;
                
                //disable root motion in network
                if(ufe.gameMode == GameMode.NetworkGame)
                    hazardInfo.hazardAnimators[i].applyRootMotion = false;
            }
        }

        if(hazardInfo.indicatorAnimators != null)
        {
            for(int i = 0; i < hazardInfo.indicatorAnimators.Length; i++)
            {
                hazardInfo.indicatorAnimators[i].enabled = false;
                hazardInfo.indicatorAnimators[i].cullingMode = AnimatorCullingMode.AlwaysAnimate;
            
                //disable root motion in network
                if(ufe.gameMode == GameMode.NetworkGame)
                    hazardInfo.indicatorAnimators[i].applyRootMotion = false;
            }
        }
    }

    /// <summary>
    /// Tutorial sub-setup hook. It re-runs the full Initialize with a fresh StageInfo, restarting
    /// the hazard's timers for the new sub-tutorial.
    /// </summary>
    void InitializeSubTutorial()
    {
        StageInfo _stageInfo = new StageInfo(); 

        Initialize(ufe.GetPlayer1ControlsScript().myInfo, ufe.GetPlayer1ControlsScript().myInfo, _stageInfo);
    }

    /// <summary>
    /// Caches both players' controls, hitbox and physics scripts from ufe. It then loads the
    /// countdown fields for the current hazardType from their configured maximums and sets
    /// initialized, which DoFixedUpdate needs before any type behaviour runs. Calling it again
    /// restarts those countdowns.
    /// </summary>
    public void Initialize(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        FrameLog.LogFormat(LogType.Log, "HazardScript.Initialize {0}", this);
        hazardScriptState = HazardScriptState.Initializing;

        launchDirection = 1;

        // Read from the current transform, so re-initializing while a moving hazard is away from
        // its start moves the anchor for every offset.
        startPosition = this.transform.position;
        hurtBox = new HurtBox();
        p1ControlsScript = ufe.GetPlayer1ControlsScript();
        p2ControlsScript = ufe.GetPlayer2ControlsScript();
        p1HitBoxesScript = p1ControlsScript.GetHitBoxesScript();
        p2HitBoxesScript = p2ControlsScript.GetHitBoxesScript();
        p1PhysicsScript = p1ControlsScript.myPhysicsScript;
        p2PhysicsScript = p2ControlsScript.myPhysicsScript;

        hurtBox = hazardInfo.hurtBox;
        durationTime = hazardInfo.durationTimeMax;
        bloodParticlesTime = 0;

        minDistanceFromHazard = hazardInfo.minDistanceFromHazard;
        timeToCheckMembers_Max = hazardInfo.timeToCheckMembers_Max;

        switch(hazardInfo.hazardType)
        {
            case HazardType.Fixed:
                break;
            case HazardType.Falling:
                timeToFall = hazardInfo.timeToFallMax;
                break;
            case HazardType.TimedDismember:
                p1TimeToDismember = hazardInfo.timeToDismemberMax;
                p2TimeToDismember = hazardInfo.timeToDismemberMax;
                break;
            case HazardType.TimedActivation:
                timeToActivate = hazardInfo.timeToActivateMax;
                timeActive = hazardInfo.timeActiveMax;
                indicatorTime = hazardInfo.indicatorTime;
                emergencyIndicatorTime = hazardInfo.emergencyIndicatorTime;
                indicatorDistance = hazardInfo.indicatorDistance;
                break;
            case HazardType.Spawning:
                timeToSpawn = hazardInfo.timeToSpawnMax;
                hazardPoolCurrentSpawn = 0;
                break;
            case HazardType.Activation:
                useLimit = hazardInfo.useLimit;
                usageCooldown = 0;
                break;
            case HazardType.Moving:
                specificSpeedsCurrentSpeed = 0;

                // The specific-speed list is applied after the random speed, so it wins when both
                // options are set. SetSpeeds then advances the list index from 0 on each arrival.
                if(hazardInfo.randomSpeed)
                    hazardInfo.movementSpeed = ufe.Random.Range(hazardInfo.randomSpeedMin, hazardInfo.randomSpeedMax);

                if(hazardInfo.usesSpecificSpeeds)
                    hazardInfo.movementSpeed = hazardInfo.specificSpeeds[specificSpeedsCurrentSpeed];

                if(hazardInfo.randomMovement)
                    movementPointsCurrentPoint = ufe.Random.Range(0, hazardInfo.movementPoints.Length);
                else
                    movementPointsCurrentPoint = 0;

                // The copy is made only when point movement is on and points exist. If no points
                // exist, the moving behaviour logs an error every step instead of moving.
                if(hazardInfo.movementByPoints && hazardInfo.movementPoints.Length > 0)
                {
                    movementPoints = new Vector3[hazardInfo.movementPoints.Length];

                    for(int i = 0; i < hazardInfo.movementPoints.Length; i++)
                    {
                        movementPoints[i] = hazardInfo.movementPoints[i].position;
                    }
                }

                if(hazardInfo.isComeAndGo)
                    going = true;

                // The first roam target is rolled here, whatever movement mode is active.
                randomRoamRangeX = ufe.Random.Range(hazardInfo.movementRangeXMin, hazardInfo.movementRangeXMax);
                randomRoamRangeY = ufe.Random.Range(hazardInfo.movementRangeYMin, hazardInfo.movementRangeYMax);
                break;
            case HazardType.Draining:
                break;
            case HazardType.Environment:
                timeToActivate = hazardInfo.timeToActivateMax;
                timeActive = hazardInfo.timeActiveMax;
                indicatorTime = hazardInfo.indicatorTime;
                emergencyIndicatorTime = hazardInfo.emergencyIndicatorTime;
                indicatorDistance = hazardInfo.indicatorDistance;
                break;
        }
            
        if(hazardInfo.hazardMeshes != null)
        {
            hazardMat = new Renderer[hazardInfo.hazardMeshes.Length];
            for(int i = 0; i < hazardInfo.hazardMeshes.Length; i++)
            {
                hazardMat[i] = hazardInfo.hazardMeshes[i].GetComponent<Renderer>();
            }
        }

        initialized = true;

        // Spawn and respawn types start hidden and stay idle, because DoFixedUpdate returns while
        // the object is inactive, until something such as a spawning hazard's pool activates them.
        if(hazardInfo.isSpawn || hazardInfo.isRespawnType)
            gameObject.SetActive(false);

        stuckInHazardTimer[0] = hazardInfo.timeStuckInHazard;
        stuckInHazardTimer[1] = hazardInfo.timeStuckInHazard;
        timeToCheckMembers_Current = 0;
        // These constants replace the values copied from hazardInfo above. Limb checks therefore
        // run every 2 seconds and push limbs within 2 units.
        timeToCheckMembers_Max = 2f;
        minDistanceFromHazard = 2f;

        // The warning cannot start before the cycle does, and the emergency warning is halved when
        // it exceeds it. Example: indicatorTime 3 with timeToActivateMax 2 becomes 2, then
        // emergencyIndicatorTime 2.5 exceeds 2 and becomes 1.
        if(indicatorTime > hazardInfo.timeToActivateMax)
            indicatorTime = hazardInfo.timeToActivateMax;

        if(emergencyIndicatorTime > indicatorTime)
            emergencyIndicatorTime = indicatorTime / 2;
    }

   /// <summary>
   /// Round-start hook, subscribed only for non-rhythmic timed-activation hazards. It restarts
   /// their activation cycle each round.
   /// </summary>
   void InitializeFromRound(int value)
   {
		Initialize (ufe.GetControlsScript (1).myInfo, ufe.GetControlsScript (2).myInfo, ufe.currentStage);
   }

    /// <summary>
    /// Rebuilds onHitMove's cinematics before each hit: one unit targeting this hazard's transform
    /// when a unit is configured, otherwise an empty array.
    /// </summary>
    void SetupCinematics()
    {
        if(hazardInfo.cinematicsUnit != null)
        {
            this.hazardInfo.onHitMove.cinematics = new GutsMoveCinematicsUnit[1];
            this.hazardInfo.cinematicsUnit.currentAdditionalTarget = transform;
            this.hazardInfo.onHitMove.cinematics[0] = this.hazardInfo.cinematicsUnit;
        }
        else
            this.hazardInfo.onHitMove.cinematics = new GutsMoveCinematicsUnit[0];
    }

    /// <summary>
    /// Points the player 2 references at a newly added opponent. The next CalculateCollisionVectors
    /// then tests the new character.
    /// </summary>
    void OpponentAdded(ControlsScript _controlsScript)
    {
        p2ControlsScript = _controlsScript;
        p2HitBoxesScript = p2ControlsScript.GetHitBoxesScript();
        p2PhysicsScript = p2ControlsScript.myPhysicsScript;
    }

    /// <summary>
    /// Per-step driver. It returns while the object is disabled, after the round has ended, or
    /// during a guts freeze, and in those cases neither animators nor timers advance.
    /// </summary>
    void DoFixedUpdate()
    {
        if (!this.isActiveAndEnabled)
            return;

        if (this.inactive)
            return;

        if (this.isPaused)
            return;

        if(hazardInfo.hazardAnimators != null)
        {
            for (int i = 0; i < hazardInfo.hazardAnimators.Length; i++)
            {
                hazardInfo.hazardAnimators[i].Update(Time.fixedDeltaTime);
            }
        }

        if(hazardInfo.indicatorAnimators != null)
        {
            for(int i = 0; i < hazardInfo.indicatorAnimators.Length; i++)
            {
                hazardInfo.indicatorAnimators[i].Update(Time.fixedDeltaTime);
            }
        }

        if (initialized)
        {
            // The hurt box follows the transform before the behaviour runs. Because the moving
            // behaviour tests collision before moving, each step tests the position the hazard had
            // at the start of that step.
            hurtBox.position = gameObject.transform.position;

            switch (hazardInfo.hazardType)
            {
                case HazardType.Fixed:
                    FixedHazardBehaviour();
                    break;
                case HazardType.Moving:
                    MovingHazardBehaviour();
                    break;
                case HazardType.Falling:
                    FallingHazardBehaviour();
                    break;
                case HazardType.Draining:
                    DrainingHazardBehaviour();
                    break;
                case HazardType.TimedDismember:
                    TimedHazardBehaviour();
                    break;
                case HazardType.TimedActivation:
                    TimedActivationHazardBehaviour();
                    break;
                case HazardType.Spawning:
                    SpawningHazardBehaviour();
                    break;
                case HazardType.Environment:
                    EnvironmentHazardBehaviour();
                    break;
                case HazardType.Activation:
                    ActivationHazardBehaviour();
                    break;

            }

            // A pinned player is re-lerped toward the stuck offset on every step they remain
            // stuck.
            if(hazardInfo.fixedStuckPosition)
            {
                if (p1Stuck)
                {
                    StickPlayerToPosition(p1ControlsScript);
                }
                if (p2Stuck)
                {
                    StickPlayerToPosition(p2ControlsScript);
                }
            }

            // The limited duration counts down only while no player is stuck. The falling
            // behaviour waits for it to reach exactly 0.
            if (hazardInfo.hasLimitedTime)
            {
                if (!p1Stuck && !p2Stuck)
                {
                    if (durationTime > 0)
                        durationTime -= Time.fixedDeltaTime;
                    else if (durationTime != 0)
                        durationTime = 0;
                }
            }

            // The particles are switched off on the step after their timer drops below zero.
            // NormalDismemberActions restarts the timer.
            if (hazardInfo.bloodParticles != null)
            {
                if (bloodParticlesTime > 0)
                    bloodParticlesTime -= Time.fixedDeltaTime;
                else if (bloodParticlesTime != 0)
                {
                    bloodParticlesTime = 0;
                    hazardInfo.bloodParticles.SetActive(false);
                }
            }

            // If both players are stuck, the spray follows player 1.
            if (hazardInfo.bloodRotation)
            {
                if (p1Stuck)
                    AdjustBloodRotation(p1ControlsScript);
                else if (p2Stuck)
                    AdjustBloodRotation(p2ControlsScript);
            }

            // Release timers pause while UFE freezes physics. Example: with timeStuckInHazard 0.5
            // and a 0.02 step, a player is released about 26 unfrozen steps after being stuck, and
            // the timer is reloaded to 0.5.
            if (!ufe.freezePhysics)
            {
                if (p1Stuck && CountdownTime(ref stuckInHazardTimer[0], hazardInfo.timeStuckInHazard))
                {

                    ReleasePlayer(p1ControlsScript, p1ControlsScript.myPhysicsScript);
                }
                if (p2Stuck && CountdownTime(ref stuckInHazardTimer[1], hazardInfo.timeStuckInHazard))
                {
                    ReleasePlayer(p2ControlsScript, p2ControlsScript.myPhysicsScript);

                    
                }
            }

            // With the interval of 2 and a 0.02 step, the limb check runs once every 100 steps.
            timeToCheckMembers_Current += Time.fixedDeltaTime;

            if (timeToCheckMembers_Current >= timeToCheckMembers_Max)
            {
                timeToCheckMembers_Current = 0;
                CheckLimbDistance();
            }
        }
    }

    /// <summary>
    /// Counts a timer down by one fixed step and returns false. Once the timer is already at or
    /// below zero, it reloads the timer to the maximum and returns true. Example: from 0.05 with a
    /// 0.02 step the timer goes 0.03, 0.01, -0.01 over three false returns, and the fourth call
    /// returns true.
    /// </summary>
    bool CountdownTime(ref float _timer, float _maxTime)
    {
        if (_timer > 0)
        {
            _timer -= Time.fixedDeltaTime;
            return false;
        }
        else
        {
            _timer = _maxTime;
            return true;
        }
    }

    /// <summary>
    /// Pushes every active limb whose target position lies within minDistanceFromHazard of the
    /// hazard. The hazard's x is passed so the push can point away from it.
    /// </summary>
    void CheckLimbDistance()
    {        
        if(ufe.activateLimbs.Count > 0)
        {
            for (int i = 0; i < ufe.activateLimbs.Count; i++)
            {
                MemberObject _limb = ufe.activateLimbs[i];

                float _distance = Vector3.Distance(transform.position, _limb.targetPosition);

                if(_distance <= minDistanceFromHazard)
                {

                    _limb.PushMember(transform.position.x);

                }

            }
        }

    }

    /// <summary>
    /// Points the blood particles at the player's upper-torso hitbox. If several hitboxes carry
    /// that body part, the last one wins.
    /// </summary>
    void AdjustBloodRotation(ControlsScript ctrlScript)
    {
        for (int i = 0; i < ctrlScript.GetHitBoxesScript().hitBoxes.Length; i++)
        {
            if (ctrlScript.GetHitBoxesScript().hitBoxes[i].bodyPart == BodyPart.upperTorso)
                hazardInfo.bloodParticles.transform.LookAt(ctrlScript.GetHitBoxesScript().hitBoxes[i].position);
        }
    }

    /// <summary>
    /// Chooses the action for one player's overlap. The in-range flags are set only for overlaps
    /// that are not blocked by invulnerability and are cleared only when there is no overlap, so
    /// during invulnerability they keep their previous value. The player is identified by comparing
    /// ctrlScript with the cached controls.
    /// </summary>
    void CheckCollision(Vector3[] collisionVectors, ControlsScript ctrlScript, PhysicsScript physScript, ref bool invulnerable, ref bool playerStuck, ref bool playerInRange)
    {
        hazardScriptState = HazardScriptState.CheckingCollision;

        if (collisionVectors.Length > 0 && !invulnerable)
        {
            if (ctrlScript == p1ControlsScript && !p1InRange)
                p1InRange = true;
            else if (ctrlScript == p2ControlsScript && !p2InRange)
                p2InRange = true;
            
            // Spawning and activation types act only when configured as respawn types. The
            // environment type has no collision action.
            switch (hazardInfo.hazardType)
            {
                case HazardType.Fixed:
                    NormalDismemberActions(ctrlScript, physScript, ref invulnerable, ref playerStuck);
                    break;
                case HazardType.Moving:
                    NormalDismemberActions(ctrlScript, physScript, ref invulnerable, ref playerStuck);
                    break;
                case HazardType.Falling:
                    NormalDismemberActions(ctrlScript, physScript, ref invulnerable, ref playerStuck);
                    break;
                case HazardType.Draining:
                    DrainingHazardActions(ctrlScript, physScript, ref invulnerable);
                    break;
                case HazardType.TimedDismember:
                    TimedHazardActions(ctrlScript, physScript, ref invulnerable, ref playerStuck, ref playerInRange);
                    break;
                case HazardType.TimedActivation:
                    NormalDismemberActions(ctrlScript, physScript, ref invulnerable, ref playerStuck);
                    break;
                case HazardType.Spawning:
                    if (hazardInfo.isRespawnType)
                        NormalDismemberActions(ctrlScript, physScript, ref invulnerable, ref playerStuck);
                    break;
                case HazardType.Activation:
                    if (hazardInfo.isRespawnType)
                        ActivationHazardActions(ctrlScript, physScript, ref invulnerable, ref playerStuck, ref playerInRange);
                    break;
            }
        }
        else if (collisionVectors.Length <= 0)
        {
            if (ctrlScript == p1ControlsScript && p1InRange)
                p1InRange = false;
            else if (ctrlScript == p2ControlsScript && p2InRange)
                p2InRange = false;
        }
    }

    #region Behaviours
    /// <summary>
    /// Fixed hazards do nothing but test collision each step.
    /// </summary>
    public void FixedHazardBehaviour()
    {
        hazardScriptState = HazardScriptState.HazardBehaviour;

        CalculateCollisionVectors();
    }

    public void MovingHazardBehaviour()
    {
        // During a UFE transition the hazard neither tests collision nor moves.
        if (ufe.intransition)
            return;

        hazardScriptState = HazardScriptState.HazardBehaviour;

        CalculateCollisionVectors();

        // Any stuck player halts all movement, so a pinned player stays aligned with the hazard.
        if (!p1Stuck && !p2Stuck)
        {
            if (!hazardInfo.isRespawnType)
            {
                // Arrival pause. All three movement modes below require it to be exactly 0.
                if (stopAtPointCooldown > 0)
                    stopAtPointCooldown -= Time.fixedDeltaTime;
                else if (stopAtPointCooldown != 0)
                    stopAtPointCooldown = 0;
 
                if (hazardInfo.movementByPoints && stopAtPointCooldown == 0)
                {
                    if(hazardInfo.movementPoints.Length == 0)
                    {
                        Debug.LogError("Warning! Please add movement points to " + gameObject.name);
                        return;
                    }

                    // Sequential point movement. The hazard moves at movementSpeed units per
                    // second toward the current point and counts as arrived within 0.1 units.
                    if (movementPointsCurrentPoint < hazardInfo.movementPoints.Length && !hazardInfo.randomMovement)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, movementPoints[movementPointsCurrentPoint], Time.fixedDeltaTime * hazardInfo.movementSpeed);
                    
                        if(!hazardInfo.fixedLaunchDirection)
                        {
                                // A hazard right of its target is moving left, so released players
                                // are launched with direction -1.
                                if (transform.position.x > movementPoints[movementPointsCurrentPoint].x)
                                    launchDirection = -1;
                                else
                                    launchDirection = 1;
                        }
                    
                        if(Vector3.Distance(transform.position, movementPoints[movementPointsCurrentPoint]) < 0.1f)
                        {
                            SetSpeeds();
                            
                            // Come-and-go bounces through the points. With three points the order
                            // is 0, 1, 2, 1, 0, 1, with a pause at each.
                            if(hazardInfo.isComeAndGo && going)
                            {
                                if (movementPointsCurrentPoint == hazardInfo.movementPoints.Length - 1) //vai
                                {
                                    going = false;
                                    movementPointsCurrentPoint -= 1;
                                    stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;
                                }
                                else
                                {
                                    movementPointsCurrentPoint += 1;
                                    stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;
                                }
                            }
                            else if(hazardInfo.isComeAndGo && !going)
                            {
                                if (movementPointsCurrentPoint == 0) //volta
                                {
                                    going = true;
                                    movementPointsCurrentPoint += 1;
                                    stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;
                                }
                                else
                                {
                                    movementPointsCurrentPoint -= 1;
                                    stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;
                                }
                            }
                            else if (!hazardInfo.isComeAndGo)
                            {
                                if (movementPointsCurrentPoint == hazardInfo.movementPoints.Length - 1)
                                {
                                    movementPointsCurrentPoint = 0;
                                    stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;
                                }
                                else
                                {
                                    movementPointsCurrentPoint += 1;
                                    stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;
                                }
                            }
                        }
                    }
                    else if (movementPointsCurrentPoint < hazardInfo.movementPoints.Length && hazardInfo.randomMovement)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, movementPoints[movementPointsCurrentPoint], Time.fixedDeltaTime * hazardInfo.movementSpeed);

                        if (Vector3.Distance(transform.position, movementPoints[movementPointsCurrentPoint]) < 0.1f)
                        {
                            SetSpeeds();
                            movementPointsCurrentPoint = ufe.Random.Range(0, hazardInfo.movementPoints.Length);
                            stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax; //adiciona delay entre os pontos
                        }
                    }
                }
                else if (!hazardInfo.randomMovement && stopAtPointCooldown == 0 )
                {
                    if (!movingRight)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(startPosition.x + hazardInfo.movementRangeXMin, startPosition.y + hazardInfo.movementRangeYMin, transform.position.z), Time.fixedDeltaTime * hazardInfo.movementSpeed);

                        if(transform.position.x - (startPosition.x + hazardInfo.movementRangeXMin) > -0.1f && transform.position.x - (startPosition.x + hazardInfo.movementRangeXMin) < 0.1f)
                        {
                            if (transform.position.y - (startPosition.y + hazardInfo.movementRangeYMin) > -0.1f && transform.position.y - (startPosition.y + hazardInfo.movementRangeYMin) < 0.1f)
                            {
                                SetSpeeds();
                                stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;
                                movingRight = true;

                                if(!hazardInfo.fixedLaunchDirection)
                                    launchDirection = 1;
                            }
                        }
                        
                    }
                    else
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(startPosition.x + hazardInfo.movementRangeXMax, startPosition.y + hazardInfo.movementRangeYMax, transform.position.z), Time.fixedDeltaTime * hazardInfo.movementSpeed);

                        if (transform.position.x - (startPosition.x + hazardInfo.movementRangeXMax) > -0.1f && transform.position.x - (startPosition.x + hazardInfo.movementRangeXMax) < 0.1f)
                        {
                            if (transform.position.y - (startPosition.y + hazardInfo.movementRangeYMax) > -0.1f && transform.position.y - (startPosition.y + hazardInfo.movementRangeYMax) < 0.1f)
                            {
                                SetSpeeds();
                                stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;
                                movingRight = false;

                                if (!hazardInfo.fixedLaunchDirection)
                                    launchDirection = -1;
                            }
                        }
                    }
                }
                else if (stopAtPointCooldown == 0) //random movement
                {
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(startPosition.x + randomRoamRangeX, startPosition.y + randomRoamRangeY, transform.position.z), Time.fixedDeltaTime * hazardInfo.movementSpeed);

                    if (transform.position.x - (startPosition.x + randomRoamRangeX) > -0.1f && transform.position.x - (startPosition.x + randomRoamRangeX) < 0.1f)
                    {
                        if (transform.position.y - (startPosition.y + randomRoamRangeY) > -0.1f && transform.position.y - (startPosition.y + randomRoamRangeY) < 0.1f)
                        {
                            SetSpeeds();
                            stopAtPointCooldown = hazardInfo.stopAtPointCooldownMax;

                            randomRoamRangeX = ufe.Random.Range(hazardInfo.movementRangeXMin, hazardInfo.movementRangeXMax);
                            randomRoamRangeY = ufe.Random.Range(hazardInfo.movementRangeYMin, hazardInfo.movementRangeYMax);
                        }
                    }
                }
            }
            else
            {
                // Respawn movers travel once along +x by distanceMax. On arrival they snap back to
                // the start and deactivate so a spawner can reuse them.
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(startPosition.x + hazardInfo.distanceMax, startPosition.y, transform.position.z), Time.fixedDeltaTime * hazardInfo.movementSpeed);

                if (transform.position.x - (startPosition.x + hazardInfo.distanceMax) > -0.1f && transform.position.x - (startPosition.x + hazardInfo.distanceMax) < 0.1f)
                {
                    SetSpeeds();
                    transform.position = startPosition;
                    gameObject.SetActive(false);
                }
            }
           
        }
    }

    public void FallingHazardBehaviour()
    {
        hazardScriptState = HazardScriptState.HazardBehaviour;

        CalculateCollisionVectors();


        // A non-respawn faller waits timeToFall, drops to startPosition plus movementRangeYMin,
        // and then waits for durationTime to reach 0.
        if (!hazardInfo.isRespawnType)
        {
            if (timeToFall > 0)
                timeToFall -= Time.fixedDeltaTime;
            else if (timeToFall != 0)
                timeToFall = 0;

            if(timeToFall == 0 && !movingRight)
            {
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(startPosition.x, startPosition.y + hazardInfo.movementRangeYMin, transform.position.z), Time.fixedDeltaTime * hazardInfo.movementSpeed);

                if (transform.position.y - (startPosition.y + hazardInfo.movementRangeYMin) > -0.1f && transform.position.y - (startPosition.y + hazardInfo.movementRangeYMin) < 0.1f)
                {
                    movingRight = true;
                }
            }
            
            if(durationTime == 0)
            {
                // Rise-and-fall hazards climb back at a quarter of their speed. Reaching the start
                // reloads both the duration and the fall delay, which repeats the cycle.
                if (hazardInfo.riseAndFall)
                {
                    if(movingRight)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(startPosition.x, startPosition.y, transform.position.z), Time.fixedDeltaTime * (hazardInfo.movementSpeed /4));

                        if (transform.position.y - startPosition.y > -0.1f && transform.position.y - startPosition.y < 0.1f)
                        {
                            movingRight = false;
                            durationTime = hazardInfo.durationTimeMax;
                            timeToFall = hazardInfo.timeToFallMax;
                        }
                    }
                }
                else
                {
                    // Without rise-and-fall, the hazard disappears once its duration ends.
                    gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // A respawn faller drops as soon as it is active, with no fall delay.
            if (!movingRight)
            {
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(startPosition.x, startPosition.y + hazardInfo.movementRangeYMin, transform.position.z), Time.fixedDeltaTime * hazardInfo.movementSpeed);

                if (transform.position.y - (startPosition.y + hazardInfo.movementRangeYMin) > -0.1f && transform.position.y - (startPosition.y + hazardInfo.movementRangeYMin) < 0.1f)
                {
                    movingRight = true;
                }
            }

            // When its duration ends, the respawn faller restores its start state, including both
            // players' invulnerability flags and the duration, before hiding, so the next
            // activation begins fresh.
            if(durationTime == 0)
            {
                transform.position = startPosition;
                movingRight = false;
                p1Invulnerable = false;
                p2Invulnerable = false;
                durationTime = hazardInfo.durationTimeMax;
                gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Draining happens inside DrainingHazardActions on every step a player overlaps.
    /// </summary>
    public void DrainingHazardBehaviour()
    {
        hazardScriptState = HazardScriptState.HazardBehaviour;

        CalculateCollisionVectors();
    }

    /// <summary>
    /// Collision is tested before the timers move, so the dismember happens on the step after a
    /// player's timer reaches 0. Example: with timeToDismemberMax 1.5 and a 0.02 step, a player
    /// must stay in range for about 76 steps. Leaving range reloads that player's timer.
    /// </summary>
    public void TimedHazardBehaviour()
    {
        hazardScriptState = HazardScriptState.HazardBehaviour;

        CalculateCollisionVectors();

        if (p1InRange)
        {
            if (p1TimeToDismember > 0)
                p1TimeToDismember -= Time.fixedDeltaTime;
            else if (p1TimeToDismember != 0)
                p1TimeToDismember = 0;
        }
        else
        {
            if (p1TimeToDismember != hazardInfo.timeToDismemberMax)
                p1TimeToDismember = hazardInfo.timeToDismemberMax;
        }

        if (p2InRange)
        {
            if (p2TimeToDismember > 0)
                p2TimeToDismember -= Time.fixedDeltaTime;
            else if (p2TimeToDismember != 0)
                p2TimeToDismember = 0;
        }
        else
        {
            if (p2TimeToDismember != hazardInfo.timeToDismemberMax)
                p2TimeToDismember = hazardInfo.timeToDismemberMax;
        }
    }

    /// <summary>
    /// One cycle: count timeToActivate down while warning players and starting animations, then
    /// stay active for timeActive while testing collision, then reset and count down again.
    /// </summary>
    public void TimedActivationHazardBehaviour()
    {
        hazardScriptState = HazardScriptState.HazardBehaviour;

        // A rhythmic hazard with no ready music block and no prepared warning stands still. One
        // that is already prepared finishes its cycle.
        if(hazardInfo.isRhythmic)
        {
            if (!rhythmBlockReady)
            {
                if (!hasPrepared)
                {
                    return;
                }
            }
        }

        if (timeToActivate > 0)
        {
            timeToActivate -= Time.fixedDeltaTime;

            // Without the indicator-animator option, the warning fires once inside the indicator
            // window and only when either player is within hazardInfo.indicatorDistance. If
            // neither comes near, no warning is issued this cycle.
            if (!hazardInfo.deactivateIndicator)
            {
                if (!hasPrepared)
                {
                    if (timeToActivate < indicatorTime)
                    {
                        float _distanceFromP1 = Vector3.Distance(transform.position, ufe.GetPlayer1ControlsScript().transform.position);
                        float _distanceFromP2 = Vector3.Distance(transform.position, ufe.GetPlayer2ControlsScript().transform.position);

                        if (_distanceFromP1 < hazardInfo.indicatorDistance || _distanceFromP2 < hazardInfo.indicatorDistance)
                        {
                            ufe.FireHazardIndicatorPreparation(this, emergencyIndicatorTime);
                            ufe.FireActivateHazardSoundLoop(this, hazardInfo.indicatorAnimatorsTime);
                            hasPrepared = true;
                        }
                    }
                }

            }
            else
            {
                // The indicator-animator option fires the Activate triggers once within
                // indicatorAnimatorsTime of activation, with no distance check.
                if (hazardInfo.usesIndicatorAnimators)
                {
                    if (!hasPrepared)
                    {
                        if (timeToActivate < hazardInfo.indicatorAnimatorsTime)
                        {
                            if (hazardInfo.hazardAnimators != null)
                            {
                                if (hazardInfo.hazardAnimators.Length > 0)
                                {
                                    for (int i = 0; i < hazardInfo.indicatorAnimators.Length; i++)
                                    {
                                        hazardInfo.indicatorAnimators[i].SetTrigger(a_Activate);
                                    }
                                }
                            }
                            ufe.FireActivateIndicatorAnimator(this);
                            ufe.FireActivateHazardSoundLoop(this, hazardInfo.indicatorAnimatorsTime);
                            hasPrepared = true;
                        }
                    }
                }
            }

            // Hazard animators start timeToActivateAnimation seconds before activation, once per
            // cycle.
            if (!animationActivated)
            {
                if (timeToActivate < hazardInfo.timeToActivateAnimation)
                {
                    if (hazardInfo.hazardAnimators != null)
                    {
                        if (hazardInfo.hazardAnimators.Length > 0)
                        {
                            for (int i = 0; i < hazardInfo.hazardAnimators.Length; i++)
                            {
                                if (hazardInfo.hazardAnimators[i] != null)
                                {
                                    hazardInfo.hazardAnimators[i].SetTrigger(a_Activate);
                                }
                            }
                            ufe.FireActivateHazardSoundLoop(this, hazardInfo.timeToActivateAnimation);
                            animationActivated = true;
                        }
                    }
                }
            }

        }
        else if (timeToActivate != 0)
        {
            timeToActivate = 0;
            timedActivationActive = true;

            //just in case it did not set before
            if (!hasPrepared)
                hasPrepared = true;
        }

        if (timedActivationActive && timeToActivate == 0)
        {
            CalculateCollisionVectors();

            if (timeActive > 0)
                timeActive -= Time.fixedDeltaTime;
            else if (timeActive != 0)
            {
                // Rhythmic hazards reload only the beat interval, so the initial-beat offset from
                // CalculateRhythmTime delays only the first activation after a block change.
                timeActive = hazardInfo.timeActiveMax;

                if (hazardInfo.isRhythmic)
                {
                    timeToActivate = rhythmTimeToActivate;
                }
                else
                    timeToActivate = hazardInfo.timeToActivateMax;

                timedActivationActive = false;
                ufe.FireDeactivateHazardSoundLoop(this, 0);
				ufe.FireHazardIndicatorDeactivation(this, 0);
				hasPrepared = false;

                if (hazardInfo.usesIndicatorAnimators)
                {
                    for (int i = 0; i < hazardInfo.indicatorAnimators.Length; i++)
                    {
                        hazardInfo.indicatorAnimators[i].SetTrigger(a_Deactivate);
                    }
                    ufe.FireDeactivateIndicatorAnimator(this);

                }

                // Hazard animators receive Deactivate only if they were activated this cycle,
                // which keeps their Activate and Deactivate triggers paired.
                if (hazardInfo.hazardAnimators != null)
                {
                    if (hazardInfo.hazardAnimators.Length > 0 && animationActivated)
                    {
                        for (int i = 0; i < hazardInfo.hazardAnimators.Length; i++)
                        {
                            hazardInfo.hazardAnimators[i].SetTrigger(a_Deactivate);
                        }
                        animationActivated = false;
                    }
                }

                
            }
        }

    }

    /// <summary>
    /// Activates pool objects one at a time on a timer, round robin. An entry still active holds
    /// the index, with the timer at 0, until that object hides itself. Example: with three objects
    /// the order is 0, 1, 2, 0.
    /// </summary>
    public void SpawningHazardBehaviour()
    {
        if (hazardInfo.hazardPool.Length == 0)
        {
            Debug.LogError("hazardPool has no objects in hazard " + gameObject.name);
            return;
        }

        // Area-triggered spawning counts down only while a player overlaps. When nobody does, the
        // timer and the index restart.
        if (hazardInfo.triggeredByArea)
        {
            CalculateCollisionVectors();

            if (p1InRange || p2InRange)
            {
                if (timeToSpawn > 0)
                    timeToSpawn -= Time.fixedDeltaTime;
                else if (timeToSpawn != 0)
                    timeToSpawn = 0;

                if (hazardInfo.hazardPool[hazardPoolCurrentSpawn] != null)
                {
                    if (timeToSpawn == 0 && !hazardInfo.hazardPool[hazardPoolCurrentSpawn].activeSelf)
                    {
                        hazardInfo.hazardPool[hazardPoolCurrentSpawn].SetActive(true);
                        timeToSpawn = hazardInfo.timeToSpawnMax;

                        if (hazardPoolCurrentSpawn < hazardInfo.hazardPool.Length - 1)
                            hazardPoolCurrentSpawn += 1;
                        else
                            hazardPoolCurrentSpawn = 0;

                    }
                }
                else
                {
                    // A null pool entry is logged every step and never advanced past, so spawning
                    // stalls on it.
                    Debug.LogError("Warning! Elemento vazio no hazardPool do objeto " + gameObject.name);
                }

            }
            else
            {
                timeToSpawn = hazardInfo.timeToSpawnMax;
                hazardPoolCurrentSpawn = 0;
            }
        }
        else
        {
            if (timeToSpawn > 0)
                timeToSpawn -= Time.fixedDeltaTime;
            else if (timeToSpawn != 0)
                timeToSpawn = 0;

            if (hazardInfo.hazardPool[hazardPoolCurrentSpawn] != null)
            {
                if (timeToSpawn == 0 && !hazardInfo.hazardPool[hazardPoolCurrentSpawn].activeSelf)
                {
                    hazardInfo.hazardPool[hazardPoolCurrentSpawn].SetActive(true);
                    timeToSpawn = hazardInfo.timeToSpawnMax;

                    if (hazardPoolCurrentSpawn < hazardInfo.hazardPool.Length - 1)
                        hazardPoolCurrentSpawn += 1;
                    else
                        hazardPoolCurrentSpawn = 0;

                }
            }
            else
            {
                Debug.LogError("Elemento vazio no hazardPool do objeto " + gameObject.name);
            }
        }
    }

    /// <summary>
    /// Same countdown as the timed-activation type, but the warning has no distance check. While
    /// active, the hazard hides environmentObject and shows it again when the active time ends.
    /// </summary>
    public void EnvironmentHazardBehaviour()
    {
        hazardScriptState = HazardScriptState.HazardBehaviour;

        if (timeToActivate > 0)
        {
            timeToActivate -= Time.fixedDeltaTime;

            if (!hasPrepared)
            {
                if (timeToActivate < indicatorTime)
                {
                        ufe.FireHazardIndicatorPreparation(this, emergencyIndicatorTime);
                        hasPrepared = true;
                }
            }
        }
        else if (timeToActivate != 0)
        {
            timeToActivate = 0;
			// Sent once, on the step after the countdown overshoots below zero.
			ufe.FireHazardIndicatorActivation (this, 0);
        }

        if (timeToActivate == 0)
        {
            if (hazardInfo.environmentObject == null)
            {
				print("Warning! environmentObject está nulo no objeto " + gameObject.name);
				return;
            }

            // Deactivated again on every step of the active window.
            hazardInfo.environmentObject.SetActive(false);

            if (timeActive > 0)
                timeActive -= Time.fixedDeltaTime;
            else if (timeActive != 0)
            {
				ufe.FireHazardIndicatorDeactivation (this, 0);
				hasPrepared = false;
                hazardInfo.environmentObject.SetActive(true);
                timeActive = hazardInfo.timeActiveMax;
                timeToActivate = hazardInfo.timeToActivateMax; 
            }
        }
    }

    /// <summary>
    /// Player-triggered object. After a use, usageCooldown blocks further input, and when it
    /// expires a usable object is shown again.
    /// </summary>
    public void ActivationHazardBehaviour()
    {
        hazardScriptState = HazardScriptState.HazardBehaviour;

        CalculateCollisionVectors();

        if (usageCooldown > 0)
            usageCooldown -= Time.fixedDeltaTime;
        else if (usageCooldown != 0)
        {
            usageCooldown = 0;
            if (hazardInfo.isUsableObject)
            {
                hazardInfo.activatedObject.SetActive(true);
            }
        }

        if (hazardInfo.isUsableObject)
        {
            if (usageCooldown == 0)
            {
                // Both players are checked in the same step without rechecking the cooldown, so
                // simultaneous presses each consume a use.
                if (p1InRange && useLimit > 0 && Input.GetButtonDown("P1Button4"))
                {
                    hazardInfo.activatedObject.SetActive(false);
                    useLimit--;
                    usageCooldown = hazardInfo.usageCooldownMax;
                }

                if (p2InRange && useLimit > 0 && Input.GetButtonDown("P2Button4"))
                {
                    hazardInfo.activatedObject.SetActive(false);
                    useLimit--;
                    usageCooldown = hazardInfo.usageCooldownMax;
                }
            }
        }
        else 
        {
            if (usageCooldown == 0)
            {
                if (hazardInfo.activatedObject == null)
                {
                    Debug.LogError("Warning! activatedObject is null on object " + gameObject.name);
                    return;
                }

                // In non-usable mode, a press only shows the object. Nothing here hides it again.
                if (p1InRange && Input.GetButtonDown("P1Button4"))
                {
                    hazardInfo.activatedObject.SetActive(true);
                    usageCooldown = hazardInfo.usageCooldownMax;
                }

                if (p2InRange && Input.GetButtonDown("P2Button4"))
                {
                    hazardInfo.activatedObject.SetActive(true);
                    usageCooldown = hazardInfo.usageCooldownMax;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Main hit response. It optionally dismembers and damages the player, then freezes and pins
    /// them, plays onHitMove, marks them invulnerable for invulnerabilityCooldownMax, and blocks
    /// combos.
    /// </summary>
    public void NormalDismemberActions(ControlsScript ctrlScript, PhysicsScript physScript, ref bool invulnerable, ref bool playerStuck)
    {
        if (ufe.intransition)
            return;

        hazardScriptState = HazardScriptState.HazardAction;

        // The hit confirmation and move interruption happen before the limb test below, so they
        // occur even when the hazard then ignores the player.
        ufe.FireHazardConfirm(hazardInfo.hazardID, ctrlScript.myInfo, this);


        ctrlScript.InterruptGutsMove();

        if (hazardInfo.dismember)
        {
            ufe.FireHazardHit(hazardInfo.hazardID, hazardInfo.hazardAudio);

            // When the member list counts and none of its limbs remain, the method returns before
            // setting invulnerable or stuck. The hazard may then fire again on the next
            // overlapping step.
            if(!hazardInfo.dismemberRandom && hazardInfo.ignoreHazardIfNoMembers)
            {
                numberOfMembersAvailable = 0;

                if(!hazardInfo.dismemberRandom)
                {
                    for(int i = 0; i < hazardInfo.memberToDismember.Length; i++)
                    {
                        if(ctrlScript.HasLimb(hazardInfo.memberToDismember[i]))
                        {
                            numberOfMembersAvailable += 1;
                        }
                    }
                }

                if(numberOfMembersAvailable == 0)
                {
                    return;
                }
            }

            if (hazardInfo.dismemberRandom)
            {
                // Random mode leaves the choice of limb to the HazardHit dismember event.
                if (ctrlScript.HasLimbs())
                {
                    ufe.FireDismember(ctrlScript.playerNum, DismemberType.HazardHit, hazardInfo.hazardID);
                    OnDismember(ctrlScript);
                }
                else if (hazardInfo.hazardKills)
                {
                    //instakill-like
                    ufe.FireDismember(ctrlScript.playerNum, DismemberType.HazardHit, hazardInfo.hazardID);
                    // A limbless player on a killing hazard takes damage twice: once inside
                    // OnDismember and once here, with the result stored in isDead.
                    OnDismember(ctrlScript);
                    print("P" + ctrlScript.playerNum + " damaged (to kill) by " + hazardInfo.hazardID + " !");
                    ctrlScript.isDead = ctrlScript.DamageMe(240, false);
                }
            }
            else
            {
                // Dismembers listed limbs the player still has, in list order, up to
                // numberOfMembersPerHit. Example: list A, B, C with two per hit, on a player
                // missing B, removes A and C. Each limb also goes through OnDismember.
                if (ctrlScript.HasLimbs())
                {
                    numberOfMembersDismembered = 0;
                    for (int i = 0; i < hazardInfo.memberToDismember.Length; i++)
                    {
                        if (numberOfMembersDismembered >= hazardInfo.numberOfMembersPerHit)
                            break;
                        else if (ctrlScript.HasLimb(hazardInfo.memberToDismember[i]))
                        {
                            numberOfMembersDismembered += 1;
                            ufe.FireDismember(ctrlScript.playerNum, hazardInfo.memberToDismember[i], false);
                            ufe.FireTimelineHazardDismember(ctrlScript.myInfo, ctrlScript.opInfo, hazardInfo.memberToDismember[i], DismemberType.HazardHit, hazardInfo.hazardID);
                            OnDismember(ctrlScript);
                        }
                    }
                }
                else if (hazardInfo.hazardKills)
                {
                    //instakill-like
                    ufe.FireDismember(ctrlScript.playerNum, DismemberType.HazardHit, hazardInfo.hazardID);
                    OnDismember(ctrlScript);
                    print("P" + ctrlScript.playerNum + " damaged (to kill) by " + hazardInfo.hazardID + " !");
                    ctrlScript.isDead = ctrlScript.DamageMe(240, false);
                }
            }
        }

        // These write through the refs into the p1 or p2 fields chosen by the caller.
        // DoFixedUpdate then pins and later releases this player.
        invulnerable = true;
        playerStuck = true;

        physScript.freeze = true;
        // Freezing and clearing forces keeps the pinned player from drifting while the pinning
        // lerps run.
        physScript.ResetForces(false, true);

        if (hazardInfo.fixedPlayerMirror)
        {
            if (hazardInfo.playerMirror != 0)
            {
                ctrlScript.ForceNewRotation(hazardInfo.playerMirror);
            }
        }

        // Cinematics are rebuilt before SetMove so onHitMove carries this hazard's camera unit.
        SetupCinematics();

        ctrlScript.KillCurrentMove();
        ctrlScript.SetMove(hazardInfo.onHitMove);

        if (hazardInfo.bloodParticles != null)
        {
            // Toggling off then on restarts the particle object even if it is already playing.
            hazardInfo.bloodParticles.SetActive(false);
            hazardInfo.bloodParticles.SetActive(true);
            bloodParticlesTime = hazardInfo.bloodParticlesTimeMax;
        }

        if (hazardInfo.changeLaserColor && hazardInfo.laserRenderer != null)
        {
            // A fresh property block carrying only _isBlood replaces whatever block the laser
            // renderer had.
            MaterialPropertyBlock prop = new MaterialPropertyBlock();

            prop.Clear();

            prop.SetFloat("_isBlood", 1);
            hazardInfo.laserRenderer.SetPropertyBlock(prop);
        }
        
        // Position at first contact. CrossLaunch compares it with the hazard to choose the release
        // side.
        initialCollisionPoint = ctrlScript.transform.position;

        DisableInvulnerability(ctrlScript, hazardInfo.invulnerabilityCooldownMax);

        ctrlScript.comboBlocked = true;
    }

    public void DrainingHazardActions(ControlsScript ctrlScript, PhysicsScript physScript, ref bool invulnerable)
    {
        hazardScriptState = HazardScriptState.HazardAction;

        // The hit event fires on every step the player overlaps.
        ufe.FireHazardHit(hazardInfo.hazardID, hazardInfo.hazardAudio);

        if (ctrlScript == p1ControlsScript && ctrlScript.myInfo.currentGaugePoints > 0)
        {
            // Drains drainRate points per second and never drops the gauge below 1. Example:
            // drainRate 50 with a 0.02 step removes 1 point per step, and 0.6 points left becomes
            // 1.
            ctrlScript.myInfo.currentGaugePoints -= Time.fixedDeltaTime * hazardInfo.drainRate;
            if (ctrlScript.myInfo.currentGaugePoints <= 0)
                ctrlScript.myInfo.currentGaugePoints = 1;

            ufe.FireGutsGauge();
        }

        if (ctrlScript == p2ControlsScript && ctrlScript.myInfo.currentGaugePoints > 0)
        {
            ctrlScript.myInfo.currentGaugePoints -= Time.fixedDeltaTime * hazardInfo.drainRate;
            if (ctrlScript.myInfo.currentGaugePoints <= 0)
                ctrlScript.myInfo.currentGaugePoints = 1;

            ufe.FireGutsGauge();
        }
    }

    /// <summary>
    /// Dismembers a player only after their in-range timer has reached exactly 0, then reloads that
    /// timer.
    /// </summary>
    public void TimedHazardActions(ControlsScript ctrlScript, PhysicsScript physScript, ref bool invulnerable, ref bool playerStuck, ref bool playerInRange)
    {
        hazardScriptState = HazardScriptState.HazardAction;

        ufe.FireHazardHit(hazardInfo.hazardID, hazardInfo.hazardAudio);

        if (p1TimeToDismember == 0 && ctrlScript == p1ControlsScript)
        {
            NormalDismemberActions(ctrlScript, physScript, ref invulnerable, ref playerStuck);
            p1TimeToDismember = hazardInfo.timeToDismemberMax;
        }

        if (p2TimeToDismember == 0 && ctrlScript == p2ControlsScript)
        {
            NormalDismemberActions(ctrlScript, physScript, ref invulnerable, ref playerStuck);
            p2TimeToDismember = hazardInfo.timeToDismemberMax;
        }
    }

    public void ActivationHazardActions(ControlsScript ctrlScript, PhysicsScript physScript, ref bool invulnerable, ref bool playerStuck, ref bool playerInRange)
    {

    }

    /// <summary>
    /// Rolls a new random speed and, if the specific-speed list is on, advances through it
    /// cyclically. With three speeds the index goes 0, 1, 2, 0, and the list value overrides the
    /// random one.
    /// </summary>
    void SetSpeeds()
    {
        FrameLog.LogFormat(LogType.Log, "HazardScript.SetSpeeds {0} {1} {2}", this, hazardInfo, hazardInfo.randomSpeed);
        if (hazardInfo.randomSpeed)
        {
            hazardInfo.movementSpeed = ufe.Random.Range(hazardInfo.randomSpeedMin, hazardInfo.randomSpeedMax);
        }

        if (hazardInfo.usesSpecificSpeeds)
        {
            if(hazardInfo.specificSpeeds != null)
            {
                if (specificSpeedsCurrentSpeed == hazardInfo.specificSpeeds.Length - 1)
                    specificSpeedsCurrentSpeed = 0;
                else
                    specificSpeedsCurrentSpeed += 1;

                hazardInfo.movementSpeed = hazardInfo.specificSpeeds[specificSpeedsCurrentSpeed];
            }
            else
            {
                Debug.LogError("Warning! Elemento vazio no specificPathSpeeds em " + gameObject.name);
            }
            
        }
    }

    /// <summary>
    /// Player 1 is tested and handled before player 2 in each step, so player 1's action runs
    /// first.
    /// </summary>
    public void CalculateCollisionVectors()
    {
        p1CollisionVectors = p1HitBoxesScript.TestCollision(new HurtBox[] { hurtBox }, HitConfirmType.Hit, false, true, true);
        CheckCollision(p1CollisionVectors, p1ControlsScript, p1PhysicsScript, ref p1Invulnerable, ref p1Stuck, ref p1InRange);

        p2CollisionVectors = p2HitBoxesScript.TestCollision(new HurtBox[] { hurtBox }, HitConfirmType.Hit, false, true, true);
        CheckCollision(p2CollisionVectors, p2ControlsScript, p2PhysicsScript, ref p2Invulnerable, ref p2Stuck, ref p2InRange);
    }

    /// <summary>
    /// Target is the hazard position plus stuckPosition in x and y, keeping the player's own z.
    /// </summary>
    public void StickPlayerToPosition(ControlsScript ctrlScript)
    {
        if(hazardInfo.fixedStuckPosition)
        {
            Transform playerTransf = ctrlScript.gameObject.transform;
            Vector3 endPos = new Vector3(transform.position.x + hazardInfo.stuckPosition.x, transform.position.y + hazardInfo.stuckPosition.y, playerTransf.position.z);

            LerpPlayerPos(playerTransf, endPos, hazardInfo.stuckLerpTime);
        }
    }

    /// <summary>
    /// Schedules one synchronized position update per future step instead of looping over frames
    /// directly. Example: time 0.5 and a 0.02 step give rate 2 and 25 actions at frames 1 to 25,
    /// with interpolation fractions 0.04 to about 1. Since this runs every step while stuck, a new
    /// series is scheduled each step.
    /// </summary>
    private void LerpPlayerPos(Transform transf, Vector3 endPos, float time)
    {
        float i = 0f;
        float rate = 1f / time;
        Vector3 startPos = transf.position;
		int synchFrame = 0;
        while (i < 1f)
        {
            i += Time.fixedDeltaTime * rate;

			synchFrame++;
            // Declared inside the loop so each delegate captures its own fraction rather than the
            // final value of i.
            float step = i;
			System.Action _action = delegate
			{
				transf.position = Vector3.Lerp(startPos, endPos, step);
			};
			ufe.DelaySynchronizedAction (_action, synchFrame);

        }
    }

    /// <summary>
    /// Applies one dismember's consequences: an environment hit event, 240 damage, a combo hit, a
    /// gutsDrain gauge cost floored at 1, and more blood on the hazard.
    /// </summary>
    public void OnDismember(ControlsScript ctrlScript)
    {
        hazardScriptState = HazardScriptState.Dismembering;
		ufe.FireHitEnvironment(transform.position);
        ctrlScript.DamageMe(240, false);

        ctrlScript.AddComboHits();

        ctrlScript.myInfo.currentGaugePoints -= hazardInfo.gutsDrain;
        if (ctrlScript.myInfo.currentGaugePoints <= 0)
            ctrlScript.myInfo.currentGaugePoints = 1;

        ufe.FireGutsGauge();

        IncreaseBloodAmount();
    }

    /// <summary>
    /// Undoes the pin: clears the stuck flag, unfreezes physics, stands the player up stunned with
    /// onHitMove's first hit as the current hit, and launches them. onHitMove.hits must have at
    /// least one entry.
    /// </summary>
    private void ReleasePlayer(ControlsScript ctrlScript, PhysicsScript physScript)
    {
        hazardScriptState = HazardScriptState.ReleasingPlayer;

        if(ctrlScript == p1ControlsScript)
            p1Stuck = false;
        else if(ctrlScript == p2ControlsScript)
            p2Stuck = false;

        physScript.freeze = false;

        ctrlScript.currentState = PossibleStates.Stand;
        ctrlScript.currentSubState = SubStates.Stunned;
        ctrlScript.currentHit = hazardInfo.onHitMove.hits[0];

        if (hazardInfo.crossLaunch)
        {
            CrossLaunch(physScript);
        }
        else
            physScript.AddForce(hazardInfo.hazardUnstuckForce, launchDirection);
    }

    /// <summary>
    /// Clears the invulnerability after the given delay through UFE's synchronized scheduler. The
    /// player is matched against the cached controls when the action runs, so a controls script
    /// that matches neither is left unchanged.
    /// </summary>
    private void DisableInvulnerability(ControlsScript ctrl, float time)
    {
        System.Action _action = delegate
        {
            hazardScriptState = HazardScriptState.DisablingInvulnerabilityhit;

            if (ctrl == p1ControlsScript)
                p1Invulnerable = false;
            else if (ctrl == p2ControlsScript)
                p2Invulnerable = false;
        };
        ufe.DelaySynchronizedAction(_action, time);
    }

    /// <summary>
    /// Re-copies the point transforms' current positions. This is needed after those transforms
    /// move, because the behaviour uses only the copy.
    /// </summary>
    public void ResetMovementPoints()
    {
        if (hazardInfo.movementByPoints && hazardInfo.movementPoints.Length > 0)
        {
            movementPoints = new Vector3[hazardInfo.movementPoints.Length];

            for (int i = 0; i < hazardInfo.movementPoints.Length; i++)
            {
                movementPoints[i] = hazardInfo.movementPoints[i].position;
            }
        }
    }

    /// <summary>
    /// Launches the player away from the side they touched from. A first contact left of the hazard
    /// mirrors the force's x. launchDirection is applied on top in both cases.
    /// </summary>
    void CrossLaunch(PhysicsScript _physScript)
    {
        if(initialCollisionPoint.x < gameObject.transform.position.x)
            _physScript.AddForce(new Vector2(-hazardInfo.hazardUnstuckForce.x, hazardInfo.hazardUnstuckForce.y), launchDirection);
        else
            _physScript.AddForce(hazardInfo.hazardUnstuckForce, launchDirection);
 
    }

    /// <summary>
    /// Music transitions close the rhythm gate. Only an already prepared cycle can then continue.
    /// </summary>
    void ReadyRhythmTransition(MusicStates state)
    {
        if (state == MusicStates.transition01 || state == MusicStates.transition02)
        {
            if (hazardInfo.isRhythmic)
            {
                rhythmBlockReady = false;
            }
        }
    }

    /// <summary>
    /// Any music state reopens the gate. A block whose blockNumber matches the state resets the
    /// countdown, and if several match the last one wins. With no match, the countdown keeps its
    /// current value.
    /// </summary>
    void ReadyNewRhythmBlock(MusicStates state)
    {
        if (hazardInfo.isRhythmic)
        {
            for (int i = 0; i < hazardInfo.hazardRhythmBlocks.Length; i++)
            {
                if (hazardInfo.hazardRhythmBlocks[i].blockNumber == state)
                {
                    CalculateRhythmTime(hazardInfo.hazardRhythmBlocks[i].beatsInterval, hazardInfo.hazardRhythmBlocks[i].initialBeat);
                }
            }
            rhythmBlockReady = true;
        }

    }

    /// <summary>
    /// One beat lasts 60 / BPM seconds. Example: 120 BPM, a 4-beat interval and initial beat 3 give
    /// 0.5 s beats, a 2 s interval and a 1 s offset, so timeToActivate is 3.
    /// </summary>
    void CalculateRhythmTime(int _beatsInterval, int _initialBeat)
    {
        rhythmTimeToActivate = ((60f / hazardInfo.rhythmBPM) * _beatsInterval);
        additionalInitialBeatTime = (60f / hazardInfo.rhythmBPM) * (_initialBeat - 1);

        timeToActivate = rhythmTimeToActivate + additionalInitialBeatTime;
    }

    /// <summary>
    /// Mirrors the subscriptions made in Initialize. The round-begin hook exists only for
    /// non-rhythmic timed-activation hazards, hence the inverted condition.
    /// </summary>
    void OnDestroy()
    {
        if (hazardInfo.hazardType != HazardType.TimedActivation || hazardInfo.isRhythmic) { } else
        {
            ufe.OnRoundBegins -= InitializeFromRound;
        }

        ufe.OnRoundEnds -= EndHazard;

        ufe.OnGutsFreezeStart -= PauseHazardAnimation;
        ufe.OnGutsFreezeEnd -= ResumeHazardAnimation;

        ufe.OnOpponentAdded -= OpponentAdded;
        ufe.OnFixedUpdate -= DoFixedUpdate;
        ufe.OnSubTutorialSetup -= InitializeSubTutorial;

        if (audioFightgameplay != null)
        {
            audioFightgameplay.OnStateChange -= ReadyNewRhythmBlock;
            audioFightgameplay.OnStateChange -= ReadyRhythmTransition;
        }
    }
    
    /// <summary>
    /// Stops all hazard logic from the next step onward, whatever the round outcome.
    /// </summary>
    void EndHazard(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        inactive = true;
    }

    /// <summary>
    /// Zeroes animator speed while DoFixedUpdate skips its steps. hazardAnimators must be non-null
    /// here.
    /// </summary>
    void PauseHazardAnimation(float freezeTimer)
    {
        isPaused = true;

        int length = hazardInfo.hazardAnimators.Length;
        for (int i = 0; i < length; i++ )
        {
            hazardInfo.hazardAnimators[i].speed = 0.0f;
        }
    }

    /// <summary>
    /// Restores normal animator speed before letting DoFixedUpdate run again.
    /// </summary>
    void ResumeHazardAnimation(float freezeTimer)
    {
        int length = hazardInfo.hazardAnimators.Length;
        for (int i = 0; i < length; i++)
        {
            hazardInfo.hazardAnimators[i].speed = 1.0f;
        }

        isPaused = false;
    }

    /// <summary>
    /// Adds bloodStep only while below 1, so the final value can overshoot. Example: 0.9 plus a
    /// step of 0.3 gives 1.2, after which the level stops growing.
    /// </summary>
    void IncreaseBloodAmount()
    {
        if (currentBloodAmount < 1.0f)
        {
            currentBloodAmount += hazardInfo.bloodStep;
            ApplyBlood(hazardMat);
        }
    }

    /// <summary>
    /// Writes the blood amount into every material that has the property and warns for each one
    /// that lacks it. hazardMat must have been built in Initialize.
    /// </summary>
    private void ApplyBlood(Renderer[] renderer)
    {
        for (int i = 0; i < renderer.Length; i++)
        {
            for (int j = 0; j < renderer[i].materials.Length; j++)
            {
                if (renderer[i].materials[j] != null)
                {
                    if (renderer[i].materials[j].HasProperty(bloodPropertyName))
                    {
                        renderer[i].materials[j].SetFloat(bloodPropertyName, currentBloodAmount);
                    }
                    else
                    {
                        Debug.LogWarning("No property with the name specified");
                    }
                }
            }
        }
    }
}
