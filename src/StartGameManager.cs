/*
 * Runs the pre-fight sequence of each match as a state machine of segments: a vignette panel, a
 * series of stage cameras, one character intro per player, then the ready state that starts the
 * round. It hooks into FlowControl in Awake, and once UFE is initialized it subscribes to UFE's
 * game-begin, play-intro and round-begin callbacks, and on the first match also to UFE's fixed
 * update. Each fixed tick counts down the active segment's timer, and an expired timer or a skip
 * press moves the sequence on through NextSegment or SkipSegment, which both end in SetSegment. UI
 * and audio listeners follow the sequence only through the public events raised by the Fire_
 * methods.
 */
using InControl;
using UnityEngine;

/// <summary>
/// Class resposible to manage Start Game events (Intro Cinematics, HUDs).
/// </summary>
public class StartGameManager : MonoBehaviour
{
	#region Variables
	#region Outros
	/// <summary>
	/// Null until the FlowControl initialize callback arrives; while it is null the input helpers
	/// read the player manager's own actions instead of UFE controllers.
	/// </summary>
	private UFE ufe;

	#region Editor Variables
	/// <summary>
	/// Paths are shown in array order, one per StageIntro step, each held for
	/// stageIntroTimeBetweenCameras seconds.
	/// </summary>
	[Header("Intro Camera Config")]
	public string[] stageIntroCameraPathIds;
	public Transform stageIntroCameraTarget;

	/// <summary>
	/// Durations are in seconds and are counted down by Time.fixedDeltaTime in CountdownTime.
	/// </summary>
	[Header("Time Durations Config")]
	public float introP1Time;
	public float introP2Time;
	public float vignetteTime;
	public float stageIntroTimeBetweenCameras;

	[Header("Story Mode Config")]
	public bool adsActive;
	public int introSection;
	public int doubleFightSection;
	public int outroSection;

	[Header("Host Camera Infos")]
	[Space(15)]
	public Transform hostCameraTarget;
	#endregion

	/// <summary>
	/// Set when the stage intro starts in an online game, so later vignettes do not schedule the
	/// waiting panel again; nothing here clears it.
	/// </summary>
	private bool onlineWaitingHidden;

	/// <summary>
	/// SetSegment has setup work only for Vignette, StageIntro, CharIntro and Ready; the story
	/// segments are handled here only by the skip input checks.
	/// </summary>
	enum StartGameSegment
	{
		Vignette,
		StageIntro,
		CharIntro,
		StoryCutscene,
		StoryProgress,
		Ready
	}

	private StartGameSegment currentSegment;

	private float currentIntroTime;

	private float currentVignetteTime;

	private bool playingVignette = false;

	private bool playingStageIntro = false;

	private int stageIntroCameraCounter = 0;

	private bool playingIntro = false;

	private float cutsceneTime = 5f;

	private float progressTime = 10f;

	private bool p1IntroPlayed = false;

	private bool p2IntroPlayed = false;

	private GutsCharacterInfo p1Info;

	private GutsCharacterInfo p2Info;

	private ControlsScript p1ControlsScript;

	private ControlsScript p2ControlsScript;

	private float skipFadeTime = 3f;

	private CameraControl cameraControl;

	private GutsPlayerManager gutsPlayerManager;

	private StoryModeManager storyModeManager;
	#endregion

	#region Events

	public delegate void StartGameDataHandler(int player, GutsCharacterInfo characterInfo);

	public event StartGameDataHandler OnShowInterface;

	public event StartGameDataHandler OnHideInterface;

	public delegate void StartGamePanelHandler();

	public event StartGamePanelHandler OnShowVignette;

	public event StartGamePanelHandler OnHideVignette;

	public event StartGamePanelHandler OnShowStageIntro;

	public event StartGamePanelHandler OnHideStageIntro;

	public event StartGamePanelHandler OnShowGetReady;

	public event StartGamePanelHandler OnShowSkip;

	public event StartGamePanelHandler OnHideSkip;

	public event StartGamePanelHandler OnShowOnlineWaiting;

	public event StartGamePanelHandler OnHideOnlineWaiting;

	public delegate void StartGameProgressHandler(Characters p1CharacterID, Characters p2CharacterID);

	public event StartGameProgressHandler OnShowProgress;

	public event StartGameProgressHandler OnHideProgress;

	public delegate void StartCutscene(Characters _char, CutsceneType _type);

	public event StartCutscene OnStart;

	public delegate void StopCutscene(Characters _char, CutsceneType _type);

	public event StopCutscene OnStop;

	/// <summary>
	/// This helper and every Fire_ helper below null-check the event, so raising it with no
	/// subscribers does nothing.
	/// </summary>
	public void FireOnStart(Characters _char, CutsceneType _type)
	{
		if (OnStart != null)
		{
			OnStart(_char, _type);
		}
	}

	public void FireOnStop(Characters _char, CutsceneType _type)
	{
		if (OnStop != null)
		{
			OnStop(_char, _type);
		}
	}
	#endregion

	/// <summary>
	/// Countdown used by CountDownSkipTime; it is rewound to skipFadeTime whenever the skip prompt
	/// is hidden.
	/// </summary>
	private float skipCurrentTime;
	public GameObject AudioStuffs;
	#region PreIntro
	/// <summary>
	/// Setup the UFE config.
	/// </summary>
	void Awake()
	{
		// The handler is removed again in OnDestroy, so a destroyed manager is not called back.
		Singleton<FlowControl>.instance.OnUFEInitialize += OnUFEInitialize;
	}

	/// <summary>
	/// Called by FlowControl when UFE is initialized. 
	/// Responsible to save an UFE reference and 
	/// add the UFE events for game intro processing.
	/// </summary>
	/// <param name="_ufe"></param>
	private void OnUFEInitialize(UFE _ufe)
	{
		// The UFE callbacks drive the sequence: game begin restarts it, play intro hands over the
		// two ControlsScripts, and round begin shows the Get Ready panel.
		ufe = _ufe;
		ufe.OnGameBegin += Initialize;
		ufe.OnPlayIntro += PlayIntro;

		ufe.OnRoundBegins += BeginRound;

		gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
		cameraControl = FindObjectOfType<CameraControl>();

		skipCurrentTime = skipFadeTime;
	}

	/// <summary>
	/// Ensures groundwork after game ends.
	/// </summary>
	private void OnDestroy()
	{
		if (Singleton<FlowControl>.instance != null)
		{
			Singleton<FlowControl>.instance.OnUFEInitialize -= OnUFEInitialize;
		}
		// A null ufe means the initialize callback never ran, so none of the UFE handlers below
		// were added.
		if (ufe == null)
		{
			return;
		}
		ufe.OnGameBegin -= Initialize;
		ufe.OnPlayIntro -= PlayIntro;

		ufe.OnRoundBegins -= BeginRound;
		ufe.OnFixedUpdate -= DoFixedUpdate;
	}
	#endregion

	#region UpdateActions
	/// <summary>
	/// Do time countdown through all segments and check actions
	/// updates.
	/// </summary>
	private void DoFixedUpdate()
	{
		if (!initialized)
		{
			return;
		}

		// Only the active segment's own timer runs; Ready and the story segments have no timer
		// here and change only through SetSegment or input.
		switch (currentSegment)
		{
			case StartGameSegment.Vignette :
				{
					CountdownTime(ref currentVignetteTime);
				}
				break;
			case StartGameSegment.StageIntro :
				{
					CountdownTime(ref currentIntroTime);
				}
				break;
			case StartGameSegment.CharIntro :
				{
					CountdownTime(ref currentIntroTime);
				}
				break;
			default:
				break;
		}

		// Input is checked after the countdown on every tick, so a timer expiry and a skip can
		// both act within the same tick.
		CheckActions();
	}

	/// <summary>
	/// Fire the event to change segment.
	/// </summary>
	/// <param name="_time"></param>
	private void CountdownTime(ref float _time)
	{
		// A positive timer is decremented, a negative one advances the segment, and exactly zero
		// is idle, which is how the End methods and NextCharIntroStep park a timer. Example: 0.05
		// s at a fixedDeltaTime of 0.02 goes to about 0.03, 0.01 and -0.01, and NextSegment runs
		// on the fourth tick.
		if (_time > 0)
		{
			_time -= Time.fixedDeltaTime;
		}
		else if (_time != 0f)
		{
			NextSegment();
			return;
		}
	}

	/// <summary>
	/// Verify when the skip is available.
	/// </summary>
	/// <param name="_time"></param>
	private void CountDownSkipTime(ref float _time)
	{
		// Same convention as CountdownTime, but on expiry it disarms and hides the skip prompt and
		// rewinds skipCurrentTime instead of changing segment.
		if (_time > 0)
		{
			_time -= Time.fixedDeltaTime;
		}
		else if (_time != 0f)
		{
			skipReady = false;
			Fire_HideSkip();
			skipCurrentTime = skipFadeTime;
			return;
		}
	}

	/// <summary>
	/// Do the next camera step to stage intro.
	/// </summary>
	void NextStepStageIntro()
	{
		// Each call shows the next path and restarts the timer. Example: three ids with 2 s
		// between cameras show cameras at about 0, 2 and 4 seconds; at about 6 seconds the counter
		// equals the length and SkipSegment moves on to CharIntro.
		if (stageIntroCameraCounter < stageIntroCameraPathIds.Length)
		{
			cameraControl.InterruptCinematicMode();
			cameraControl.VerifyCameraPath(stageIntroCameraPathIds[stageIntroCameraCounter], stageIntroCameraTarget, CinematicTarget.None);
			stageIntroCameraCounter++;
			currentIntroTime = stageIntroTimeBetweenCameras;
		}
		else
		{
			SkipSegment();
		}
	}

	/// <summary>
	/// Verify the next action based on the number of 
	/// played intros.
	/// </summary>
	private void NextCharIntroStep()
	{
		// Zeroing parks the timer; InitiateCharIntroStep restarts it for player 2, while the Ready
		// branch leaves it idle.
		currentIntroTime = 0;

		if (!p1IntroPlayed)
		{
			// The first call cuts player 1's intro and starts player 2's with introP2Time; the
			// second call cuts player 2's and moves to Ready.
			p1ControlsScript.InterruptIntro();
			p1IntroPlayed = true;
			InitiateCharIntroStep(p2ControlsScript, introP2Time);
		}
		else if (!p2IntroPlayed)
		{
			p2ControlsScript.InterruptIntro();
			p2IntroPlayed = true;
			SetSegment(StartGameSegment.Ready);         
		}
	}

	/// <summary>
	/// Same steps as NextCharIntroStep, reached by a skip press instead of an expired timer, so one
	/// press cuts only the intro that is currently playing.
	/// </summary>
	private void SkipCharIntroStep()
	{
		currentIntroTime = 0;

		if (!p1IntroPlayed)
		{
			p1ControlsScript.InterruptIntro();
			p1IntroPlayed = true;
			InitiateCharIntroStep(p2ControlsScript, introP2Time);
		}
		else if (!p2IntroPlayed)
		{
			p2ControlsScript.InterruptIntro();
			p2IntroPlayed = true;
			SetSegment(StartGameSegment.Ready);
		}
	}

	/// <summary>
	/// Verify this frame button buttons.
	/// </summary>
	/// <returns><c>true</c>, if at least one of them pressed <c>false</c> otherwise.</returns>
	private bool IsAnyButtonPressed(int player)
	{
		// Without UFE, player 1 maps to index 0 and any other number to index 1 of the player
		// manager's list.
		if (ufe == null)
		{
			// There is no count check here, unlike in WasButtonPressed, so the list must already
			// hold a player at that index.
			int index_pl = player == 1 ? 0 : 1;
			GutsPlayerActions actions = gutsPlayerManager.players[index_pl].Actions;

			return actions.ActionA.WasPressed || actions.ActionB.WasPressed || actions.ActionX.WasPressed || actions.ActionY.WasPressed
				|| actions.RightBumper.WasPressed || actions.LeftBumper.WasPressed || actions.Start.WasPressed;
		}
		else
		{
			var controller = player == 1 ?
					ufe.GetPlayer1Controller() : ufe.GetPlayer2Controller();

			// A press of any of A, B, X, Y, either bumper or Start counts.
			return controller.GetButtonDown(InputControlType.ActionA) || controller.GetButtonDown(InputControlType.ActionB) || controller.GetButtonDown(InputControlType.ActionX) || controller.GetButtonDown(InputControlType.ActionY)
			|| controller.GetButtonDown(InputControlType.RightBumper) || controller.GetButtonDown(InputControlType.LeftBumper) || controller.GetButtonDown(InputControlType.Start);
		}
	}

	private bool WasButtonPressed(int player, InputControlType type)
	{
		if (ufe == null)
		{
			int index_pl = player == 1 ? 0 : 1;
			// Asking about a player who is not in the list answers false, e.g. player 2 when only
			// one player is registered.
			if (gutsPlayerManager.players.Count <= index_pl)
			{
				return false;
			}
			GutsPlayerActions actions = gutsPlayerManager.players[index_pl].Actions;

			return actions.GetAction(type).WasPressed;
		}
		else
		{
			var controller = player == 1 ?
					ufe.GetPlayer1Controller() : ufe.GetPlayer2Controller();
			// Logs on every query whether the controller is a NetworkController and what it
			// reported, which ties skip decisions to the frame log.
			FrameLog.LogFormat(LogType.Log, "StartGameManager.WasButtonPressed {0} {1} {2} {3}", player, type, controller is NetworkController, controller.GetButtonDown(type));
			return controller.GetButtonDown(type);
		}
	}

	/// <summary>
	/// Armed by the first button press in a story segment so that a second, GutsSkip press is
	/// needed to skip; cleared by EndProgress and by the skip timer expiring.
	/// </summary>
	private bool skipReady;

	/// <summary>
	/// Verify skip action in all segments.
	/// </summary>
	private void CheckActions()
	{
		// In story segments the first press of any button only shows the prompt; GutsSkip is
		// checked only on later frames where one of the buttons read by IsAnyButtonPressed also
		// went down.
		if (currentSegment == StartGameSegment.StoryCutscene ||
			currentSegment == StartGameSegment.StoryProgress)
		{
			if (IsAnyButtonPressed(1))
			{
				if (!skipReady)
				{
					Fire_ShowSkip();
					skipReady = true;
				} else if (WasButtonPressed(1, InputControlType.GutsSkip))
				{
					SkipSegment();
				}
			}
		}
		else if (currentSegment == StartGameSegment.StageIntro || currentSegment == StartGameSegment.CharIntro)
		{
			// Player 1 can skip in every mode; player 2 only in local versus and online modes, and
			// only when player 1 did not skip on the same tick.
			if (WasButtonPressed(1, InputControlType.GutsSkip))
			{
				SkipSegment();
			}
			else if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus ||
				Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
				Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
			{
				if (WasButtonPressed(2, InputControlType.GutsSkip))
				{
					SkipSegment();
				}
			}
		}
	}
	#endregion

	#region SegmentStuffs
	/// <summary>
	/// Setup the segment execution and 
	/// the next segment transition.
	/// </summary>
	private void InitiateVignette()
	{
		currentVignetteTime = vignetteTime;
		playingVignette = true;

		Fire_ShowVignette();
		// The waiting panel is delayed by 1.5 s, so a vignette that ends sooner never shows it
		// because InitiateStageIntro cancels the pending call.
		if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online &&
		    !onlineWaitingHidden)
		{
			Invoke("Fire_ShowOnlineWaiting", 1.5f);
		}
	}

	private void InitiateStageIntro()
	{
		if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online)
		{
			onlineWaitingHidden = true;
			// Cancelling the pending invoke keeps the waiting panel from appearing after the stage
			// intro has already started.
			CancelInvoke("Fire_ShowOnlineWaiting");
			Fire_HideOnlineWaiting();
		}

		playingStageIntro = true;
		NextStepStageIntro();
		Fire_ShowStageIntro();
	}

	/// <summary>
	/// Starts the stage intro like InitiateStageIntro but without the online waiting-panel
	/// handling.
	/// </summary>
	private void WaitForAudioIntro()
	{
		playingStageIntro = true;
		NextStepStageIntro();
		Fire_ShowStageIntro();
	}

	private void InitiateCharIntro()
	{
		// p1ControlsScript is assigned only in PlayIntro, so the OnPlayIntro callback must have
		// supplied the scripts before the step below uses them.
		ufe.FirePlayIntro();
		InitiateCharIntroStep(p1ControlsScript, introP1Time);
	}

	private void InitiateCharIntroStep(ControlsScript _controlsScript, float _introTime)
	{
		_controlsScript.PlayIntro();
		currentIntroTime = _introTime;
		Fire_ShowInterface(_controlsScript.playerNum, _controlsScript.myInfo);
	}

	private void InitiateReady()
	{
		ufe.CastNewRound();
		cameraControl.InterruptCinematicMode();
	}

	private void EndVignette()
	{
		currentVignetteTime = 0;
		playingVignette = false;
		Fire_HideVignette();
	}

	private void EndStageIntro()
	{
		playingStageIntro = false;
		currentIntroTime = 0;
		Fire_HideStageIntro();
	}

	private void EndCharIntro()
	{
		cameraControl.InterruptCinematicMode();
		playingIntro = false;
		Fire_HideInterface(p2ControlsScript.playerNum, p2ControlsScript.myInfo);
	}

	private void EndProgress()
	{
		Fire_HideProgress(Singleton<FlowControl>.instance.selectedCharP1, Singleton<FlowControl>.instance.selectedCharP2);

		// The skip prompt is hidden only if it was shown, and the skip timer is rewound along with
		// it.
		if (skipReady)
		{
			Fire_HideSkip();
			skipCurrentTime = skipFadeTime;
		}
		skipReady = false;
	}

	/// <summary>
	/// Core behaviour of StartGame that controls
	/// the transition between segments.
	/// </summary>
	private void NextSegment()
	{
		FrameLog.LogFormat(LogType.Log, "StartGameManager.NextSegment " + currentSegment);
		switch (currentSegment)
		{
			case StartGameSegment.Vignette :
				{
					// Drops from 1 to 0 once the match's vignette has ended.
					numberOfVignettes--;
					SetSegment(StartGameSegment.StageIntro);
				}
				break;
			case StartGameSegment.StageIntro :
				{
					NextStepStageIntro();
				}
				break;
			case StartGameSegment.CharIntro :
				{
					NextCharIntroStep();
				}
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Verify needed actions in each segment to skip.
	/// </summary>
	private void SkipSegment()
	{
		FrameLog.LogFormat(LogType.Log, "StartGameManager.SkipSegment");
		switch (currentSegment)
		{
			case StartGameSegment.StageIntro :
				{
					SetSegment(StartGameSegment.CharIntro);
				}
				break;
			case StartGameSegment.CharIntro :
				{
					SkipCharIntroStep();
				}
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Set new Segment and calls
	/// the method that sets execution variables.
	/// </summary>
	/// <param name="_segment">Next segment.</param>
	private void SetSegment(StartGameSegment _segment)
	{
		switch (_segment)
		{
			case StartGameSegment.Vignette :
				{
					// At match start numberOfVignettes is 1, so entering the vignette also runs
					// EndProgress to clear any progress panel and skip prompt left from before.
					if (numberOfVignettes != 0)
					{
						EndProgress();
					}
					InitiateVignette();
				}
				break;
			case StartGameSegment.StageIntro :
				{
					// Leaving the vignette clears the camera's cinematic flag before the stage
					// cameras take over.
					DeactivateStudioCamera();
					EndVignette();
					InitiateStageIntro();
				}
				break;
			case StartGameSegment.CharIntro :
				{
					EndStageIntro();
					InitiateCharIntro();
				}
				break;
			case StartGameSegment.Ready :
				{
					EndCharIntro();
					InitiateReady();
				}
				break;
			default:
				break;
		}

		// currentSegment is assigned only after the switch, so any NextSegment or SkipSegment
		// reached from inside the End and Initiate calls still sees the previous segment.
		currentSegment = _segment;
	}

	/// <summary>
	/// Setup some variables to start the states flow.
	/// </summary>
	private void SetupFlowState()
	{
		// Reset on every match so that a rematch replays every stage camera and both character
		// intros.
		numberOfVignettes = 1;
		stageIntroCameraCounter = 0;
		p1IntroPlayed = false;
		p2IntroPlayed = false;

		SetSegment(StartGameSegment.Vignette);
	}

	private void GetCutsceneTimeInvoke()
	{
	}
	#endregion

	#region AuxMethods
	/// <summary>
	/// Copies the host target's position and rotation into the camera component by component and
	/// flags cinematic mode.
	/// </summary>
	private void ActivateStudioCamera()
	{
		cameraControl.cinematicModeActivated = true;

		cameraControl.transform.position = new Vector3(hostCameraTarget.position.x,
			hostCameraTarget.position.y, hostCameraTarget.position.z);

		cameraControl.transform.rotation = new Quaternion(hostCameraTarget.rotation.x,
			hostCameraTarget.rotation.y, hostCameraTarget.rotation.z, hostCameraTarget.rotation.w);
	}

	private void DeactivateStudioCamera()
	{
		cameraControl.cinematicModeActivated = false;
	}
	#endregion
	#endregion

	private bool initialized = false;
	/// <summary>
	/// Called on every new match.
	/// Set characters info and stuffs and do the 
	/// initial flow setup.
	/// </summary>
	/// <param name="player1">Player 1 character info.</param>
	/// <param name="player2">Player 2 character info.</param>
	/// <param name="stage">Stage info.</param>
	private void Initialize(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
	{
		SetupFlowState();
		if (!initialized)
		{
			// Subscribed only once, because Initialize runs on every game begin and a second
			// subscription would run DoFixedUpdate twice per tick, halving every segment duration.
			ufe.OnFixedUpdate += DoFixedUpdate;
			initialized = true;
		}
	}

	/// <summary>
	/// Callback for "Begin round" event.
	/// Fires SHOW Get Ready.
	/// </summary>
	/// <param name="value">Value.</param>
	private void BeginRound(int value)
	{
		// The round value is ignored; the Get Ready panel is shown at the start of every round.
		Fire_ShowGetReady();
	}
	private int numberOfVignettes;
	/// <summary>
	/// Callback for "Play intro" event.
	/// We don't use UFE intro, instead we fire one for each player at different times.
	/// </summary>
	private void PlayIntro(ControlsScript _p1ControlsScript, ControlsScript _p2ControlsScript)
	{
		// The scripts are captured only while no intro is playing; later OnPlayIntro callbacks are
		// ignored until EndCharIntro clears playingIntro.
		if (!playingIntro)
		{
			playingIntro = true;
			p1ControlsScript = _p1ControlsScript;
			p2ControlsScript = _p2ControlsScript;
		}
	}

	#region UIEvents
	public void Fire_ShowInterface(int _player, GutsCharacterInfo _characterInfo)
	{
		if (OnShowInterface != null)
		{
			OnShowInterface(_player, _characterInfo);
		}
	}

	public void Fire_HideInterface(int _player, GutsCharacterInfo _characterInfo)
	{
		if (OnHideInterface != null)
		{
			OnHideInterface(_player, _characterInfo);
		}
	}

	public void Fire_ShowVignette()
	{
		if (OnShowVignette != null)
		{
			OnShowVignette();
		}
	}

	public void Fire_HideVignette()
	{
		if (OnHideVignette != null)
		{
			OnHideVignette();
		}
	}

	public void Fire_ShowStageIntro()
	{
		if (OnShowStageIntro != null)
		{
			OnShowStageIntro();
		}
	}

	public void Fire_HideStageIntro()
	{
		if (OnHideStageIntro != null)
		{
			OnHideStageIntro();
		}
	}

	public void Fire_ShowGetReady()
	{
		if (OnShowGetReady != null)
		{
			OnShowGetReady();
		}
	}

	public void Fire_ShowProgress(Characters _p1CharacterID, Characters _p2CharacterID)
	{
		if (OnShowProgress != null)
		{
			OnShowProgress(_p1CharacterID, _p2CharacterID);
		}
	}

	public void Fire_HideProgress(Characters _p1CharacterID, Characters _p2CharacterID)
	{
		if (OnHideProgress != null)
		{
			OnHideProgress(_p1CharacterID, _p2CharacterID);
		}
	}

	public void Fire_ShowSkip()
	{
		if (OnShowSkip != null)
		{
			OnShowSkip();
		}
	}

	public void Fire_HideSkip()
	{
		if (OnHideSkip != null)
		{
			OnHideSkip();
		}
	}

	public void Fire_ShowOnlineWaiting()
	{
		if (OnShowOnlineWaiting != null)
		{
			OnShowOnlineWaiting();
		}
	}

	public void Fire_HideOnlineWaiting()
	{
		if (OnHideOnlineWaiting != null)
		{
			OnHideOnlineWaiting();
		}
	}
	#endregion
}
