/*
 * Drives a limb object that floats in the arena and can be thrown or healed by a fighter.
 * SetupMember places it and resets its SimplePhysicsObject, then after 1.5 s starts a
 * self-rescheduling chain of random pulses. Each UFE fixed step, DoFixedUpdate advances that
 * physics object, drags the real Rigidbody to stay inside its bounds and counts down activeTime
 * before exploding the limb. ExecuteMemberActions hands the limb to grab, release or heal
 * callbacks that ufe.DelayLocalAction runs later, and PushMember lets hazards nudge it.
 * WriteClassSerializedData records its state for the game-state collector.
 */
using UnityEngine;
using Assets.Scripts.GameState;
using System;
using Assets.Scripts.GameState.Serializers;

public class MemberObject : MonoBehaviour, IPrivateSerliazedClass<SerializedDataMemberObject> {
	#region Fields

	[Header ("Member Configuration")]
	[Space (2)]
	public Members memberType;
	/// <summary>
	/// Seconds the limb stays active before DoFixedUpdate destroys it with an explosion; zero or a
	/// negative value turns the expiry off.
	/// </summary>
	public float activeTime = 12;

	[Header ("Member References")]
	[Space (2)]
	public GameObject memberObject;

	public string projectileName;

	[Header ("Renderer/Material References")]
	[Space (2)]
	public Renderer[] limbRenders = new Renderer[0];

	[Header ("Transform References")]
	[Space (2)]
	public Transform followBone;

	/// <summary>
	/// Must be assigned before Awake, since StartThrowParameters reads its position;
	/// ReleaseMemberInvoke later restores that recorded position.
	/// </summary>
	public Rigidbody limbGrabber;
	public Rigidbody limbGrabberSupport;

	[Header ("FX References")]
	[Space (2)]
	public GameObject explosionParticle;

	[Header ("Player References")]
	[Space (2)]
	public GameObject player;

	public Material[] limbMaterials;

	[Header ("Pulse Config")]
	[Space (2)]
	public float pulseForce = 28;

	private UFE ufe;
	private bool animatorEnabled;

	/// <summary>
	/// Seconds counted while isActive and not inUse; SetupMember and PrepareDestroyMember reset it.
	/// </summary>
	private float timer;

	private HostInterventionManager hostInterventionManager;
	private HostInterventionScript hostInterventionScript;

	private Vector3 forcePos = Vector3.up;

	private bool grabbed;

	private Transform originalParent;
	private Transform currentGrabPoint;

	private Vector3 clamper;
	private Vector3 originalPos;
	private Vector3 limbGrabOrigPos;
	private Vector3 limbGrabTargetPos = Vector3.zero;

	private Rigidbody memberObjectRigidbody;
	private Animator animator;
	private ParticleSystem pExplosion;
    /// <summary>
    /// Simulated position of the limb; the Rigidbody is only clamped to stay within its bounds each
    /// step.
    /// </summary>
    private SimplePhysicsObject physicsObject;
	private int tempRand;

	bool _pulsing;
	private Quaternion originalRot;

	[HideInInspector] public int playerNum;

	/// <summary>
	/// Together with inUse, this gates the countdown and the physics stepping in DoFixedUpdate; it
	/// is cleared on expiry, throw, heal and fighter death.
	/// </summary>
	[HideInInspector] public bool isActive;
	[HideInInspector] public bool inUse;

    #endregion

    internal SimplePhysicsObject PhysicsObject { get { return physicsObject; } }
	[HideInInspector]
	public Vector3 targetPosition { get { return physicsObject.Position; } }

	#region Unity events

	void Awake () {
		// Requires player to sit under a ControlsScript; the limb takes that fighter's number.
		playerNum = player.GetComponentInParent<ControlsScript> ().playerNum;

		animator = GetComponent<Animator> ();

		ufe = FindObjectOfType<UFE> ();
		
		animatorEnabled = false;
		// DoFixedUpdate steps the animator by hand with the fixed delta, so Unity's own animator
		// update stays off and culling must not skip evaluation.
		animator.enabled = false;
		animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;

		if (ufe.gameMode == GameMode.NetworkGame) {
			animator.applyRootMotion = false;
		}
		
		// On a fighter's death the limb only clears isActive, so it stops counting down and
		// simulating but its renderers stay as they are.
		ufe.OnFigherDie += Finalize;

		gameObject.transform.position = Vector3.zero;

		StartThrowParameters ();

		// SetupMember never calls SetActive(true), so whoever uses the limb must activate it.
		gameObject.SetActive (false);

		pExplosion = explosionParticle != null ? explosionParticle.GetComponent<ParticleSystem>() : null;
        // DoFixedUpdate, SetupMember and targetPosition all dereference this object.
        physicsObject = new SimplePhysicsObject();
    }

    private void StartThrowParameters () {
		originalParent = transform;
		limbGrabOrigPos = limbGrabber.position;

		limbGrabTargetPos.x += .5f;
		limbGrabTargetPos.z = -.2f;
	}

	void Start () {
	}

	void OnEnable () {
		// Subscribing only while enabled means a disabled limb receives no fixed steps.
		ufe.OnFixedUpdate += DoFixedUpdate;
	}

	void OnDisable () {
		ufe.OnFixedUpdate -= DoFixedUpdate;
	}
	
	void DoFixedUpdate () {
		if (animatorEnabled) {
			animator.Update (Time.fixedDeltaTime);
		}

		if (grabbed && limbGrabber != null) {
			// While grabbed, both the grabber and the physics object snap to the hand each step,
			// overriding the zero position that InitiateGrabInvoke sets.
			limbGrabber.position = currentGrabPoint.position;
			physicsObject.Position = currentGrabPoint.position;
		}
		
		if (isActive && !inUse) {
			timer += Time.fixedDeltaTime;

			if (activeTime > 0 && timer > activeTime) {
				// In tutorial section 7 the limb outlives its time limit.
				if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial
					&& Singleton<FlowControl>.instance.tutorialSection == 7) {
				} else {
					PrepareDestroyMember ();
					DestroyMember (true);
				}
			}
			physicsObject.Simulate(Time.fixedDeltaTime);
			Vector3 memberPos = memberObjectRigidbody.position;
            Debug.DrawLine(memberPos, physicsObject.Position, Color.magenta, Time.fixedDeltaTime);
            // The Rigidbody is kept inside a box centred on the simulated position: with position
            // x 2 and bounds x 1, its x is held within 1.5 to 2.5.
            memberPos.x = Mathf.Clamp(memberPos.x, physicsObject.Position.x - (physicsObject.BoundsSize.x * 0.5f), physicsObject.Position.x + (physicsObject.BoundsSize.x * 0.5f));
			memberPos.y = Mathf.Clamp(memberPos.y, physicsObject.Position.y - (physicsObject.BoundsSize.y * 0.5f), physicsObject.Position.y + (physicsObject.BoundsSize.y * 0.5f));
			memberObjectRigidbody.MovePosition(memberPos);
        }


    }

    #endregion

    #region Member Methods

    /// <summary>
    /// Resets the countdown, grab state and physics to the source position, then ties the limb to
    /// target, the Rigidbody that DoFixedUpdate will clamp.
    /// </summary>
    public void SetupMember (Transform source, Rigidbody target) {
		isActive = true;
		grabbed = false;
		timer = 0;

		animatorEnabled = false;

		transform.position = source.position;
        physicsObject.Reset(source.position);
        // The simulated limb may move horizontally only between minus and plus memberStageLimit.
        physicsObject.SetHorizontalLimits(-ufe.UFE_Config.memberObjectOptions.memberStageLimit, ufe.UFE_Config.memberObjectOptions.memberStageLimit);
		memberObjectRigidbody = target;
        // Only Z is frozen, so X and Y stay free for pulses and for the clamp.
        memberObjectRigidbody.constraints = RigidbodyConstraints.FreezePositionZ;

		for (int i = 0; i < limbRenders.Length; i++) {
			limbRenders [i].enabled = true;
			if (limbRenders [i].material.HasProperty ("_GutsActive")) {
				limbRenders [i].material.SetFloat ("_GutsActive", 1);
			}
		}

		// ActivateAnimatorInvoke only calls BeginPulseMember, so the first pulse is scheduled
		// after 1.5 s.
		ufe.DelayLocalAction (
			ActivateAnimatorInvoke,
			1.5f
		);
	}

	void OnSetup (HostInterventionScript _hostInterventionScript) {
		hostInterventionScript = _hostInterventionScript;

		hostInterventionScript.OnWarning += OnWarning;
	}

	void Finalize (GutsCharacterInfo winner, GutsCharacterInfo loser) {
		isActive = false;
	}

	void OnWarning (HostInterventionType hostInterventionType) { }

	/// <summary>
	/// Each throw, heal and expiry path calls this before the limb is hidden, returning it through
	/// ufe.CacheLimb and stopping the countdown.
	/// </summary>
	void PrepareDestroyMember () {
		ufe.CacheLimb (this, false);

		isActive = false;
		timer = 0;
	}

	/// <summary>
	/// With timeOver the explosion plays at followBone and is unparented first, so hiding this
	/// object does not hide the effect; without it the limb just disappears.
	/// </summary>
	public void DestroyMember (bool timeOver) {
		if (timeOver) {
			if (explosionParticle != null) {
				explosionParticle.transform.position = followBone.transform.position;
				explosionParticle.transform.SetParent (null);

				if (!explosionParticle.activeSelf) {
					explosionParticle.SetActive (true);
				}

				// Stopping first makes a still-running explosion restart from the beginning.
				if (pExplosion.isPlaying) {
					pExplosion.Stop ();
				}

				pExplosion.Play ();
			} else {
				print ("No reference for Explosion Particle Effect in member " + gameObject.name);
			}
		}

		for (int i = 0; i < limbRenders.Length; i++) {
			limbRenders [i].enabled = false;
		}

		animatorEnabled = false;
		gameObject.SetActive (false);
	}

    /// <summary>
    /// A heal request goes to HealMember; anything else is a throw, which first clears the
    /// _GutsActive shader flag.
    /// </summary>
    public void ExecuteMemberActions(bool isHeal, ControlsScript ctrl, MoveInfo move) {
        if (!isHeal) {
			for (int i = 0; i < limbRenders.Length; i++) {
				if (limbRenders[i].material.HasProperty("_GutsActive")) {
					limbRenders[i].material.SetFloat("_GutsActive", 0);
				}
			}

            	// The right hand is used whenever the right arm is present and the left only when
            	// it is the sole arm; with no arms the limb is removed without an explosion.
            	if (ctrl.HasLimb(Members.ArmLeft) && ctrl.HasLimb(Members.ArmRight)) {
				ThrowMember (ctrl.GetCharacterVisual().handRight, move);
			} else if (!ctrl.HasLimb(Members.ArmLeft) && ctrl.HasLimb(Members.ArmRight)) {
				ThrowMember (ctrl.GetCharacterVisual().handRight, move);
			} else if (ctrl.HasLimb(Members.ArmLeft) && !ctrl.HasLimb(Members.ArmRight)) {
				ThrowMember (ctrl.GetCharacterVisual().handLeft, move);
			} else if (!ctrl.HasLimb(Members.ArmLeft) && !ctrl.HasLimb(Members.ArmRight)) {
				PrepareDestroyMember ();
				DestroyMember (false);
			}
		} else {
			HealMember ();
		}
	}

	/// <summary>
	/// The grab starts after 0.2 s, and the release time comes from the move's first projectile.
	/// </summary>
	void ThrowMember (Transform grabHand, MoveInfo _move) {
		PrepareDestroyMember ();

		if (limbGrabber != null) {
			currentGrabPoint = grabHand;

			ufe.DelayLocalAction (InitiateGrabInvoke, .2f);

			if (_move.projectiles.Length > 0) {
				// castingFrame is read at 60 frames per second, minus one: frame 13 gives (13 - 1)
				// / 60 = 0.2 s.
				ufe.DelayLocalAction (ReleaseMemberInvoke, (_move.projectiles [0].castingFrame - 1f) / 60f);
			} else {
				ufe.DelayLocalAction (ReleaseMemberInvoke, .9f);
			}
		} else {
			Debug.LogError ("limbGrabber is NULL");
		}
	}

	/// <summary>
	/// When ufe.deactivateHeal is set, nothing happens except a log line.
	/// </summary>
	void HealMember () {
		if (ufe.deactivateHeal) {
			print ("    void HealMember() ");
			return;
		}

		PrepareDestroyMember ();
		animator.SetTrigger ("heal");

		// The heal animation gets 0.5 s before the limb is hidden without an explosion.
		ufe.DelayLocalAction (DestroyInvoke, .5f);
	}

	public void ResetParent () {
		transform.SetParent (originalParent);
		transform.position = originalPos;
		transform.rotation = originalRot;
		gameObject.SetActive (false);
	}

	/// <summary>
	/// isPulseScheduled allows only one pending pulse, and with timeScale at zero nothing is
	/// scheduled, so the chain stops there.
	/// </summary>
	void BeginPulseMember () {
		if (!isPulseScheduled && (Time.timeScale != 0)) {
			ufe.DelayLocalAction(() =>
		{

				// The force is 20 to 30 scaled by 10, so 200 to 300, and the delay is 2 to 4 s.
				PulseMember(ufe.Random.Range(20f, 30f) * 10f);
		}, ufe.Random.Range(2f, 4f));
            isPulseScheduled = true;
		}
	}

    private bool pulseLeft;
    private bool stagePositioningFiltered;
    private bool forcePulseLeft;

    private bool isPulseScheduled;

    public void PulseMember(float _pulseForce)
	{
		isPulseScheduled = false;
		if(this.isActiveAndEnabled)
		{
			FrameLog.LogFormat(LogType.Log, "MemberObject.PulseMember {0}", _pulseForce);
			int side = 1;
			// Beyond either stage limit the pulse points back toward the centre, so x at minus
			// limit minus 1 gives side 1; inside the limits ufe.Random chooses, where 0 picks 1
			// and anything else picks -1.
			if (physicsObject.Position.x < -ufe.UFE_Config.memberObjectOptions.memberStageLimit)
			{
				side = 1; // Left
			}
			else if (physicsObject.Position.x > ufe.UFE_Config.memberObjectOptions.memberStageLimit)
			{
				side = -1; // Right
			}
			else {
				int lr = ufe.Random.Range (0, 2);
				if (lr == 0) {
					side = 1; // Left
				} else {
					side = -1; // Right
				}
			}
		
			if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial
				&& Singleton<FlowControl>.instance.tutorialSection == 7) {
			} else {
				// The same force goes to both the simulated object and the Rigidbody.
				physicsObject.AddForce(new Vector3(ufe.UFE_Config.memberObjectOptions.pulseStep * side, _pulseForce), ForceMode.Force);
				memberObjectRigidbody.AddForce(new Vector3(ufe.UFE_Config.memberObjectOptions.pulseStep * side, _pulseForce), ForceMode.Force);
			}
		}

		// Reschedules even when the object is inactive, so the chain continues.
		BeginPulseMember ();
	}
	
	/// <summary>
	/// Pushes the limb away from a hazard. Beyond x = ±7 the hazard position alone decides the
	/// side; otherwise the side is away from the hazard, so a hazard at 3 and a limb at 1 give side
	/// -1.
	/// </summary>
	public void PushMember (float hazardPosX) {
		FrameLog.LogFormat(LogType.Log, "MemberObject.PushMember {0}", hazardPosX);

		Vector3 forcePush = new Vector3 (0, 2);

		int side = 1;
		if (hazardPosX < -7) {
			side = 1; // Left
		} else if (hazardPosX > 7) {
			side = -1; // Right
		} else if (hazardPosX > physicsObject.Position.x) {
			side = -1; // Right
		} else {
			side = 1; // Left
		}
			
		forcePush.x = ufe.UFE_Config.memberObjectOptions.pushStep * side;

		// Only the simulated object gets the impulse; the Rigidbody follows through the clamp in
		// DoFixedUpdate.
		physicsObject.AddForce (forcePush, ForceMode.Impulse);
	}

	/// <summary>
	/// Copies the _Albedo texture from each of limbMaterials 0 to 2 into the matching material of
	/// the first renderer. It expects at least three entries in both arrays, and each copy also
	/// requires that renderer material 1 already has an _Albedo texture.
	/// </summary>
	public void ChangerAltTexture () {
		if (limbMaterials[0] != null && limbRenders[0].materials[1].GetTexture("_Albedo") != null) {
			limbRenders[0].materials [0].SetTexture ("_Albedo", limbMaterials [0].GetTexture ("_Albedo"));
		}

		if (limbMaterials [1] != null && limbRenders[0].materials[1].GetTexture("_Albedo") != null) {
			limbRenders [0].materials [1].SetTexture ("_Albedo", limbMaterials [1].GetTexture ("_Albedo"));
		}
		if (limbMaterials [2] != null && limbRenders[0].materials[1].GetTexture("_Albedo") != null) {
			limbRenders [0].materials [2].SetTexture ("_Albedo", limbMaterials [2].GetTexture ("_Albedo"));
		}
	}

    #endregion

    #region Invoke Methods

    void PulseInvoke () {
		PulseMember (pulseForce);
	}

	void DestroyInvoke () {
		DestroyMember (false);
	}

	void ActivateAnimatorInvoke () {
		BeginPulseMember ();
	}

	void DeactivateObjectInvoke () {
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Ends the throw by putting the grabber back under originalParent at its recorded position,
	/// then hides the limb without an explosion.
	/// </summary>
	void ReleaseMemberInvoke () {
		grabbed = false;

		limbGrabber.transform.SetParent (originalParent);

		limbGrabber.position = limbGrabOrigPos;

		DestroyMember (false);
	}

	/// <summary>
	/// Parents the grabber to the throwing hand and sets grabbed, after which DoFixedUpdate keeps
	/// it on the hand each step.
	/// </summary>
	void InitiateGrabInvoke () {
		limbGrabber.transform.SetParent (currentGrabPoint);

		limbGrabber.position = Vector3.zero;
        
        grabbed = true;

		animatorEnabled = false;
	}

    #endregion
    #region SerializedState
    /// <summary>
    /// Copies the fields into data. Value fields go through collector.HashAndCollect under their
    /// field names, while references and arrays go through ClassSerializer and the collector's
    /// array methods.
    /// </summary>
    public void WriteClassSerializedData(ref SerializedDataMemberObject data, GameStateCollector collector)
    {
        MemberObject instanceOfThis = this;

        data.memberType = collector.HashAndCollect<Members>("memberType", this.memberType);
        data.activeTime = collector.HashAndCollect<float>("activeTime", this.activeTime);
        data.projectileName = this.projectileName;
        data.pulseForce = collector.HashAndCollect<float>("pulseForce", this.pulseForce);
        data._pulsing = collector.HashAndCollect<bool>("_pulsing", this._pulsing);
        data.playerNum = collector.HashAndCollect<int>("playerNum", this.playerNum);
        data.isActive = collector.HashAndCollect<bool>("isActive", this.isActive);
        data.inUse = collector.HashAndCollect<bool>("inUse", this.inUse);
        data.timer = collector.HashAndCollect<float>("timer", this.timer);
        data.originalPos = collector.HashAndCollect<Vector3>("originalPos", this.originalPos);
        data.originalRot = collector.HashAndCollect<Quaternion>("originalRot", this.originalRot);
        data.animatorEnabled = collector.HashAndCollect<bool>("animatorEnabled", this.animatorEnabled);
        data.grabbed = collector.HashAndCollect<bool>("grabbed", this.grabbed);
        data.forcePos = collector.HashAndCollect<Vector3>("forcePos", this.forcePos);
        data.clamper = collector.HashAndCollect<Vector3>("clamper", this.clamper);
        data.limbGrabOrigPos = collector.HashAndCollect<Vector3>("limbGrabOrigPos", this.limbGrabOrigPos);
        data.limbGrabTargetPos = collector.HashAndCollect<Vector3>("limbGrabTargetPos", this.limbGrabTargetPos);
        data.pExplosion = this.pExplosion;
        data.tempRand = collector.HashAndCollect<int>("tempRand", this.tempRand);
        data.pulseLeft = collector.HashAndCollect<bool>("pulseLeft", this.pulseLeft);
        data.stagePositioningFiltered = collector.HashAndCollect<bool>("stagePositioningFiltered", this.stagePositioningFiltered);
        data.forcePulseLeft = collector.HashAndCollect<bool>("forcePulseLeft", this.forcePulseLeft);
        data.isPulseScheduled = collector.HashAndCollect<bool>("isPulseScheduled", this.isPulseScheduled);
        // physicsObject is captured only as this position.
        data.targetPosition = collector.HashAndCollect<Vector3>("targetPosition", this.targetPosition);
        data.useGUILayout = collector.HashAndCollect<bool>("useGUILayout", this.useGUILayout);
        data.enabled = collector.HashAndCollect<bool>("enabled", this.enabled);
        data.isActiveAndEnabled = collector.HashAndCollect<bool>("isActiveAndEnabled", this.isActiveAndEnabled);
        data.name = this.name;
        collector.CollectArray<Material>("limbMaterials", ref data.limbMaterials, instanceOfThis.limbMaterials);
        data.player = ClassSerializer.Serialize<GameObject>("player", this.player, collector);
        data.hostInterventionManager = ClassSerializer.Serialize<HostInterventionManager>("hostInterventionManager", this.hostInterventionManager, collector);
        data.hostInterventionScript = ClassSerializer.Serialize<HostInterventionScript>("hostInterventionScript", this.hostInterventionScript, collector);
        data.currentGrabPoint = ClassSerializer.Serialize<Transform>("currentGrabPoint", this.currentGrabPoint, collector);
        data.animator = ClassSerializer.Serialize<Animator>("animator", this.animator, collector);
        data.transform = ClassSerializer.Serialize<Transform>("transform", this.transform, collector);
        data.gameObject = ClassSerializer.Serialize<GameObject>("gameObject", this.gameObject, collector);
        ClassSerializer.SerializeArray<Renderer>("limbRenders", ref data.limbRenders, this.limbRenders, collector);

    }

    #endregion
}
