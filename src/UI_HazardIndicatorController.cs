/*
 * Places a screen-space UI marker for one hazard and drives its animator. Initialize stores camera
 * limits and distance thresholds, subscribes to UFE round and hazard events, and places the marker
 * once. After a round begins or an opponent is added, FixedUpdate projects the followed point into
 * centred viewport coordinates. It clamps them inside the camera limits and the optional radius,
 * then scales them to a 1016×597 layout. Range flags are compared with their previous values, so
 * animator triggers and arrow toggling fire only when a flag changes. Round end destroys the
 * object, and OnDestroy then unsubscribes from every event.
 */
using UnityEngine;

public class UI_HazardIndicatorController : MonoBehaviour {

    private float indicatorMinDistance;
	private float indicatorMaxDistance;
	private float arrowMinDistance;
	private bool isWithinIndicatorRange;	
	private bool isWithinArrowRange;
	private HazardScript hazardScript;

	/// <summary>
	/// Centred viewport coordinates (about -0.5..0.5) are multiplied by these to get local UI
	/// units; for example x = 0.25 becomes 254.
	/// </summary>
	private int setWidth = 1016;
	private int setHeight = 597;
	/// <summary>
	/// Subtracted from WorldToViewportPoint so that the screen centre maps to (0,0) and the edges
	/// to ±0.5, matching the symmetric clamp in calculatePos.
	/// </summary>
	private Vector3 camOffset = new Vector3(0.5f, 0.5f, 0f);

	[SerializeField] private UIWidget widget;
	[SerializeField] private Transform arrowT;
	[ SerializeField] private GameObject arrowObject;
	[ SerializeField] private Transform iconT;

	private Transform parentT;
	private float camLimitX;
	private float camLimitX_Offset;
	private float camLimitY;
	private float camLimitY_Offset;
	private UFE ufe;
	private Camera cam;

	[ SerializeField] private UISprite sprite;

	/// <summary>
	/// Previous-step values used for change detection. The indicator flag is forced to false on
	/// every fixed step before the fight starts, so the first in-range step fires an "in" trigger.
	/// The arrow flag starts true, so the first in-range step that finds the arrow out of range
	/// hides it.
	/// </summary>
	private bool isWithinIndicatorRange_old = true;
	private bool isWithinArrowRange_old =  true;
	private Animator anim;
	string animTriggerName = string.Empty;
	/// <summary>
	/// If a player transform is null, dist1 or dist2 keeps its last computed value (initially 0);
	/// dist is the smaller of the two.
	/// </summary>
	private float dist, dist1, dist2;

	private Transform player1Transf;
	private Transform player2Transf;
	private bool hasFightStarted = false;

	Vector3 currentFollowPosition;

	Vector2 newPos = new Vector2();
	Vector2 tempPos = new Vector2();
	Vector3 hazardPosToCam = new Vector3();
	private float maxRadius;

	public void Initialize(UFE _ufe, HazardScript _hazardScript, float _camLimitX, float _camLimitX_Offset, float _camLimitY, float _camLimitY_Offset, float _indicatorMinDistance, float _indicatorMaxDistance, float _arrowMinDistance, float _maxRadiusFromCenter){
		ufe = _ufe;
		cam = Camera.main;

		// A configured fixed transform takes priority over the hazard's own transform as the point
		// the marker tracks.
		if (_hazardScript.hazardInfo.indicatorFollowFixedTransform != null) {
			parentT = _hazardScript.hazardInfo.indicatorFollowFixedTransform;		
		} else {
			parentT = _hazardScript.transform;
		}

		// The limits are shrunk by 0.2 and 0.15 here, and calculatePos shrinks them again by the
		// offsets; with _camLimitX 0.5 and offset 0.05, x is clamped to ±0.25.
		camLimitX = _camLimitX - 0.2f;
		camLimitX_Offset = _camLimitX_Offset;
		camLimitY = _camLimitY - 0.15f;
		camLimitY_Offset = _camLimitY_Offset;
		indicatorMinDistance = _indicatorMinDistance;
		indicatorMaxDistance = _indicatorMaxDistance;
		arrowMinDistance = _arrowMinDistance;
		maxRadius = _maxRadiusFromCenter;

		hazardScript = _hazardScript;

		// Only these two hazard types receive prepare/activate/deactivate events. isblinking is
		// set only by those handlers, so a TimedActivation hazard is never in range until one of
		// them has run.
		if (hazardScript.hazardInfo.hazardType == HazardType.TimedActivation || hazardScript.hazardInfo.hazardType == HazardType.Environment)
		{
			ufe.OnHazardDeactivate   += DeactivateIndicator;
			ufe.OnHazardPrepare   += PrepareIndicator;
			ufe.OnHazardActivate += ActivateIndicator;
		}

        // Both events reach an InitializeTransforms overload that re-reads both players and
        // enables per-step updates; the event argument is ignored.
        ufe.OnRoundBegins += InitializeTransforms;
        ufe.OnOpponentAdded += InitializeTransforms;

		ufe.OnRoundEnds += FinalizeIndicator;

		anim = GetComponent<Animator>();

		// The sprite is chosen by convention: "hazard_" plus the lower-cased hazard ID.
		sprite.spriteName = "hazard_" + _hazardScript.hazardInfo.hazardID.ToString().ToLower();
		// Positions the marker and arrow at once, so they are placed correctly before the fight
		// starts enabling FixedUpdate work.
		InitiateIndicatorPosition();
	}

    private void InitializeTransforms(ControlsScript controlsScript)
    {
        player1Transf = ufe.GetPlayer1ControlsScript().transform;
        player2Transf = ufe.GetPlayer2ControlsScript().transform;
        hasFightStarted = true;
    }

	private void InitializeTransforms(int newInt)
	{
		player1Transf = ufe.GetPlayer1ControlsScript().transform;
		player2Transf = ufe.GetPlayer2ControlsScript().transform;
		hasFightStarted = true;
	}

    void FixedUpdate()
    {
		CalculateIndicatorPosition();
	}

	/// <summary>
	/// Runs the same projection and clamp as CalculateIndicatorPosition, but with no range checks,
	/// and always rotates the arrow.
	/// </summary>
	void InitiateIndicatorPosition()
    {
		currentFollowPosition = CheckFollowPosition();
	
		hazardPosToCam = cam.WorldToViewportPoint(currentFollowPosition) - camOffset;		
    	hazardPosToCam.z = 0f;
		
		newX = hazardPosToCam.x;
		newY = hazardPosToCam.y;
		tempPos.Set(newX * setWidth, newY * setHeight);
		calculatePos();
		// Rotates the arrow about Z by 180 plus the signed angle from arrowT.position to the
		// unclamped target tempPos.
		arrowT.rotation = Quaternion.Euler(new Vector3(0,0,180 + AngleSigned(arrowT.position, tempPos, Vector3.forward)));
	}

	void CalculateIndicatorPosition()
    {
		if (hasFightStarted)
		{
			currentFollowPosition = CheckFollowPosition();

			hazardPosToCam = cam.WorldToViewportPoint(currentFollowPosition) - camOffset;		
			hazardPosToCam.z = 0f;
			
			newX = hazardPosToCam.x;
			newY = hazardPosToCam.y;
			tempPos.Set(newX * setWidth, newY * setHeight);
			
			if (player1Transf != null)
			{
				dist1 = Vector3.Distance(player1Transf.position, currentFollowPosition);
			}
			
			if (player2Transf != null)
			{
				dist2 = Vector3.Distance(player2Transf.position, currentFollowPosition);
			}
			
			dist = dist1 <= dist2 ? dist1 : dist2;
			
			// Timed hazards show only while blinking and within the max distance, with no minimum.
			// Other types need a distance between min and max inclusive.
			if (hazardScript.hazardInfo.hazardType == HazardType.TimedActivation)
			{
				isWithinIndicatorRange = dist <= indicatorMaxDistance && isblinking;
			}
			else
			{
				isWithinIndicatorRange = dist <= indicatorMaxDistance && dist >= indicatorMinDistance;
			}

			// Animator triggers fire only on transitions. The "in" transition of a timed hazard
			// pulses instead of playing hazardIn.
			if (isWithinIndicatorRange != isWithinIndicatorRange_old)
			{
				if (isWithinIndicatorRange == false)
				{
					anim.SetTrigger("hazardOut");
				}
				else 
				{
					if (hazardScript.hazardInfo.hazardType != HazardType.TimedActivation)
					{
						anim.SetTrigger("hazardIn");	
					}
					else
					{
						anim.SetTrigger("hazardPulse1");
					}
				}
					
				isWithinIndicatorRange_old = isWithinIndicatorRange;
			}
			
			// Out of range, position and arrow are not updated, so the marker keeps its last
			// placement while its "out" animation plays.
			if (isWithinIndicatorRange == true)
			{
				calculatePos();
				
				float camToSpawnPosDistance = Vector3.Distance(cam.ViewportToWorldPoint(transform.position), currentFollowPosition);
				
				isWithinArrowRange = dist >= arrowMinDistance;
				
				// Even when the players are far enough away, the arrow is hidden while this
				// distance is under 4.
				if (camToSpawnPosDistance < 4)
				{
					isWithinArrowRange = false;
				}
				
				if (isWithinArrowRange != isWithinArrowRange_old)
				{
					arrowObject.SetActive(isWithinArrowRange);
					isWithinArrowRange_old = isWithinArrowRange;
				}	
				
				if (isWithinArrowRange == true)
				{
					arrowT.rotation = Quaternion.Euler(new Vector3(0,0,180 + AngleSigned(arrowT.position, tempPos, Vector3.forward)));
				}			
			}
		}
		else
		{
			isWithinIndicatorRange_old = false;
		}
	}

	/// <summary>
	/// The static Y replaces only the height, and only when a fixed follow transform exists and
	/// indicatorUseStaticY is set; x and z still track parentT.
	/// </summary>
	private Vector3 CheckFollowPosition()
    {
		if (hazardScript.hazardInfo.indicatorFollowFixedTransform != null && hazardScript.hazardInfo.indicatorUseStaticY == true)
		{
			return new Vector3(parentT.position.x, hazardScript.hazardInfo.indicatorFollowStaticY, parentT.position.z);
		}
		
		return parentT.position;
	}

	float newX;
	float newY;
	/// <summary>
	/// Overwrites the shared newX/newY fields, clamping each to ±(limit − offset), then scaling.
	/// Example: newX 0.4 with a bound of 0.25 gives 0.25 × 1016 = 254. With maxRadius 200, a result
	/// of (254, 150) (length about 295) is shortened to length 200 along the same direction.
	/// </summary>
	void calculatePos(){
		newX = newX > (camLimitX - camLimitX_Offset) ? (camLimitX - camLimitX_Offset) : newX < (-camLimitX + camLimitX_Offset) ? (-camLimitX + camLimitX_Offset) : newX;
		newY = newY > (camLimitY - camLimitY_Offset) ? (camLimitY - camLimitY_Offset) : newY < (-camLimitY + camLimitY_Offset) ? (-camLimitY + camLimitY_Offset) : newY;
		
		newX = newX * setWidth;
		newY = newY * setHeight;

		newPos.Set(newX, newY);

		if (maxRadius > 0)
		{
			newPos = Vector3.ClampMagnitude(newPos, maxRadius);
		}

		transform.localPosition = newPos;
	}
	
	/// <summary>
	/// The UFE events are raised for every hazard, so each handler acts only when the event's
	/// hazard is this marker's hazard.
	/// </summary>
	void DeactivateIndicator (HazardScript _hazardScript, float optionalTime)
    {
		if (hazardScript.gameObject == _hazardScript.gameObject)
		{
			Debug.Log("Deactivating Indicator! " + hazardScript.name);
			StopAllCoroutines();
			anim.SetTrigger("hazardOut");
			isblinking = false;
		}
	}
	
	void PrepareIndicator (HazardScript _hazardScript, float optionalTime)
    {
		if (hazardScript.gameObject == _hazardScript.gameObject)
		{
			Debug.Log("Preparing Indicator! " + hazardScript.name);
			anim.SetTrigger("hazardPulse1");
			// Schedules EmergencyBlink after optionalTime seconds, by method name.
			Invoke("EmergencyBlink", optionalTime);
			isblinking = true;
		}
	}

	bool isblinking;
	void ActivateIndicator (HazardScript _hazardScript, float optionalTime)
    {
		if (hazardScript.gameObject == _hazardScript.gameObject)
		{
			Debug.Log("Activating Indicator! " + hazardScript.name);
			anim.SetTrigger("hazardIn");
			isblinking = true;
		}
	}

	/// <summary>
	/// A second pulse that plays only if the marker is still in range when the delay expires.
	/// </summary>
	void EmergencyBlink()
	{
		if (isWithinIndicatorRange == true)
		{
			anim.SetTrigger("hazardPulse2");
		}
	}

	/// <summary>
	/// Returns degrees in (-180, 180]: atan2 of the cross product projected on n against the dot
	/// product. For v1 (1,0,0), v2 (0,1,0) and n forward, the cross product is (0,0,1), so the
	/// result is atan2(1,0) = 90.
	/// </summary>
	public static float AngleSigned(Vector3 v1, Vector3 v2, Vector3 n)
	{
    	return Mathf.Atan2(Vector3.Dot(n, Vector3.Cross(v1, v2)), Vector3.Dot(v1, v2)) * Mathf.Rad2Deg;
	}

	void FinalizeIndicator(GutsCharacterInfo winner, GutsCharacterInfo loser)
	{
		Destroy(this.gameObject);
	}

    /// <summary>
    /// Removes every handler, including the hazard ones that may never have been added; removing an
    /// absent delegate has no effect.
    /// </summary>
    private void OnDestroy()
    {
        if (ufe != null)
        {
            ufe.OnHazardDeactivate -= DeactivateIndicator;
            ufe.OnHazardPrepare -= PrepareIndicator;
            ufe.OnHazardActivate -= ActivateIndicator;
            ufe.OnRoundBegins -= InitializeTransforms;
            ufe.OnOpponentAdded -= InitializeTransforms;
            ufe.OnRoundEnds -= FinalizeIndicator;
        }
    }
}
