/*
 * Drives a fighting-game camera that either frames the fighters during play or runs a scripted
 * path of cinematic shots. Start reads the jump-follow preset and forces sticker mode on any
 * camera not tagged MainCamera. StartGameplay then, after a 0.4 second delay, collects the player
 * roots, places the camera between them and switches to Standard. FixedUpdate acts on
 * camState_Current: Standard recomputes the players' bounding box, zoom and height and eases
 * toward them, while Special starts the TranslateCam coroutine once and offsets the path position
 * by the tracked fighter. SetCinematic fills the waypoints and target and enters Special, and the
 * coroutine returns the state to Standard when the path ends.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.CinematicEffects;

public class CameraScriptNew : MonoBehaviour
{
	/// <summary>
	/// FixedUpdate frames the players in Standard and plays waypoints in Special; any other state,
	/// such as the StartGame value set in Start, makes it do nothing.
	/// </summary>
	public CamState camState_Current;

	public LayerMask layerToPlayer;
	/// <summary>
	/// Overwritten in Start with the camera's own culling mask, so SetLayerToDefault restores
	/// whatever the camera rendered at startup.
	/// </summary>
	public LayerMask startLayer;

	/// <summary>
	/// Sticker cameras skip Standard framing and the search for other cameras, and their Camera
	/// component is switched on and off around a cinematic path.
	/// </summary>
	public bool stickerCam;
	public bool enableLookAt;
	/// <summary>
	/// When set, the height term uses the sum of the highest and lowest player Y divided by
	/// followJumpAmount instead of the lowest player Y.
	/// </summary>
	public bool followJump;


	/// <summary>
	/// Preset chosen in the inspector; Start and CalculateNewPos translate it into a height divisor
	/// and an extra pull-back for airborne fighters.
	/// </summary>
	enum FollowJumpAmount
	{
		low,
		mid,
		high
	}
	[SerializeField]
	FollowJumpAmount followJumpAmoutEnum;
	/// <summary>
	/// Divisor on the players' Y sum: 16, 8 or 4 for low, mid and high. With both players at Y 2,
	/// low adds 4 / 16 = 0.25 while high adds 4 / 4 = 1.
	/// </summary>
	float followJumpAmount;
	/// <summary>
	/// Units subtracted from Z while either fighter is airborne: 1, 2 or 4.
	/// </summary>
	float followJumpZoomAmount;

	[Range(1,179), Space(15)]
	public float currentFOV;
	[Space(15)]
	public float movementSpeed;
	public float rotationSpeed;
	[Space(15)]
	public float offsetY;
	public Vector3 rotationOffset;

	/// <summary>
	/// Turns horizontal spread into a negative Z distance, both for the round's start positions and
	/// for the live spread between players.
	/// </summary>
	[Range(0.5f, 5f)]
	public float borderOffsetX;
	[Range(0.5f, 5f)]
	public float borderOffsetY;

	/// <summary>
	/// Set when TranslateCam is started and cleared when it ends, so FixedUpdate starts the
	/// coroutine only once per path.
	/// </summary>
	bool isCinematicRunning;
	bool hasStarted;
	bool killCamMove;
	/// <summary>
	/// Set by SetCinematic when the requested player has no transform; CalculateNewPosFromPath then
	/// starts nothing.
	/// </summary>
	bool setCinematicError;

	/// <summary>
	/// Z of the camera right after CalculateStartingPos; CalculateZoom never returns a Z greater
	/// than this.
	/// </summary>
	float minZoom;

	/// <summary>
	/// Parents of the objects tagged Player, in the order the tag search returns them; look-at and
	/// jump checks read entries 0 and 1 directly.
	/// </summary>
	Transform[] playersTransf;

	Vector3 camPos_Initial;
	/// <summary>
	/// Smoothed look point, eased each step instead of snapping to the players.
	/// </summary>
	Vector3 currentLookAtPos;
	Quaternion camRot_Initial;

	/// <summary>
	/// Players' bounding box, refreshed at the start of every Standard step and read by zoom and
	/// position.
	/// </summary>
	Vector2 maxXY_Current;
	Vector2 minXY_Current;

	Camera camera;


	public TonemappingColorGrading tonemapping;
	public LensAberrations lensAberrations;
	/// <summary>
	/// Empty until SetCinematic supplies a path; TranslateCam walks it in order while FixedUpdate
	/// reads the entry at globalIndice.
	/// </summary>
	CameraCinematicNew[] camWayPoints;
	int camWayPointsLenght;

	/// <summary>
	/// Waypoint position relative to the tracked fighter; for tracked waypoints FixedUpdate adds
	/// the fighter's current X and Y, so the shot follows the fighter during the path.
	/// </summary>
	Vector3 camPosition;
	/// <summary>
	/// Index of the waypoint TranslateCam is currently on.
	/// </summary>
	int globalIndice;

	int playerIndex;
	int oponentIndex;

	/// <summary>
	/// Chosen in SetCinematic from the waypoint flags.
	/// </summary>
	Transform target;

	/// <summary>
	/// Optional transform for limb waypoints; where it is null, target is used instead.
	/// </summary>
	Transform targetFollow;

	protected UFE ufe;

	//some initial setup
	void Start()
	{
		ufe = FindObjectOfType<UFE>();
		// The culling mask is captured before any layer switch, so it reflects the camera's
		// inspector setup.
		startLayer = (LayerMask)GetComponent<Camera>().cullingMask;
		// Any camera not tagged MainCamera is turned into a sticker camera, so only the main
		// camera frames the players.
		if (!gameObject.CompareTag("MainCamera") && !stickerCam)
		{
			Debug.LogWarning(name + " is NOT the Main Camera and is not set as Sticker. Setting this camera to Sticker...");
			stickerCam = true;
		}

		camState_Current = CamState.StartGame;

		isCinematicRunning = false;
		hasStarted = false;
		setCinematicError = false;

		camera = GetComponent<Camera>();
		camera.fieldOfView = currentFOV;

		camWayPoints = new CameraCinematicNew[0];

		//if it is set as a Sticker camera, call StartCam02 to enable it
		if (stickerCam)
		{
			// Sticker cameras go straight to Standard without collecting players, which is
			// harmless because the Standard branch skips them.
			StartCam02();
		}

		// Same preset mapping as CalculateNewPos, so the amounts are valid before the first
		// Standard step.
		switch (followJumpAmoutEnum)
		{
			case FollowJumpAmount.low:
				followJumpAmount = 16;
				followJumpZoomAmount = 1;
				break;
			case FollowJumpAmount.mid:
				followJumpAmount = 8;
				followJumpZoomAmount = 2;
				break;
			case FollowJumpAmount.high:
				followJumpAmount = 4;
				followJumpZoomAmount = 4;
				break;
		}
	}


	//start gameplay camera
	public void StartGameplay()
	{
		// Defers StartGameplayCam by 0.4 seconds through the UFE delayed action instead of calling
		// it now.
		ufe.DelayLocalAction(StartGameplayCam, 0.4f);
	}


	//set the transform the camera follows
	public void atachFollowObject(Transform _obj)
	{
		targetFollow = _obj;
	}


	
    //start a Sticker camera
	public void StartCam02()
    {
        // With Standard work skipped for sticker cameras, the camera idles after this until
        // SetCinematic switches it to Special.
        hasStarted = true;
        camState_Current = CamState.Standard;

	}


	//start game camera
	void StartGameplayCam()
	{
		// Only a non-sticker camera fans the start out to the cameras tagged Camera02 and
		// Camera03, each of which goes through its own delayed start.
		if (!stickerCam)
		{
			GameObject cam;
			cam = GameObject.FindGameObjectWithTag("Camera02");
			if (cam != null)
			{
				cam.GetComponent<CameraScriptNew>().StartGameplay();
			}
			cam = null;
			cam = GameObject.FindGameObjectWithTag("Camera03");
			if (cam != null)
			{
				cam.GetComponent<CameraScriptNew>().StartGameplay();
			}
		}


		GameObject[] temp;
		// Each Player-tagged object's parent transform is stored, so framing follows the parent
		// rather than the tagged child.
		temp = GameObject.FindGameObjectsWithTag("Player");
		playersTransf = new Transform[temp.Length];
		for (int i = 0; i < playersTransf.Length; i++)
		{
			playersTransf[i] = temp[i].transform.parent;
		}

		temp = null;

		// Target rotation for Standard framing: the current local rotation turned by
		// rotationOffset. CalculateStartingPos applies it, and CalculateNewPos slerps back to it.
		camRot_Initial = transform.localRotation * Quaternion.Euler(rotationOffset);

		// Must come before the next lines, because camPos_Initial and minZoom copy the position
		// CalculateStartingPos has just set.
		CalculateStartingPos();
		camPos_Initial = transform.position;

		minZoom = camPos_Initial.z;

		hasStarted = true;
		camState_Current = CamState.Standard;

	}

    //change cam to see only the players
    public void SetLayerToPlayer()
    {
        // Limits the main camera to layerToPlayer and clears only depth, so the colour already in
        // the buffer stays behind the players. Tonemapping is turned off and lens aberrations on,
        // so both references must be assigned.
        if (!stickerCam)
        {
            Camera cam = GetComponent<Camera>();
            cam.cullingMask = (int)layerToPlayer;
            cam.clearFlags = CameraClearFlags.Depth;
            tonemapping.enabled = false;
            lensAberrations.enabled = true;
        }
    }

    //change cam to see the normaly way
    public void SetLayerToDefault()
    {
        // Undoes SetLayerToPlayer using the mask saved in Start and a skybox clear.
        if (!stickerCam)
        {
            Camera cam = GetComponent<Camera>();
            cam.cullingMask = (int)startLayer;
            cam.clearFlags = CameraClearFlags.Skybox;
            tonemapping.enabled = true;
            lensAberrations.enabled = false;
        }
    }


	//updater
	void FixedUpdate()
	{
		//only start if it is already set
		if (!hasStarted)
		{
			return;
		}

		//only start if kill camera is not already called
		if (killCamMove)
		{
			return;
		}
		

		// Standard framing runs only on non-sticker cameras; the bounds are refreshed first
		// because CalculateNewPos and CalculateZoom read them.
		if (camState_Current == CamState.Standard && !stickerCam)
		{
			minXY_Current = CalculateMinXY();
			maxXY_Current = CalculateMaxXY();

			CalculateNewPos();

			if(enableLookAt)
			{
                // Eases the look point toward the midpoint of players 0 and 1, shifted by
                // rotationOffset and raised by the camera's own height.
                currentLookAtPos = Vector3.Lerp(currentLookAtPos, (playersTransf[0].position + playersTransf[1].position) / 2 + rotationOffset + Vector3.up * transform.position.y, Time.fixedDeltaTime * rotationSpeed);
                transform.LookAt(currentLookAtPos, Vector3.up);
            }
            

        }
		else
		{
			if (camState_Current == CamState.Special)
			{
                // isCinematicRunning stays true until TranslateCam finishes, so the path is
                // started only once.
                if (!isCinematicRunning)
                {
                    if (stickerCam)
                    {
                        //set sticker camera active
                        GetComponent<Camera>().enabled = true;
                    }

                    CalculateNewPosFromPath();
                }
                
                // Tracked waypoints place the camera at the interpolated offset plus the fighter's
                // current X and Y; Z comes from the offset alone.
                if (camWayPoints[globalIndice].targetSelf || camWayPoints[globalIndice].targetOpponent)
                {
                    transform.position = camPosition + new Vector3(target.position.x, target.position.y, 0);
                }
                else if (camWayPoints[globalIndice].targetLimb)
                {
                    // Limb waypoints prefer targetFollow and fall back to target.
                    Transform limbTarget = targetFollow != null ? targetFollow : target;
                    transform.position = camPosition + new Vector3(limbTarget.position.x, limbTarget.position.y, 0);
                }

            }
        }
	}




	/// <summary>
	/// Writes camPos_Initial and camRot_Initial back as local position and rotation.
	/// </summary>
	void ResetCam()
	{
		transform.localPosition = camPos_Initial;
		transform.localRotation = camRot_Initial;
	}
	//reset camera to go back to main position





	//change camera state - changes are made on FixedUpdate()
	public void ChangeCamState(CamState camState_New)
	{
		// Only the state is stored here; FixedUpdate acts on it at the next step.
		if (camState_Current != camState_New)
		{
			camState_Current = camState_New;
		}
	}



	
	//calculate the minimal starting transform position of the camera
	void CalculateStartingPos()
	{
		minXY_Current = CalculateMinXY();
		maxXY_Current = CalculateMaxXY();

		// We setup the camera on the midlle point of the stage
		Vector3 tempPos = transform.position;

        // X starts at the players' midpoint, and Z comes from the configured start spread. With p1
        // at -4, p2 at 4 and borderOffsetX 1.5, xDist is 8 and Z is -12.
        tempPos.x = ((maxXY_Current.x + minXY_Current.x) / 2);
        float xDist = (UFE.config.roundOptions.p2XPosition - UFE.config.roundOptions.p1XPosition);
        tempPos.z = xDist * -borderOffsetX;

		// Height is offsetY above the lowest player.
		tempPos.y = offsetY + minXY_Current.y;
		transform.position = tempPos;



		transform.rotation = camRot_Initial;

		// Sets the FOV of Camera.main, which is this camera only when it is the main one.
		Camera.main.fieldOfView = currentFOV;
	}
	//calculate the zoom distance the camera should be
	float CalculateZoom()
	{
		// Picks the spread that drives distance: a vertical spread of 0.1 or less, or a box wider
		// than tall, uses X with borderOffsetX, and a taller box uses Y with borderOffsetY. The
		// result is clamped to at most minZoom: with X spread 6 and borderOffsetX 2 the result is
		// -12, but with X spread 4 the raw -8 is clamped to a minZoom of -10.
		float tempX = maxXY_Current.x - minXY_Current.x;
		float tempY = maxXY_Current.y - minXY_Current.y;

		Camera.main.fieldOfView = currentFOV;

		if (tempY <= 0.1f)
		{
			float tempZoom = tempX * -borderOffsetX;
			if (tempZoom >= minZoom)
			{
				return minZoom;
			}
			else
			{
				return tempZoom;
			}
		}
		else if (tempX / tempY < 1)
		{
			float tempZoom = tempY * -borderOffsetY;
			if (tempZoom >= minZoom)
			{
				return minZoom;
			}
			else
			{
				return tempZoom;
			}
		}
		else
		{
			float tempZoom = tempX * -borderOffsetX;
			if (tempZoom >= minZoom)
			{
				return minZoom;
			}
			else
			{
				return tempZoom;
			}
		}
	}
	//get the position of all player that is the minimal position in the stage
	Vector2 CalculateMinXY()
	{
		// The 999 sentinels lose to any real player; with no non-null players they are returned
		// unchanged.
		float x = 999f;
		float y = 999f;
		for (int i = 0; i < playersTransf.Length; i++)
		{
			if (playersTransf[i] != null)
			{
				if (playersTransf[i].position.x < x)
				{
					x = playersTransf[i].position.x;
				}
				
				if (playersTransf[i].position.y < y)
				{
					y = playersTransf[i].position.y;
				}
			}
		}
		return new Vector2(x, y);
	}
	//get the position of all player that is the maximal position in the stage
	Vector2 CalculateMaxXY()
	{
		// The -999 sentinels mirror CalculateMinXY and come back unchanged when every entry is
		// null.
		float x = -999f;
		float y = -999f;
		for (int i = 0; i < playersTransf.Length; i++)
		{
			if (playersTransf[i] != null)
			{
				if (playersTransf[i].position.x > x)
				{
					x = playersTransf[i].position.x;
				}
				
				if (playersTransf[i].position.y > y)
				{
					y = playersTransf[i].position.y;
				}
			}
		}
		return new Vector2(x, y);
	}

	//move the camera to its new position
	void CalculateNewPos()
	{
        // The preset is re-read every step, so changing followJumpAmoutEnum takes effect during
        // play.
        switch (followJumpAmoutEnum)
        {
            case FollowJumpAmount.low:
                followJumpAmount = 16;
                followJumpZoomAmount = 1;
                break;
            case FollowJumpAmount.mid:
                followJumpAmount = 8;
                followJumpZoomAmount = 2;
                break;
            case FollowJumpAmount.high:
                followJumpAmount = 4;
                followJumpZoomAmount = 4;
                break;
        }

        Vector3 tempPosition = transform.position;
		tempPosition.x = ((maxXY_Current.x + minXY_Current.x) / 2);
		// Z comes from CalculateZoom, which never returns a value greater than the starting Z.
		tempPosition.z = CalculateZoom();

		// Position is applied only with exactly two non-null players; otherwise the camera holds
		// still.
		if (playersTransf.Length == 2 && playersTransf[0] != null && playersTransf[1] != null)
		{
            // Each player transform needs a PhysicsScript; if either fighter is off the ground,
            // the camera pulls back by followJumpZoomAmount.
            if (!playersTransf[0].GetComponent<PhysicsScript>().isGrounded || !playersTransf[1].GetComponent<PhysicsScript>().isGrounded)
            {
                tempPosition.z -= followJumpZoomAmount;
            }


            if (!followJump)
            {
                // Height rises half a unit for each unit the camera has pulled back past its
                // start. With a start Z of -10 and a current Z of -14, (-14 + 10) * -0.5 = 2, plus
                // offsetY and the lowest player Y.
                tempPosition.y = (tempPosition.z - camPos_Initial.z) * -0.5f + offsetY + minXY_Current.y;
            }
            else
            {
                tempPosition.y = (tempPosition.z - camPos_Initial.z) * -0.5f + offsetY + ((maxXY_Current.y + minXY_Current.y) / followJumpAmount);
            }

			// Moves by the fraction fixedDeltaTime * movementSpeed each step; a fraction of 1 or
			// more snaps straight to the target.
			transform.position = Vector3.Lerp(transform.position, tempPosition, Time.fixedDeltaTime * movementSpeed);
			transform.rotation = Quaternion.Slerp(transform.rotation, camRot_Initial, Time.fixedDeltaTime * rotationSpeed);
		}
	}


	//setup the camera variables with new waypoints 
	public void SetCinematic(CameraCinematicNew[] newWayPoints, int playerIndex)
    {
        // Collects the players here when a cinematic starts before StartGameplayCam has run.
        if (playersTransf == null)
		{
            GameObject[] temp;
            temp = GameObject.FindGameObjectsWithTag("Player");
            playersTransf = new Transform[temp.Length];
            for (int i = 0; i < playersTransf.Length; i++)
            {
                playersTransf[i] = temp[i].transform.parent;
            }

            temp = null;
        }

        // playerIndex is one-based. A missing player sets the error flag and leaves the state
        // unchanged.
        if (playersTransf.Length == 0 || playersTransf[playerIndex - 1] == null)
        {
            setCinematicError = true;
            return;
        }
        else
        {
            setCinematicError = false;
        }

        ChangeCamState(CamState.Special);

        camWayPoints = newWayPoints;
        camWayPointsLenght = camWayPoints.Length;
        // Each waypoint can reassign target, so the last waypoint with a matching flag decides the
        // one target used for the whole path.
        for (int i = 0; i < camWayPointsLenght; i++)
        {
            camWayPoints[i].SetPlayer(playerIndex);

            if (camWayPoints[i].targetSelf && !camWayPoints[i].targetOpponent)
            {
                target = playersTransf[playerIndex - 1];
            }
            else if(!camWayPoints[i].targetSelf && camWayPoints[i].targetOpponent)
            {
                // Opponent of player 1 is entry 1; for any other index it is entry 0.
                if (playerIndex == 1)
                {
                    target = playersTransf[1];
                }
                else
                {
                    target = playersTransf[0];
                }
            }
            else if(camWayPoints[i].targetLimb)
            {
                if(targetFollow != null)
                {
					target = targetFollow;
                }
                else
                {
                    target = playersTransf[0];
                }
            }
            
            // Offset restarts at zero; TranslateCam fills it from the first waypoint on.
            camPosition = Vector3.zero;
        }

    }

	//calculate new camera position depending on the waypoint chosen
	public void CalculateNewPosFromPath()
	{
        // Returns before setting isCinematicRunning, so after a failed SetCinematic FixedUpdate
        // calls this again every step.
        if (setCinematicError)
        {
            return;
        }
        isCinematicRunning = true;

        StartCoroutine(TranslateCam());
    }


    //move the camera to its new position
    IEnumerator TranslateCam()
	{
		// The player slot comes from the first waypoint after SetPlayer, converted to zero-based;
		// oponentIndex is the other of the two slots.
		playerIndex = camWayPoints[0].playerIndex - 1;

        oponentIndex = 0;
        if(playerIndex == 0)
        {
            oponentIndex = 1;
        }
        else
        {
            oponentIndex = 0;
        }

        for (int i = 0; i < camWayPointsLenght; i++)
		{
            // Sticker cameras push each waypoint's stickerID to the StickersManager found by tag.
            if (stickerCam)
			{
				//set sticker
				GameObject.FindGameObjectWithTag("StickerManager").GetComponent<StickersManager>().SetSticker(StickerType.CameraCinematic, camWayPoints[i].stickerID);
			}
			


            // The start is taken relative to the tracked fighter, so once FixedUpdate adds the
            // fighter back, interpolation begins at the camera's current spot.
            Vector3 startingPos = transform.position;
            Transform tracked = (camWayPoints[i].targetSelf || camWayPoints[i].targetOpponent) ? target : (camWayPoints[i].targetLimb ? (targetFollow != null ? targetFollow : target) : null);
            if (tracked != null)
            {
                startingPos -= new Vector3(tracked.position.x, tracked.position.y, 0);
            }
            Quaternion startingRot = transform.rotation;

			globalIndice = i;

            float currentLerpTime = 0f;

            // A positive duration interpolates over time; zero or less jumps straight to the
            // waypoint.
            if (camWayPoints[i].duration > 0)
            {
                //how fast we go
                float rate = 1 / camWayPoints[i].duration;

                while (currentLerpTime < 1)
                {
                    if (Time.timeScale > 0f)
                    {
                        // Dividing by timeScale makes progress follow unscaled time. With a
                        // duration of 2 the rate is 0.5, so a waypoint completes after about 2
                        // real seconds; at timeScale 0 progress stops.
                        currentLerpTime += Time.deltaTime * rate / Time.timeScale;
                    }

                    camPosition = Vector3.Lerp(startingPos, camWayPoints[i].newPos, currentLerpTime);

					transform.rotation = Quaternion.Slerp(startingRot, Quaternion.Euler(camWayPoints[i].newRot), currentLerpTime);

					// FOV always interpolates from currentFOV, not from the previous waypoint's
					// value.
					camera.fieldOfView = Mathf.Lerp(currentFOV, camWayPoints[i].fov, currentLerpTime);

					yield return null;
                }
			}
			else
			{
                camPosition = camWayPoints[i].newPos;

				transform.rotation = Quaternion.Euler(camWayPoints[i].newRot);

				camera.fieldOfView = camWayPoints[i].fov;
			}

            // waitingTime is held after every waypoint, including instant ones.
            yield return new WaitForSeconds(camWayPoints[i].waitingTime);
		}
		// At the end of the path the flag is cleared, a sticker camera is switched off and the
		// state returns to Standard.
		isCinematicRunning = false;
        if (stickerCam)
        {
            //set camera inactive
            GetComponent<Camera>().enabled = false;
        }
        camState_Current = CamState.Standard;
	}

}
