/*
 * A stage prop that a player character can pick up and launch. It sets a _GutsActive material
 * value while either player stands within distanceToUse, attaches to the user's hand on UseObject,
 * is hidden when the grab ends, and reappears once respawnTime runs out, for as long as usageLimit
 * stays above zero. Its per-tick work runs from the UFE OnFixedUpdate event, and only after
 * Initialize has subscribed and OnRoundBegins has set initialized. Guts freeze events pause the
 * timers, the proximity check and movement. A movable prop also cycles through
 * movableUsableObjects: it waits at a stop, flies to a corner, then flies to the next stop.
 */
using UnityEngine;
using System;

/// <summary>
/// Implements IPrivateSerliazedClass, so its state is written through WriteClassSerializedData.
/// </summary>
public class UsableObject : MonoBehaviour, Assets.Scripts.GameState.IPrivateSerliazedClass<Assets.Scripts.GameState.Serializers.SerializedDataUsableObject>
{
	[Header("References")]
	public GameObject usableObject;
	/// <summary>
	/// Disabled in Awake and stepped by hand each fixed tick; every use here checks it for null.
	/// </summary>
	public Animator usableAnimator;
	/// <summary>
	/// Renderers whose materials receive the _GutsActive value from the proximity check.
	/// </summary>
	public Renderer[] usableMeshes;

	[Header("Configuration")]
	public string projectileName;
	public string projectileCollisionName;
	public float projectileCollisionDuration = 0.5f;
	/// <summary>
	/// Inclusive range in world units, measured between a player's root position and this
	/// component's position.
	/// </summary>
	public float distanceToUse = 1;
	/// <summary>
	/// Seconds from a use until the prop reappears; PrepareUsage loads it into timer.
	/// </summary>
	public float respawnTime = 12;
	/// <summary>
	/// Decremented on each use, and respawn only happens while it is above 0. With 5, the prop can
	/// be used five times with four respawns between; with 0 or less, it can be used once and never
	/// returns within the round.
	/// </summary>
	public int usageLimit = 5;
	/// <summary>
	/// Local rotation relative to the hand while held; the local position is zeroed at the same
	/// time.
	/// </summary>
	public Quaternion grabRotation;
    public UsableObjectsType usableType;

	[Space(10)]
	[Header("Movement Options")]
	public bool isMovable;
	/// <summary>
	/// Acts as a speed: MoveTowards moves at most timeMoving * fixedDeltaTime per tick, so 5 and
	/// 0.02 give 0.1 units.
	/// </summary>
	public float timeMoving;
	/// <summary>
	/// Seconds threshold on the stationary countdown: once movementTimer drops below it, the prop
	/// heads for its corner first and the walk trigger fires.
	/// </summary>
	public float timeToActivateWalkAnim;
	[HideInInspector]
	public float timeStationary;
	
	/// <summary>
	/// Both corner transforms are read live each time they are used, not cached.
	/// </summary>
	public Transform rightCornerTransform;
	public Transform leftCornerTransform;


	/// <summary>
	/// Respawn countdown in seconds; it only counts while the prop is inactive and usageLimit is
	/// above 0.
	/// </summary>
	private float timer;
    /// <summary>
    /// True while the prop is listed in ufe.usableObjects; PrepareUsage clears it and
    /// ActivateObject sets it.
    /// </summary>
    private bool isActive;
    [HideInInspector]
    public int numberOfAnimations = 6;
    private int a_Activate = Animator.StringToHash("Activate");    
	/// <summary>
	/// Indexed 0 and 1 for the controls scripts of players 1 and 2; an entry keeps its last value
	/// while that player's script is null.
	/// </summary>
	private bool[] playerInRange = new bool[2];
    private float[] playerDistance = new float[2];
	[HideInInspector]
	public UFE ufe;    
    /// <summary>
    /// Gate for all per-tick logic except the animator step; set at the end of OnRoundBegins.
    /// </summary>
    private bool initialized;
    private bool grabbed;
    /// <summary>
    /// Seconds the prop stays in the hand before InterruptUsableObjectGrab runs.
    /// </summary>
    private float grabTime;
    private ControlsScript currentControlsScript;
    private UsableObjectsManager usableManager;
    /// <summary>
    /// The hand the prop is parented to while held, chosen in UseObject.
    /// </summary>
    private Transform followTransform;
    /// <summary>
    /// Local pose captured once in Awake and restored whenever the prop is reset or dropped, so it
    /// only matches the parent it had at that time.
    /// </summary>
    private Vector3 initialPosition;
    private Quaternion initialRotation;
    private bool frozen;
    private float tempDistance;

    /// <summary>
    /// Stationary countdown in seconds; it is not read while moving.
    /// </summary>
    private float movementTimer;
    public MovableUsableObject[] movableUsableObjects;
    private int[] movementAnimations;
    private bool moving;
    private int currentAnimation;
    /// <summary>
    /// True from the moment the countdown crosses timeToActivateWalkAnim until the corner is
    /// reached; while set, the corner is the travel target.
    /// </summary>
    private bool flyingToCorner;
    private Vector3 currentTargetPos;

	/// <summary>
	/// Index of the current stop. It wraps to 0 after the last stop, and SetupMovable does not
	/// reset it, so a new round resumes the cycle where it was.
	/// </summary>
	private int currentMovementIndex;

    private int a_idle = Animator.StringToHash("idle");
    private int a_walk = Animator.StringToHash("walk");

	private MovableUsableObject currentMovableObject;

	/// <summary>
	/// Holds the script from the last proximity loop iteration and is written to the record.
	/// </summary>
	private ControlsScript currentCtrlScript;

    /// <summary>
    /// Any value other than LeftCorner selects the right corner transform.
    /// </summary>
    public enum FlyCorner
    {
        RightCorner,
        LeftCorner
    }


    /// <summary>
    /// One stop in the movement cycle.
    /// </summary>
    [System.Serializable]
    public class MovableUsableObject
    {
        public Transform targetTransform;
        [HideInInspector]
        public Vector3 targetPosition;
        /// <summary>
        /// Seconds to wait after arriving at this stop.
        /// </summary>
        public float timeStationary;
		/// <summary>
		/// Corner visited on the way to this stop, and the corner the prop faces while waiting for
		/// it.
		/// </summary>
		public FlyCorner flyCorner;        
    }

	#region Serialize

	/// <summary>
	/// Copies configuration and runtime state into the record. Value fields go through
	/// collector.HashAndCollect under their field name, arrays through HashAndCollectArray, and
	/// object references through ClassSerializer.Serialize; strings and name are copied directly. A
	/// new field reaches the record only if a line for it is added here.
	/// </summary>
	public void WriteClassSerializedData(ref Assets.Scripts.GameState.Serializers.SerializedDataUsableObject data, Assets.Scripts.GameState.GameStateCollector collector)
	{
		var curr = this;
		data.projectileName = projectileName;
		data.projectileCollisionName = projectileCollisionName;
		data.projectileCollisionDuration = collector.HashAndCollect("projectileCollisionDuration", projectileCollisionDuration);
		data.distanceToUse = collector.HashAndCollect("distanceToUse", distanceToUse);
		data.respawnTime = collector.HashAndCollect("respawnTime", respawnTime);
		data.usageLimit = collector.HashAndCollect("usageLimit", usageLimit);
		data.grabRotation = collector.HashAndCollect("grabRotation", grabRotation);
		data.usableType = collector.HashAndCollect("usableType", usableType);
		data.isMovable = collector.HashAndCollect("isMovable", isMovable);
		data.timeMoving = collector.HashAndCollect("timeMoving", timeMoving);
		data.timeToActivateWalkAnim = collector.HashAndCollect("timeToActivateWalkAnim", timeToActivateWalkAnim);
		data.timeStationary = collector.HashAndCollect("timeStationary", timeStationary);
		data.numberOfAnimations = collector.HashAndCollect("numberOfAnimations", numberOfAnimations);
		data.timer = collector.HashAndCollect("timer", timer);
		data.isActive = collector.HashAndCollect("isActive", isActive);
		data.initialized = collector.HashAndCollect("initialized", initialized);
		data.grabbed = collector.HashAndCollect("grabbed", grabbed);
		data.grabTime = collector.HashAndCollect("grabTime", grabTime);
		data.frozen = collector.HashAndCollect("frozen", frozen);
		data.a_Activate = collector.HashAndCollect("a_Activate", a_Activate);
		data.tempDistance = collector.HashAndCollect("tempDistance", tempDistance);
		data.movementTimer = collector.HashAndCollect("movementTimer", movementTimer);
		data.moving = collector.HashAndCollect("moving", moving);
		data.currentAnimation = collector.HashAndCollect("currentAnimation", currentAnimation);
		data.flyingToCorner = collector.HashAndCollect("flyingToCorner", flyingToCorner);
		data.currentTargetPos = collector.HashAndCollect("currentTargetPos", currentTargetPos);
		data.currentMovementIndex = collector.HashAndCollect("currentMovementIndex", currentMovementIndex);
		data.a_idle = collector.HashAndCollect("a_idle", a_idle);
		data.a_walk = collector.HashAndCollect("a_walk", a_walk);
		data.useGUILayout = collector.HashAndCollect("useGUILayout", useGUILayout);
		data.enabled = collector.HashAndCollect("enabled", enabled);
		data.isActiveAndEnabled = collector.HashAndCollect("isActiveAndEnabled", isActiveAndEnabled);
		data.name = name;
		collector.HashAndCollectArray("playerInRange", ref data.playerInRange, curr.playerInRange);
		collector.HashAndCollectArray("playerDistance", ref data.playerDistance, curr.playerDistance);
		collector.HashAndCollectArray("movementAnimations", ref data.movementAnimations, curr.movementAnimations);
		data.rightCornerTransform = Assets.Scripts.GameState.ClassSerializer.Serialize("rightCornerTransform", rightCornerTransform, collector);
		data.leftCornerTransform = Assets.Scripts.GameState.ClassSerializer.Serialize("leftCornerTransform", leftCornerTransform, collector);
		data.currentControlsScript = Assets.Scripts.GameState.ClassSerializer.Serialize("currentControlsScript", currentControlsScript, collector);
		data.followTransform = Assets.Scripts.GameState.ClassSerializer.Serialize("followTransform", followTransform, collector);
		data.currentMovableObject = Assets.Scripts.GameState.ClassSerializer.Serialize("currentMovableObject", currentMovableObject, collector);
		data.currentCtrlScript = Assets.Scripts.GameState.ClassSerializer.Serialize("currentCtrlScript", currentCtrlScript, collector);
		data.transform = Assets.Scripts.GameState.ClassSerializer.Serialize("transform", transform, collector);
		data.gameObject = Assets.Scripts.GameState.ClassSerializer.Serialize("gameObject", gameObject, collector);
		Assets.Scripts.GameState.ClassSerializer.SerializeArray("usableMeshes", ref data.usableMeshes, curr.usableMeshes, collector);
		Assets.Scripts.GameState.ClassSerializer.SerializeArray("movableUsableObjects", ref data.movableUsableObjects, curr.movableUsableObjects, collector);
	}

	#endregion Serialize

	/// <summary>
	/// Finds the UFE instance that every later method uses and captures the prop's home pose.
	/// Outside tutorial mode nothing in this class calls Initialize, so the prop stays inert until
	/// it is called from elsewhere.
	/// </summary>
	void Awake ()
	{		
		ufe = FindObjectOfType (typeof(UFE)) as UFE;        
        SetupTransform();
        if (usableAnimator != null)
        {
            // Unity no longer advances the animator itself; DoFixedUpdate steps it by
            // fixedDeltaTime, and AlwaysAnimate means culling never skips it.
            usableAnimator.enabled = false;
            usableAnimator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }        


        if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial)
        {
            Initialize();
        }
	}

    /// <summary>
    /// Subscribes the four UFE handlers that OnDestroy removes, asks the manager (if one exists) to
    /// load the sound bank for usableType, and then runs the round-start setup at once instead of
    /// waiting for the next OnRoundBegins event.
    /// </summary>
    public void Initialize()
    {
        FrameLog.Log("UsableObject.Initialize " + this);
        usableManager = FindObjectOfType(typeof(UsableObjectsManager)) as UsableObjectsManager;
        
		ufe.OnRoundBegins += OnRoundBegins;
        ufe.OnGutsFreezeStart += Freeze;
        ufe.OnGutsFreezeEnd += Unfreeze;
        ufe.OnFixedUpdate += DoFixedUpdate;
        if (usableManager != null)
        {
            usableManager.LoadSoundbank(usableType);
        }

        // The argument is only logged.
        OnRoundBegins(1);
    }


    /// <summary>
    /// At every round start the prop is listed and shown again, even if it was used, and a movable
    /// prop re-reads its stop positions. usageLimit is not restored. initialized is set last, which
    /// opens the per-tick logic.
    /// </summary>
    private void OnRoundBegins(int newInt)
    {
        FrameLog.Log("UsableObject.OnRoundBegins " + this + " newInt: " + newInt);

        ActivateObject();
        
        if (isMovable)
        {
            SetupMovable();
        }

        initialized = true;
    }

    /// <summary>
    /// Marks the prop active, lists it, and shows it at its home pose if it was hidden. Setting
    /// timer to 0 ends any respawn countdown, because that countdown only runs while isActive is
    /// false.
    /// </summary>
    private void ActivateObject()
    {
        isActive = true;
        // Listed once: the first round's start comes right after Initialize has already activated the prop.
        if (!ufe.usableObjects.Contains(this))
            ufe.usableObjects.Add(this);

        if (!usableObject.activeSelf)
        {
            ResetTransform();
            usableObject.SetActive(true);
        }
        timer = 0;
    }    


    private void SetupTransform()
    {
        initialPosition = usableObject.transform.localPosition;
        initialRotation = usableObject.transform.localRotation;
        FrameLog.Log("UsableObject.initialPosition " + initialPosition);
    }

    /// <summary>
    /// Re-reads every stop's world position, then resumes at currentMovementIndex with that stop's
    /// wait time. An empty movableUsableObjects throws at the index, so isMovable needs at least
    /// one entry.
    /// </summary>
    private void SetupMovable()
    {
        for (int i = 0; i < movableUsableObjects.Length; i++)
        {
            movableUsableObjects[i].targetPosition = movableUsableObjects[i].targetTransform.position;
        }
        currentMovableObject= movableUsableObjects[currentMovementIndex];
        movementTimer = currentMovableObject.timeStationary;        
    }

    /// <summary>
    /// Called right after parenting to the hand, so these local values put the prop at the hand's
    /// origin.
    /// </summary>
    private void SetGrabTransform()
    {
        usableObject.transform.localPosition = new Vector3(0, 0, 0);
        usableObject.transform.localRotation = grabRotation;
    }

    /// <summary>
    /// The stored values are local, so the result depends on the current parent.
    /// </summary>
    private void ResetTransform()
    {
        usableObject.transform.localPosition = initialPosition;
        usableObject.transform.localRotation = initialRotation;
    }

    /// <summary>
    /// Handler for UFE's OnFixedUpdate. The animator is stepped even before initialization and
    /// during a freeze; everything else waits until initialized is set and frozen is clear.
    /// </summary>
    void DoFixedUpdate()
    {
        FrameLog.Log("UsableObject.DoFixedUpdate"+ this);

        if (usableAnimator != null)
        {
            if (usableAnimator.gameObject.activeInHierarchy)
            {
                usableAnimator.Update(Time.fixedDeltaTime);
            }
        }
        
        if (initialized && !frozen)
        {
            if (!isActive)
            {
                // At usageLimit 0 the countdown is skipped, so a used-up prop stays hidden and
                // unlisted until the next round start.
                if (usageLimit > 0)
                {
                    if (timer > 0)
                    {
                        timer -= Time.fixedDeltaTime;
                    }
                    else
                    {
                        // Clamping an overshoot to exactly 0 lets the equality test fire. With
                        // 0.01 left and a 0.02 step, timer becomes -0.01, then the next tick sets
                        // it to 0 and the reset happens one tick late.
                        if (timer != 0) { timer = 0; }
                    }

                    if (timer == 0)
                    {
                        ResetObject();
                    }
                }
                
            }
            
            if (grabbed)
            {
                if (grabTime > 0)
                {
                    grabTime -= Time.fixedDeltaTime;
                }
                else
                {
                    // Same overshoot rule: the grab ends on the first tick once grabTime reaches
                    // zero or below.
                    InterruptUsableObjectGrab();
                }
            }

            // Runs whether or not the prop is active or held.
            CheckPlayersProximity();

            if(isMovable)
            {
                MovementUpdate();
            }
        }           
        
    }

    /// <summary>
    /// While stationary, it counts down and starts travel when the countdown reaches 0; while
    /// moving, it steps toward currentTargetPos.
    /// </summary>
    void MovementUpdate()
    {
		if(!moving)
		{
	        if(movementTimer > 0)
			{
				movementTimer -= Time.fixedDeltaTime;
			}
			else
			{
				// Clamped to exactly 0 for the equality test below, as with timer.
				if(movementTimer != 0) { movementTimer = 0; }
			}

	        // Fires once per wait, because flyingToCorner stays true until the corner is reached.
	        if(movementTimer < timeToActivateWalkAnim && !flyingToCorner)
			{
	            flyingToCorner = true;

	            if(flyingToCorner && usableAnimator!= null)
	            {
	                usableAnimator.SetTrigger(a_walk);                
	            }
			}

			// With flyingToCorner set, ReadyNextPath targets the corner first.
			if(movementTimer == 0)
			{
				ReadyNextPath();
			}            
		}  
		else
		{
            ExecuteMovement();
		}     

	}

    /// <summary>
    /// Moves this component's root transform, not usableObject, and counts anything within 0.1
    /// units as arrival. Reaching the corner leads straight into the trip to the stop; reaching the
    /// stop starts the wait.
    /// </summary>
    void ExecuteMovement()
    {
        transform.position = Vector3.MoveTowards(this.transform.position, currentTargetPos, Time.fixedDeltaTime * timeMoving);
        float distanceToTarget = Vector3.Distance(transform.position, currentTargetPos);        
        if(distanceToTarget < 0.1f)
        {
            if (flyingToCorner)
            {
                flyingToCorner = false;
                ReadyNextPath();
            }
            else
            {
                ReadyStationary();
            }
        }
            
    }

    /// <summary>
    /// The wait uses the timeStationary of the stop just reached, read before the index moves on.
    /// The index then wraps (with three stops: 0, 1, 2, 0), and the prop turns toward the corner it
    /// will head for next.
    /// </summary>
    void ReadyStationary()
    {       
        moving = false;
        movementTimer = currentMovableObject.timeStationary;
        if (usableAnimator != null)
        {
            usableAnimator.SetTrigger(a_idle);
        }


        if (currentMovementIndex < movableUsableObjects.Length - 1)
        {
            currentMovementIndex++;
        }
        else
        {
            currentMovementIndex = 0;
        }
		
        currentMovableObject = movableUsableObjects[currentMovementIndex];
		
		SetMovableRotationStationary();
	}

    /// <summary>
    /// The target depends on flyingToCorner, so that flag must be final before this runs. The
    /// movementTimer value set here is not read while moving, and ReadyStationary replaces it on
    /// arrival.
    /// </summary>
    void ReadyNextPath()
    {
        moving = true;
        movementTimer = timeMoving;                
        currentTargetPos = FilterCurrentPositionValue();
        SetMovableRotation();
    }

    /// <summary>
    /// Chooses between two fixed rotations by x: a target at the same or greater x gets the first,
    /// a smaller x the second.
    /// </summary>
    void SetMovableRotation()
    {        
        if(transform.position.x <= currentTargetPos.x)
        {
            usableObject.transform.rotation = new Quaternion(0, 0, 0, 0);
        }
        else
        {
            usableObject.transform.rotation = new Quaternion(0, 180, 0, 0);
        }
    }


    /// <summary>
    /// Makes the same x-based choice, aimed at the upcoming stop's corner, so the prop faces it
    /// while waiting.
    /// </summary>
    void SetMovableRotationStationary()
    {
	    Vector3 targetPosition;
	    if (currentMovableObject.flyCorner == FlyCorner.LeftCorner)
	    {
		    targetPosition = leftCornerTransform.position;
	    }
	    else
	    {
		    targetPosition = rightCornerTransform.position;
	    }
	    
	    if(transform.position.x <= targetPosition.x)
	    {
		    usableObject.transform.rotation = new Quaternion(0, 0, 0, 0);
	    }
	    else
	    {
		    usableObject.transform.rotation = new Quaternion(0, 180, 0, 0);
	    }
    }
		
	

    /// <summary>
    /// Stop positions are the values cached in SetupMovable; corner positions are read live from
    /// their transforms.
    /// </summary>
    Vector3 FilterCurrentPositionValue()
    {
        if (!flyingToCorner)
        {
            return currentMovableObject.targetPosition;
        }
        else
        {
            if (currentMovableObject.flyCorner == FlyCorner.LeftCorner)
            {
                return leftCornerTransform.position;
            }
            else
            {
                return rightCornerTransform.position;
            }
        }
    }

	/// <summary>
	/// Checks players 1 and 2 and keeps the range flags and the last distance in fields. The
	/// material value is then 1 if either player is in range and 0 otherwise, written every tick
	/// even when it has not changed.
	/// </summary>
	public void CheckPlayersProximity ()
	{
		for (int i = 0; i < 2; i++)
		{

			currentCtrlScript = ufe.GetControlsScript(i + 1);

			if (currentCtrlScript != null)
			{

				tempDistance = Vector3.Distance(currentCtrlScript.transform.position, this.transform.position);

				if (tempDistance <= distanceToUse)
				{
					playerInRange[i] = true;
				}
				else
				{
					playerInRange [i] = false;
				}
			}
		}

        if (playerInRange[0] || playerInRange[1])
        {
            SetGlowEffect("_GutsActive", 1);
        }
        else if (!playerInRange[0] && !playerInRange[1])
        {
            SetGlowEffect("_GutsActive", 0);
        }

    }

    /// <summary>
    /// Sets the float on each material of each renderer in usableMeshes that has the property;
    /// other materials are left as they are.
    /// </summary>
    void SetGlowEffect(string id, float value)
    {
        for (int meshIndex = 0; meshIndex < usableMeshes.Length; meshIndex++)
        {
            Material[] tMats = usableMeshes[meshIndex].materials;
            for (int matIndex = 0; matIndex < tMats.Length; matIndex++)
            {
                if (tMats[matIndex].HasProperty(id))
                {
                    tMats[matIndex].SetFloat(id, value);
                }
            }
        }
    }

    /// <summary>
    /// Ends a grab: hides the prop and returns it to this component's transform at its home pose.
    /// Parenting comes before ResetTransform because the stored pose is local and would otherwise
    /// be applied relative to the hand.
    /// </summary>
    public void InterruptUsableObjectGrab()
    {
        grabTime = 0;
        grabbed = false;

        if (usableObject.activeSelf) { usableObject.SetActive(false); }        
        SetParent(this.transform);
        ResetTransform();        
    }

    void SetParent(Transform parent)
    {
        usableObject.transform.parent = parent;
    }

    /// <summary>
    /// Uses the right hand if the character still has a right arm, otherwise the left, and sets the
    /// hold time from the move's first projectile; castingFrame 13 gives (13 - 1) / 60 = 0.2
    /// seconds. Both values must be set before PrepareUsage fires the launch event and parents the
    /// prop to the hand.
    /// </summary>
    public void UseObject (GutsCharacterInfo player, MoveInfo move)
	{
        FrameLog.Log(player.name + " UseObject " + this.name);
        ufe.FireGrabObject(usableType, 0);

        currentControlsScript = ufe.GetControlsScript (player.playerNum);

        if (currentControlsScript.HasLimb(Members.ArmRight))
        {
            followTransform = currentControlsScript.GetCharacterVisual().handRight;
        }
        else
        {
            followTransform = currentControlsScript.GetCharacterVisual().handLeft;
        }

        // Without projectiles, grabTime keeps its previous value; after a finished grab that is 0,
        // so the grab ends on the next tick.
        if (move.projectiles.Length > 0)
        {
            grabTime = (move.projectiles[0].castingFrame - 1f) / 60f;
        }

        PrepareUsage();
    }

    /// <summary>
    /// Takes the prop out of play: removes it from the list, uses up one use, parents it to
    /// followTransform, sets the Activate trigger, starts the grab and loads timer. The respawn
    /// countdown runs while the prop is held. A direct call uses whatever followTransform and
    /// grabTime the last UseObject left.
    /// </summary>
    public void PrepareUsage()
    {
        ufe.FireLaunchObject(usableType, grabTime);
        isActive = false;
        ufe.usableObjects.Remove(this);
        if (usageLimit > 0) { usageLimit--; }
        for (int i = 0; i < ufe.usableObjects.Count; i++)
        {
            print(ufe.usableObjects[i]);
        }
        SetParent(followTransform);
        SetGrabTransform();
        if (usableAnimator != null)
        {
            usableAnimator.SetTrigger(a_Activate);
        }
        grabbed = true;
        timer = respawnTime;
    }   
    /// <summary>
    /// Reactivates the prop the same way a finished respawn countdown does.
    /// </summary>
    public void ResetObject ()
	{
        ActivateObject();
    }

    /// <summary>
    /// The duration is ignored; frozen stays set until the matching end event.
    /// </summary>
    void Freeze (float freezeTimer)
    {
        frozen = true;
    }

    void Unfreeze (float freezeTimer)
    {
        frozen = false;
    }

    /// <summary>
    /// Removes the handlers added in Initialize so UFE stops calling into a destroyed object;
    /// removing a handler that was never added does nothing.
    /// </summary>
    private void OnDestroy()
    {
		ufe.OnRoundBegins -= OnRoundBegins;
        ufe.OnGutsFreezeStart -= Freeze;
        ufe.OnGutsFreezeEnd -= Unfreeze;
        ufe.OnFixedUpdate -= DoFixedUpdate;
    }
}
