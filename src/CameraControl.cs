/*
 * Drives a camera for two tracked players through events raised by a UFE instance. Awake
 * subscribes the handlers, and Initialize collects the players, sets up camera path animators,
 * places the camera and starts an idle shake. On each UFE fixed step, DoFixedUpdate picks one of
 * three modes. In the normal mode it frames both players, zooming out as they spread apart, and
 * turns toward their midpoint. In individual mode it follows the first player only, and in
 * cinematic mode a camera path animator moves the camera while this class only moves the path
 * along with its target. On hits, a combo zoom raises zoomInMax step by step, and
 * ValidateComboZoom counts down and cancels it, so both share zoomInMax, zoomInCancelTime and
 * canExecuteComboZoom.
 */
using UnityEngine;
using UnityStandardAssets.CinematicEffects;
using UnityStandardAssets.ImageEffects;

public class CameraControl : MonoBehaviour {
	[Header("Camera Speeds")]
	public float movementSpeed;
	public float lookAtRotationSpeed;
	public float zoomOutSpeed;
	public float zoomInSpeed;
	
	[Header("Camera Positioning")]
	[Space(15)]
	public float offsetY; 
	public Vector3 rotationOffset;
	/// <summary>
	/// Turns the players' horizontal spread into a negative z: with 4 units between the players and
	/// 2 here, the target z is -8.
	/// </summary>
	[Range (0.5f, 5f)]
	public float borderOffsetX;
	[Range (0.5f, 5f)]
	public float borderOffsetY;
	
	[Header("Jump Follow Options")]
	[Space(15)]
	public float jumpFollowSensitivity;
	public float jumpFollowLimit;
	
	/// <summary>
	/// xDistancePriority is the horizontal spread at or below which CalculateZoom adds the highest
	/// player's height to the zoom.
	/// </summary>
	[Space(15)]
	[Header("Zoom Priorities")]
	public float xDistancePriority;
	
	[Header("Camera Visuals")]
	[Space(15)]
	public TonemappingColorGrading tonemapping;
	public LensAberrations lensAberrations;
	public GlobalFog globalFog;
	
	/// <summary>
	/// clampXMin and clampXMax are overwritten in Awake from the stage boundaries. The rotation
	/// limits are stored times 100 and compared with a quaternion component, not with degrees.
	/// </summary>
	[Header("Clamp Values")]
	[Space(15)]
	public float clampXMin;
	public float clampXMax;
	public float clampYMin;
	public float clampYMax;
	public float clampMinRotation;
	public float clampMaxRotation;
	/// <summary>
	/// zoomInMax is the upper bound on z (nearest) and zoomOutMax the lower bound; combo zoom and
	/// IndividualModeSet change zoomInMax at run time.
	/// </summary>
	public float zoomInMax;
	public float zoomOutMax;
	public float xPadding;
	public float individualZoomInMax;
	public float individualClampYMin;
	
	public EZCameraShake.CameraShakeInstance shakeCam;
	
	/// <summary>
	/// These three values are passed straight to StartShake for the idle shake that runs outside
	/// cinematic mode.
	/// </summary>
	[Header("Camera Shake Options")]
	[Space(15)]
	public float magnetude;
	public float frequency;
	public float startFade;
	
	[Space(15)]
	[Header("Camera Relative Angle to Position (Deactivated)")]
	public bool focusCenterStage;
	[Range (0F, 1F)]
	public float relativeAngleIntensity;
	
	[Header("Combo Zoom Options")]
	[Space(15)]
	public bool comboZoomActive;
	public bool zoomDryCuts;
	/// <summary>
	/// A hit starts zooming once comboHits &gt; zoomComboStart - 2, so a value of 3 starts on the
	/// second combo hit.
	/// </summary>
	public int zoomComboStart;
	/// <summary>
	/// A zoom is cancelled once the camera's z falls below originalZoomInMax minus this amount.
	/// </summary>
	public float zoomInCancelAdditionalAmount;
	public float zoomInCancelTime;
	public float zoomInStepAmount;
	public float zoomInLimit;
	
	/// <summary>
	/// Filled in Initialize with the parent transform of each Player-tagged object; OpponentAdded
	/// replaces slot 1 with the controls script's own transform.
	/// </summary>
	Transform[] playersTransforms;
	GameObject[] players;
	
	[HideInInspector]
	
	public CameraPathManager cameraPathManager;
	
	
	/// <summary>
	/// Baseline for the height formula in CalculateNewPos: y rises as z moves back from this z.
	/// </summary>
	Vector3 camPos_Initial;
	Quaternion camRot_Initial;
	Vector2 maxXY_Current;
	Vector2 minXY_Current;
	
	UFE ufe;
	
	bool initialized;
	
	// Variables for camera path
	[HideInInspector]
	public GameObject[] cameraPathsObjects;
	[HideInInspector]
	public CameraPath[] cameraPaths;
	[HideInInspector]
	public CameraPathAnimator[] cameraPathAnimators;
	[HideInInspector]
	public CameraPath currentCameraPath;
	[HideInInspector]
	public CameraPathAnimator currentCameraPathAnimator;
	[HideInInspector]
	public Transform currentTarget;
	[HideInInspector]
	public bool cinematicModeActivated;
	[HideInInspector]
	public bool individualModeActivated;
	[HideInInspector]
	public Vector3 lastCameraPosition;
	
	Quaternion relativeAngle;
	
	Vector3 lookAtDirection;
	Quaternion lookAtRotation;
	
	Vector3[] playersPositions;
	/// <summary>
	/// An empty GameObject created in Awake, placed each step at the average of playersPositions
	/// and used as the look-at point.
	/// </summary>
	Transform centerPointBetweenPlayers;
	
	/// <summary>
	/// Cleared when a zoom is cancelled by time or distance, and set again only when both players'
	/// comboHits are 0.
	/// </summary>
	bool canExecuteComboZoom = true;
	
	float originalZoomInMax;
	float originalClampYMin;
	/// <summary>
	/// Holds the inspector value of zoomInCancelTime, which is then counted down and refilled from
	/// this.
	/// </summary>
	float zoomInCancelTimeMax;
	bool noCombos;
	
	void Awake () {

		cameraPathManager = FindObjectOfType<CameraPathManager>();
		if(cameraPathManager == null){
			Debug.LogError("Missing camera path manager");
		}

		centerPointBetweenPlayers = new GameObject().transform;
		
		// A UFE object must be in the scene, since every handler below is subscribed on it and
		// removed in OnDestroy.
		ufe = FindObjectOfType<UFE>();
		
		ufe.OnGameBegin += Initialize;
		ufe.OnGameEnds += Finalize;
		ufe.OnGutsFreezeStart += GutsStart;
		ufe.OnGutsFreezeEnd += GutsEnd;
		ufe.OnOpponentAdded += OpponentAdded;
		ufe.OnGroundBounce += GroundBounceShake;
		ufe.OnWallBounce += WallBounceShake;
		ufe.OnHit += ComboZoom;
		ufe.OnHitShake += HitShake;
		ufe.OnFixedUpdate += DoFixedUpdate;
		ufe.OnMoveCameraShake += MoveCameraShake;
		
		// These override any inspector clamp values, keeping the camera xPadding inside each stage
		// boundary.
		clampXMin = ufe.GetStage().leftBoundary + xPadding;
		clampXMax = ufe.GetStage().rightBoundary - xPadding;
		// Saved so that IndividualModeSet and the combo zoom reset can restore the inspector
		// values.
		originalClampYMin = clampYMin;
		
		originalZoomInMax = zoomInMax;
		zoomInCancelTimeMax = zoomInCancelTime;

	}
	
	/// <summary>
	/// The lens aberration effect stays enabled from freeze start to freeze end; the timer is not
	/// used.
	/// </summary>
	void GutsStart (float freezeTimer) {
		lensAberrations.enabled = true;
	}
	
	void GutsEnd (float freezeTimer) {
		lensAberrations.enabled = false;
	}

	void Initialize (GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage) {
		
		// Index 0 of this array is treated as the first player in individual mode.
		players = GameObject.FindGameObjectsWithTag("Player");

		playersTransforms = new Transform[players.Length];
		playersPositions = new Vector3[players.Length];
		
		for(int i = 0; i < players.Length; i++){
			// Each tagged object must have a parent, because the parent is what gets tracked.
			playersTransforms[i] = players[i].transform.parent;
			playersPositions[i] = playersTransforms[i].position;
		}
		
		if(cameraPathManager != null){
			InitializeCameraPaths(cameraPathManager.InstantiateCameraPaths(this));
		}else{
			print("Camera Path Manager is null in the object " + name);
		}
		
		CalculateStartingPos();
		camPos_Initial = transform.position;
		camRot_Initial = transform.localRotation * Quaternion.Euler(rotationOffset);
		// Set last, so DoFixedUpdate never reads the arrays before they are filled.
		initialized = true;
		StartIdleCamShake();
	}
	
	/// <summary>
	/// Runs on UFE's OnFixedUpdate event rather than Unity's FixedUpdate, so the lerp steps use
	/// Time.fixedDeltaTime.
	/// </summary>
	void DoFixedUpdate () {
		//Do udpate if we have not yet reached the game over state
		if(initialized){
			
			if(!cinematicModeActivated){
				if(!individualModeActivated){
					
					//Find closest and furthest point
					minXY_Current = CalculateMinXY();
					maxXY_Current = CalculateMaxXY();
					
					CalculateNewPos();
				}else{
					// First player is the only player in this mode
					minXY_Current = players[0].transform.position;
					maxXY_Current = players[0].transform.position;
					
					CalculateNewPosIndividual();
				}
			}else if(currentCameraPath != null && currentCameraPath.followTargetPosition){
				// The path object is moved onto the target each step, so the path plays relative
				// to a moving target.
				currentCameraPath.gameObject.transform.position = currentTarget.position;
			}
			
			// Updated in every mode, but playersPositions is only refreshed inside the two
			// position methods.
			centerPointBetweenPlayers.position = CalculateCenterPoint(playersPositions);
			if(comboZoomActive) ValidateComboZoom();
		}
	}
	
	/// <summary>
	/// Overwriting zoomInMax here also drops any combo zoom in progress.
	/// </summary>
	public void IndividualModeSet (bool value) {
		if(value){
			individualModeActivated = true;
			zoomInMax = individualZoomInMax;
			clampYMin = individualClampYMin;
		}else{
			individualModeActivated = false;
			zoomInMax = originalZoomInMax;
			clampYMin = originalClampYMin;
		}
	}
	
	/// <summary>
	/// Assumes Initialize found at least two players, since slot 1 of each array is written.
	/// </summary>
	void OpponentAdded (ControlsScript _controlsScript) {
		players[1] = _controlsScript.gameObject;
		playersTransforms[1] = _controlsScript.gameObject.transform;
		playersPositions[1] = playersTransforms[1].position;
	}
	
	void ActivateCinematicMode () {
		// The guard keeps a repeated start event from fading the idle shake twice.
		if(!cinematicModeActivated){
			StopIdleCamShake();
			cinematicModeActivated = true;
		}
	}
	
	void DeactivateCinematicMode () {
		// Restarts the idle shake only when leaving cinematic mode, so repeated finished events
		// don't stack shakes.
		if(cinematicModeActivated){
			StartIdleCamShake();
			cinematicModeActivated = false;
		}
	}
	
	/// <summary>
	/// Does the same as the public overload: it stops the animator, clears the mode and restarts
	/// the idle shake.
	/// </summary>
	void InterruptCinematicMode (MoveInfo move, GutsCharacterInfo player) {
		if(cinematicModeActivated){
			currentCameraPathAnimator.Stop();
			print ("Camera Path Interrupted by GUTS Move");
			cinematicModeActivated = false;
			StartIdleCamShake();
		}
	}
	
	public void InterruptCinematicMode () {
		if(cinematicModeActivated){
			currentCameraPathAnimator.Stop();
			print ("Camera Path Interrupted");
			cinematicModeActivated = false;
			StartIdleCamShake();
		}
	}
	
	/// <summary>
	/// With p1XPosition -2, p2XPosition 2 and borderOffsetX 2, the camera starts at x 0, z -8 and y
	/// offsetY.
	/// </summary>
	void CalculateStartingPos () {
		minXY_Current = new Vector2(ufe.UFE_Config.roundOptions.p1XPosition, 0);
		maxXY_Current = new Vector2(ufe.UFE_Config.roundOptions.p2XPosition, 0);
		
		Vector3 newPos = transform.position;
		newPos.x = (maxXY_Current.x + minXY_Current.x) / 2;
		newPos.z = ((maxXY_Current.x - minXY_Current.x) * -borderOffsetX);
		newPos.y = offsetY + minXY_Current.y;
		transform.position = newPos;
		// camRot_Initial is only set after this method returns, so on the first call it still
		// holds its default value and the current rotation is kept.
		if(!camRot_Initial.Equals(new Quaternion())) transform.rotation = camRot_Initial;
		relativeAngle = transform.rotation;
	}
	
	void CalculateNewPos () {
		Vector3 newPos = transform.position;
		newPos.x = (maxXY_Current.x + minXY_Current.x) / 2;
		newPos.z = CalculateZoom ();
		// Every unit the camera moves back from its starting z raises it half a unit; 2 units back
		// gives offsetY + 1.
		newPos.y = ((newPos.z - camPos_Initial.z) * -0.5f) + offsetY;
		// The target is clamped before lerping, so the camera eases toward an in-bounds point.
		newPos = ClampPosition (newPos, clampXMin, clampXMax, clampYMin, clampYMax, zoomOutMax, zoomInMax);
		
		// Refreshes the positions used for the look-at midpoint; zoom and x come from
		// playersTransforms.
		if(ufe.GetPlayer1ControlsScript() != null && ufe.GetPlayer2ControlsScript() != null){
			playersPositions[0] = ufe.GetPlayer1ControlsScript().transform.position;
			playersPositions[1] = ufe.GetPlayer2ControlsScript().transform.position;
		}
		
		LerpPosition(newPos);
		CalculateLookAtRotation();
	}
	
	void CalculateNewPosIndividual () {
		if(ufe.GetPlayer1ControlsScript() != null){
			playersPositions[0] = ufe.GetPlayer1ControlsScript().transform.position;
		}
		
		Vector3 newPos = transform.position;
		// Averaging player 0's x with itself gives that x. No look-at rotation is applied in this
		// mode.
		newPos.x = (playersPositions[0].x + playersPositions[0].x) / 2;
		// Here min and max are both player 0's position, so distanceX is 0 and a positive
		// jumpFollowSensitivity divided by it gives infinity, clamped to jumpFollowLimit.
		newPos.z = CalculateZoom ();
		newPos.y = ((newPos.z - camPos_Initial.z) * -0.5f) + offsetY;
		newPos = ClampPosition (newPos, clampXMin, clampXMax, clampYMin, clampYMax, zoomOutMax, zoomInMax);
		
		LerpPosition(newPos);
	}
	
	/// <summary>
	/// Each step closes a fixed fraction of the remaining gap; with fixedDeltaTime 0.02 and speed
	/// 5, that fraction is 10%. Mathf.Lerp clamps t at 1, so a product of 1 or more snaps the
	/// camera.
	/// </summary>
	void LerpPosition (Vector3 _position) {
		Vector3 newPos = transform.position;
		newPos.x = Mathf.Lerp(newPos.x, _position.x, Time.fixedDeltaTime * movementSpeed);
		newPos.y = Mathf.Lerp(newPos.y, _position.y, Time.fixedDeltaTime * movementSpeed);
		
		// A smaller target z means moving back, so zoomOutSpeed applies; zoomInSpeed applies
		// otherwise.
		if(newPos.z > _position.z){
			newPos.z = Mathf.Lerp(newPos.z, _position.z, Time.fixedDeltaTime * zoomOutSpeed);
		}else{
			newPos.z = Mathf.Lerp(newPos.z, _position.z, Time.fixedDeltaTime * zoomInSpeed);
		}
		
		transform.position = newPos;
	}
	
	Vector2 CalculateMinXY () {
		
		// Starts at 999 so any tracked position replaces it; if every transform is null, (999,
		// 999) is returned.
		float xBiggerRotation = 999;
		float yBiggerRotation = 999;
		
		for(int i = 0; i < playersTransforms.Length; i++){
			if(playersTransforms[i] != null){
				if(playersTransforms[i].position.x < xBiggerRotation){
					xBiggerRotation = playersTransforms[i].position.x;
				}
				if(playersTransforms[i].position.y < yBiggerRotation){
					yBiggerRotation = playersTransforms[i].position.y;
				}
			}
		}
		
		return new Vector2(xBiggerRotation, yBiggerRotation);
	}
	
	Vector2 CalculateMaxXY () {
		
		// The mirror of CalculateMinXY, starting at -999.
		float xBiggerRotation = -999;
		float yBiggerRotation = -999;
		
		for(int i = 0; i < playersTransforms.Length; i++){
			if(playersTransforms[i] != null){
				if(playersTransforms[i].position.x > xBiggerRotation){
					xBiggerRotation = playersTransforms[i].position.x;
				}
				if(playersTransforms[i].position.y > yBiggerRotation){
					yBiggerRotation = playersTransforms[i].position.y;
				}
			}
		}
		
		return new Vector2(xBiggerRotation, yBiggerRotation);
	}

	public Vector3 ClampPosition (Vector3 position, float xMin, float xMax, float yMin, float yMax, float zMin, float zMax) {
		position.x = Mathf.Clamp(position.x, xMin, xMax);
		position.y = Mathf.Clamp(position.y, yMin, yMax);
		position.z = Mathf.Clamp(position.z, zMin, zMax);
		
		return position;
	}

	public Vector3 CalculateCenterPoint (Vector3[] positions) {
		Vector3 center = Vector3.zero;
		// An empty or null array yields the origin instead of dividing by zero.
		if(positions == null || positions.Length == 0){
			return center;
		}
		
		for(int i = 0; i < positions.Length; i++){
			center += positions[i];
		}
		
		return center / positions.Length;
	}

	float CalculateZoom () {
		float distanceX = maxXY_Current.x - minXY_Current.x;
		float distanceY = maxXY_Current.y - minXY_Current.y;
		
		// With distanceX 2, highest y 1, sensitivity 4, limit 1.5 and both border offsets at 1 and
		// 2: 4/2 = 2 is capped at 1.5, giving -1.5 plus -4, so z is -5.5.
		if(distanceX <= xDistancePriority){
			return ((maxXY_Current.y * Mathf.Clamp((jumpFollowSensitivity / distanceX), 0, jumpFollowLimit)) * -borderOffsetY) + (distanceX * -borderOffsetX);
		}else{
			return distanceX * -borderOffsetX;
		}
	}

	public void CalculateRelativeAngle () {
		if(focusCenterStage){
			// Only the y component is set, scaled from the camera's x by
			// relativeAngleIntensity/100, with its sign flipped when focusCenterStage is true.
			relativeAngle = new Quaternion (0, transform.position.x * (-relativeAngleIntensity/100), 0, 0);
		}else{
			relativeAngle = new Quaternion (0, transform.position.x * (relativeAngleIntensity/100), 0, 0);
		}
	}
	
	public void CalculateLookAtRotation () {
		lookAtDirection = (centerPointBetweenPlayers.position - transform.position).normalized;
		lookAtRotation = Quaternion.LookRotation(lookAtDirection);
		// Zeroing x and z keeps only the yaw part, which is then limited through its y component
		// before slerping.
		lookAtRotation.x = 0;
		lookAtRotation.z = 0;
		lookAtRotation.y = Mathf.Clamp(lookAtRotation.y, clampMinRotation / 100, clampMaxRotation / 100);

		transform.rotation = Quaternion.Slerp(transform.rotation, lookAtRotation, Time.fixedDeltaTime * lookAtRotationSpeed);
	}
	
	void ComboZoom (HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player) {
		if(comboZoomActive && canExecuteComboZoom){
			
			ControlsScript cs;
			
			// Reads comboHits from the ControlsScript of the other player number than
			// player.playerNum.
			if(player.playerNum == 1){
				cs = ufe.GetControlsScript(2);
			}else{
				cs = ufe.GetControlsScript(1);
			}
			
			if(cs.comboHits > zoomComboStart - 2){
				// Each qualifying hit raises zoomInMax by one step and refills the cancel timer,
				// until zoomInMax reaches zoomInLimit.
				if(zoomInMax < zoomInLimit){
					zoomInMax = zoomInMax + zoomInStepAmount;
					// Dry cuts move the camera forward at once instead of letting LerpPosition
					// ease into the new limit.
					if(zoomDryCuts) transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + zoomInStepAmount);
					zoomInCancelTime = zoomInCancelTimeMax;
				}
			}else{
				// Below the threshold the limit returns to the mode's base value, but the timer is
				// left as it is.
				zoomInMax = BaseZoomInMax();
			}
			
		}
	}
	
	void ValidateComboZoom () {
		if(ufe.GetControlsScript(1).comboHits == 0 && ufe.GetControlsScript(2).comboHits == 0){
			noCombos = true;
		}else{
			noCombos = false;
		}
		
		if(noCombos){
			canExecuteComboZoom = true;
		}
		
		// zoomInMax only differs from its mode's base value while a combo zoom is active, so the
		// cancel timer only runs then.
		if(zoomInMax != BaseZoomInMax()){
			// Counts down by fixedDeltaTime per step, so a time of 1 with steps of 0.02 lasts
			// about 50 steps before the reset blocks further zooms.
			if(zoomInCancelTime > 0){
				zoomInCancelTime = zoomInCancelTime - Time.fixedDeltaTime;
			}else if(zoomInCancelTime != 0){
				ResetZoomInMax();
				canExecuteComboZoom = false;
			}
			
			// A finished combo resets the limit but leaves canExecuteComboZoom true, so the next
			// combo can zoom.
			if(noCombos){
				ResetZoomInMax();
			}
			
			if(transform.position.z < originalZoomInMax - zoomInCancelAdditionalAmount){
				ResetZoomInMax();
				canExecuteComboZoom = false;
			}
		}
	}
	
	/// <summary>
	/// Refills the timer as well, so the next zoom starts with a full cancel time.
	/// </summary>
	void ResetZoomInMax () {
		zoomInMax = BaseZoomInMax();
		zoomInCancelTime = zoomInCancelTimeMax;
	}
	
	float BaseZoomInMax () {
		return individualModeActivated ? individualZoomInMax : originalZoomInMax;
	}
	
	public void InitializeCameraPaths (GameObject[] cameraPathInstances) {
		cameraPathsObjects = cameraPathInstances;
		cameraPaths = new CameraPath[cameraPathsObjects.Length];
		cameraPathAnimators = new CameraPathAnimator[cameraPathsObjects.Length];
		
		for(int i = 0; i < cameraPathsObjects.Length; i++){
			cameraPaths[i] = cameraPathsObjects[i].GetComponent<CameraPath>();
			cameraPathAnimators[i] = cameraPathsObjects[i].GetComponent<CameraPathAnimator>();
			// Setting animationObject to this transform means that playing a path moves this
			// camera; the start and finish events switch cinematic mode on and off.
			cameraPathAnimators[i].animationObject = gameObject.transform;
			cameraPathAnimators[i].AnimationStartedEvent += ActivateCinematicMode;
			cameraPathAnimators[i].AnimationFinishedEvent += DeactivateCinematicMode;
			cameraPathAnimators[i].InitializeUFE(ufe);
		}
	}
	
	public void VerifyCameraPath (string id, Transform target, CinematicTarget lookAtTarget) {
		// Every path whose ID matches is activated in turn, each with the first player's info and
		// a Center follow target, so the last match is left in currentCameraPath.
		if(id != string.Empty){
			for(int i =0 ; i < cameraPaths.Length; i++){
				if(id == cameraPaths[i].cameraPathID){
					ActivateCameraPath(i, ufe.GetControlsScript(1).myInfo, target, CinematicTarget.Center, lookAtTarget);
				}
			}
		}
	}
	
	public void ActivateCameraPath (int index, GutsCharacterInfo player, Transform additionalTarget, CinematicTarget followTarget, CinematicTarget lookAtTarget) {
		if(cinematicModeActivated){
			InterruptCinematicMode();
		}
		
		ControlsScript player1ControlsScript;
		ControlsScript player2ControlsScript;
		ControlsScript currentTargetControlsController = null;
		
		// The locals hold the acting player's script and the other player's script; any playerNum
		// other than 1 or 2 behaves like 1.
		switch(player.playerNum){
		
			case 1:
				player1ControlsScript = ufe.GetPlayer1ControlsScript();
				player2ControlsScript = ufe.GetPlayer2ControlsScript();
				break;

			case 2:
				player1ControlsScript = ufe.GetPlayer2ControlsScript();
				player2ControlsScript = ufe.GetPlayer1ControlsScript();
				break;
			
			default:
				player1ControlsScript = ufe.GetPlayer1ControlsScript();
				player2ControlsScript = ufe.GetPlayer2ControlsScript();
				break;
				
		}
		
		switch(followTarget){
			
			// None follows the same target as Player, and Center follows the same one as
			// AdditionalTarget.
			case CinematicTarget.None:
				currentTarget = playersTransforms[player1ControlsScript.playerNum - 1];
				currentTargetControlsController = player1ControlsScript;
				break;
			
			case CinematicTarget.Player:
				currentTarget = playersTransforms[player1ControlsScript.playerNum - 1];
				currentTargetControlsController = player1ControlsScript;
				break;
			
			case CinematicTarget.Opponent:
				currentTarget = playersTransforms[player2ControlsScript.playerNum - 1];
				currentTargetControlsController = player2ControlsScript;
				break;
				
			case CinematicTarget.Center:
				currentTarget = additionalTarget;
				currentTargetControlsController = player1ControlsScript;
				break;
			
			case CinematicTarget.AdditionalTarget:
				currentTarget = additionalTarget;
				currentTargetControlsController = player1ControlsScript;
				break;
				
			default:
				break;
		}

		// MirrorPoints is called only when the mirrored flag differs, so the path ends mirrored
		// exactly when the chosen controller's mirror is 1, and unmirrored when no controller was
		// chosen.
		if(currentTargetControlsController != null && currentTargetControlsController.mirror == 1){
			if(!cameraPaths[index].mirrored)
				cameraPaths[index].MirrorPoints();
		}else{
			if(cameraPaths[index].mirrored)
				cameraPaths[index].MirrorPoints();
		}

		// The path is anchored at the acting player's tracked transform before it plays.
		cameraPathsObjects[index].transform.position = playersTransforms[player.playerNum - 1].position;
		
		if(cameraPaths[index].startsFromCameraPosition){
			cameraPaths[index].SetStartPosition(transform.position);
		}
		
		currentCameraPath = cameraPaths[index];
		currentCameraPathAnimator = cameraPathAnimators[index];
		// Records where the camera was before the path takes over.
		lastCameraPosition = transform.position;
		
		switch(lookAtTarget){
			
			case CinematicTarget.None:
				currentCameraPathAnimator.orientationMode = CameraPathAnimator.orientationModes.custom;
				break;
			
			case CinematicTarget.Player:
				currentCameraPathAnimator.orientationMode = CameraPathAnimator.orientationModes.target;
				// The look-at target comes from the tagged players array, while the follow target
				// uses playersTransforms.
				currentCameraPathAnimator.orientationTarget = players[player1ControlsScript.myInfo.playerNum - 1].transform;
				break;
			
			case CinematicTarget.Opponent:
				currentCameraPathAnimator.orientationMode = CameraPathAnimator.orientationModes.target;
				currentCameraPathAnimator.orientationTarget = players[player2ControlsScript.myInfo.playerNum - 1].transform;
				break;

			case CinematicTarget.Center:
				currentCameraPathAnimator.orientationMode = CameraPathAnimator.orientationModes.target;
				currentCameraPathAnimator.orientationTarget = additionalTarget;
				break;
				
			case CinematicTarget.AdditionalTarget:
				currentCameraPathAnimator.orientationMode = CameraPathAnimator.orientationModes.target;
				currentCameraPathAnimator.orientationTarget = additionalTarget;
				break;
				
			default:
				break;
		}

		cameraPathAnimators[index].Play();
	}
	
	/// <summary>
	/// Stops all fixed-step camera work; the camera stays where it last was.
	/// </summary>
	void Finalize (GutsCharacterInfo winner, GutsCharacterInfo loser) {
		initialized = false;
	}
	
	void StartIdleCamShake () {
		// The handle is kept so that StopIdleCamShake can fade this shake out with a fade time of
		// 1.
		shakeCam = EZCameraShake.CameraShaker.Instance.StartShake(magnetude, frequency, startFade);
	}
	
	void StopIdleCamShake () {
		shakeCam.StartFadeOut(1);
	}
	
	void GroundBounceShake (GutsCharacterInfo player) {
		// These one-shot shakes leave shakeCam holding the idle shake, so StopIdleCamShake
		// fades the idle one.
		if(ufe.UFE_Config.groundBounceOptions.shakeCamOnBounce)
			EZCameraShake.CameraShaker.Instance.ShakeOnce(ufe.UFE_Config.groundBounceOptions.shakeMagnitude, ufe.UFE_Config.groundBounceOptions.shakeRoughness, ufe.UFE_Config.groundBounceOptions.shakeFadeInTime, ufe.UFE_Config.groundBounceOptions.shakeFadeOutTime);
	}
	
	void WallBounceShake (GutsCharacterInfo player) {
		if(ufe.UFE_Config.wallBounceOptions.shakeCamOnBounce)
			EZCameraShake.CameraShaker.Instance.ShakeOnce(ufe.UFE_Config.wallBounceOptions.shakeMagnitude, ufe.UFE_Config.wallBounceOptions.shakeRoughness, ufe.UFE_Config.wallBounceOptions.shakeFadeInTime, ufe.UFE_Config.wallBounceOptions.shakeFadeOutTime);
	}
	
	/// <summary>
	/// Only runs when the hit options ask for a shake; MoveCameraShake below shakes on every call.
	/// </summary>
	void HitShake (HitTypeOptions hitEffects) {
		if(hitEffects.shakeCharacterOnHit){
			EZCameraShake.CameraShaker.Instance.ShakeOnce(hitEffects.shakeMagnitude, hitEffects.shakeRoughness, hitEffects.shakeFadeInTime, hitEffects.shakeFadeOutTime);
		}
	}
	
	void MoveCameraShake (CameraShakeOptions cameraShakeOptions) {
		EZCameraShake.CameraShaker.Instance.ShakeOnce(cameraShakeOptions.shakeMagnitude, cameraShakeOptions.shakeRoughness, cameraShakeOptions.shakeFadeInTime, cameraShakeOptions.shakeFadeOutTime);
	}

	/// <summary>
	/// Removes the same UFE handlers that Awake added and the path events that
	/// InitializeCameraPaths added.
	/// </summary>
	void OnDestroy () {
		
		ufe.OnGameBegin -= Initialize;
		ufe.OnGameEnds -= Finalize;
		ufe.OnGutsFreezeStart -= GutsStart;
		ufe.OnGutsFreezeEnd -= GutsEnd;
		ufe.OnOpponentAdded -= OpponentAdded;
		ufe.OnMoveCameraShake -= MoveCameraShake;
		ufe.OnFixedUpdate -= DoFixedUpdate;
		ufe.OnGroundBounce -= GroundBounceShake;
		ufe.OnWallBounce -= WallBounceShake;
		ufe.OnHit -= ComboZoom;
		ufe.OnHitShake -= HitShake;
		
		for(int i = 0; i < cameraPathsObjects.Length; i++){
			cameraPathAnimators[i].AnimationStartedEvent -= ActivateCinematicMode;
			cameraPathAnimators[i].AnimationFinishedEvent -= DeactivateCinematicMode;
		}
	}
}
