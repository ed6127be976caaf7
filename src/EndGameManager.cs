/*
 * Runs the post-match sequence: it listens to UFE's fighter-death and game-end events, then drives
 * a timed state machine from UFE's fixed-update callback. The states run winner camera, loser
 * camera, host camera, option navigation, and then a thanks or exit-popup step. During navigation
 * it reads menu input from one or two players, resolves their choices into a single action such as
 * rematch, main menu, lobby or story continue, and calls FlowControl to carry it out. UI scripts
 * follow each step through the public events, which the Fire_ methods raise only when something is
 * subscribed.
 */
using UnityEngine;

public class EndGameManager : MonoBehaviour{ // EndGameManager

	private UFE ufe;
	private GutsPlayerManager gutsPlayerManager;
	public delegate void EndGameSplashHandler (bool activate);
	public event EndGameSplashHandler OnSplash;
	public delegate void EndGameDataHandler (EndGameState endGameState, ControlsScript controlsScript);
	public event EndGameDataHandler OnShowInterface;
	public event EndGameDataHandler OnHideInterface;
	public delegate void EndGameInputEvents (int player, int navigationIndex);
	public event EndGameInputEvents OnChangeSelected;
	public event EndGameInputEvents OnSelectButton;
	public event EndGameInputEvents OnDeselectButton;
	public event EndGameInputEvents OnEnterScreen;
	public delegate void EndGameSetupEvents (GameModeType gameMode, bool win);
	public event EndGameSetupEvents OnSetup;
	public delegate void EndGameStoryModeHandler ();
	public event EndGameStoryModeHandler OnShowStoryFinal;
	public event EndGameStoryModeHandler OnShowPopupExitOpen;
	public event EndGameStoryModeHandler OnShowPopupExitClose;
	public event EndGameStoryModeHandler OnNarrationStart;

	
	// Private Variables
	
	private EndGameState endGameState;
	/// <summary>
	/// Gates all of DoFixedUpdate; it is set only by OnGameEnds, so nothing here runs before the
	/// match result arrives.
	/// </summary>
	private bool gameEnded;

	
	// Cinematics

	[Header("Cinematics duration")]
	public float winnerCinematicDuration;
	public float loserCinematicDuration;
	public float hostCinematicDuration;
	/// <summary>
	/// Countdown for the current step, in seconds. A value of exactly 0 means no step timer is
	/// running, and several checks in DoFixedUpdate and CheckIfReady rely on that.
	/// </summary>
	private float currentTime;


	
	// Host

	[Header("Host Camera Infos")]
	
	[Space(15)]
	
	public string hostCameraPathID;
	public Transform hostCameraTarget;
	private MoveInfo moveInfo;
	
	
	// Players
	
	[Header("Players Camera Infos")]
	
	[Space(15)]
	
	public GutsMoveCinematicsUnit winnerCinematic;
	public GutsMoveCinematicsUnit loserCinematic;
	[HideInInspector]
	public GutsCharacterInfo winner;
	[HideInInspector]
	public GutsCharacterInfo loser;
	private CameraControl cameraControl;

	
	// Navigation
	
	[Header("Navigation")]
	
	[Space(15)]
	
	public EndGameSelectables[] normalModeSelectables;
	public EndGameSelectables[] storyModeSelectablesWin;
	public EndGameSelectables[] storyModeSelectablesLose;
	public EndGameSelectables[] onlineModeSelectablesWin;

	
	// Navigation - Internal
	
	private int[] navigationIndex = new int[2];
	/// <summary>
	/// Per-player slots indexed 0 for player 1 and 1 for player 2, the same as navigationIndex. A
	/// cancel sets a slot back to EndGameSelectables.None.
	/// </summary>
	private EndGameSelectables[] selectedOption = new EndGameSelectables[2];
	private bool isReadyP1;
	private bool isReadyP2;
	
	// Navigation - Time Limits
	
	[Space(15)]
	[Header("Navigation Time Limits")]
	
	public float confirmationTimeLimit;
	public float readyTime;
	/// <summary>
	/// Grace countdown that starts once every required player is ready. 0 means idle, and
	/// CheckIfReady only starts it from 0.
	/// </summary>
	private float readyTimer;
	private bool optionSelected;

	/// <summary>
	/// Options on offer for this match. GameModeSetup copies them from one of the serialized
	/// arrays, and Navigate clamps indices to this array's length.
	/// </summary>
	private EndGameSelectables[] endGameSelectables;
	
	// Other Scripts
	
	private AchievementManager achievManager;



	// Awakes
	void Awake(){

		// Subscribes to UFE in Awake so the handlers are in place before any match event fires.
		// OnDestroy removes the same handlers.
		ufe = FindObjectOfType<UFE>();
		ufe.OnGameEnds += new UFE.GameEndsHandler(OnGameEnds);
		ufe.OnFigherDie += new UFE.GameEndsHandler(OnFighterDie);

		gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
		cameraControl = FindObjectOfType<CameraControl>();
		achievManager = FindObjectOfType<AchievementManager>();
		ufe.OnFixedUpdate += DoFixedUpdate;
	}

	// Cleanup
	void OnDestroy(){

		// Removing a new delegate instance works because C# delegate equality compares the target
		// and the method, not the delegate object.
		ufe.OnGameEnds -= new UFE.GameEndsHandler(OnGameEnds);
		ufe.OnFigherDie -= new UFE.GameEndsHandler(OnFighterDie);
		ufe.OnFixedUpdate -= DoFixedUpdate;
	}

	// When the match finishes
	void OnGameEnds(GutsCharacterInfo _winner, GutsCharacterInfo _loser){ // OnGameEnds

		// Closes the splash that OnFighterDie opened. Setting currentTime to the full winner
		// duration arms the winner-camera branch in DoFixedUpdate, which fires only while the
		// timer still equals that value.
		Fire_Splash(false);

		gameEnded = true;

		currentTime = winnerCinematicDuration;

		// A single-slot cinematics array, reused first for the winner's move and then the loser's.
		// DoFixedUpdate overwrites slot 0 before each FireMove.
		moveInfo = new MoveInfo();
		moveInfo.cinematics = new GutsMoveCinematicsUnit[1];

		winner = _winner;
		loser = _loser;

		// Runs before the mode-specific reporting so the option list and OnSetup are ready when
		// navigation opens later.
		GameModeSetup();

		#region - StoryMode

		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode){

			// Both outro events fire only when player 1 wins at story section 10.
			// storyModeAltOutro picks Outro2 over Outro1.
			if(winner.playerNum == 1 && FlowControl.instance.storyModeSection == 10){
				ufe.FireOnStoryModeCheckOutro(FlowControl.instance.selectedCharP1);
				
				CutsceneType outroToPlay = FlowControl.instance.storyModeAltOutro ? CutsceneType.Outro2 : CutsceneType.Outro1;
				ufe.FireOnStoryModeCompleted(FlowControl.instance.selectedCharP1, outroToPlay);

			}

		}

		#endregion



		#region - Online Ranking

		else if(FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
			
			// The host reports player 1's result and the client reports player 2's, so
			// EndMatch(true) means the local side won. For example, a client whose player 1 won
			// reaches the else branch and reports false.
			if(winner.playerNum == 1 && !MatchmakingController.Instance.isClient){
				
				PlayFabCommunicationController.Instance.EndMatch(true);
			
			} else if (winner.playerNum == 2 && MatchmakingController.Instance.isClient){
				
				PlayFabCommunicationController.Instance.EndMatch(true);
			
			} else {
				
				PlayFabCommunicationController.Instance.EndMatch(false);
			
			}

		}

		#endregion

		ufe.FireOnStanceWinCheck(winner.currentCombatStance, winner.playerNum);
	}

	// When a fighter dies
	void OnFighterDie(GutsCharacterInfo winner, GutsCharacterInfo loser){
	
		// Records which side won in FlowControl and shows the splash. It runs on fighter death,
		// before OnGameEnds hides the splash again.
		if(winner.playerNum == 1){
			FlowControl.instance.SetP1Victory();
		} else {
			FlowControl.instance.SetP2Victory();
		}

		Fire_Splash(true);
	}

	// Updates
	void DoFixedUpdate(){ // fixed update

		// Each tick runs the current state's one-time start actions or input checks, then advances
		// both timers, then handles skip input. The start branches compare currentTime for exact
		// equality with the duration, and the decrement further down changes it in the same tick,
		// so each branch runs once.
		if(gameEnded){

			if(endGameState == EndGameState.WinnerCamera && currentTime == winnerCinematicDuration){ // Start winning

				moveInfo.cinematics[0] = winnerCinematic;
				ufe.FireMove(moveInfo, winner);

				Fire_ShowInterface(EndGameState.WinnerCamera, ufe.GetControlsScript(winner.playerNum));

			} else if(endGameState == EndGameState.LoserCamera && currentTime == loserCinematicDuration){ // Start losing

				// Ends the winner's cinematic camera before the loser's move takes over.
				cameraControl.InterruptCinematicMode();
				
				moveInfo.cinematics[0] = loserCinematic;
				ufe.FireMove(moveInfo, loser);

				Fire_HideInterface(EndGameState.WinnerCamera, ufe.GetControlsScript(winner.playerNum));
				Fire_ShowInterface(EndGameState.LoserCamera, ufe.GetControlsScript(loser.playerNum));

			} else if(endGameState == EndGameState.HostCamera && currentTime == hostCinematicDuration){ // Start host

				cameraControl.InterruptCinematicMode();
				// For the host shot, the cinematic camera is reset and left marked active without
				// firing any move.
				cameraControl.cinematicModeActivated = true;

				Fire_HideInterface(EndGameState.LoserCamera, ufe.GetControlsScript(loser.playerNum));
				Fire_ShowInterface(EndGameState.HostCamera, ufe.GetControlsScript(winner.playerNum));
				
			} else if(endGameState == EndGameState.Navigation){

				// In the versus modes both players navigate and confirm. Input stops once
				// optionSelected is set.
				if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
					
					if(!optionSelected){
				
						if(!isReadyP1){
							Navigate(0);
						}
				
						if(!isReadyP2){
							Navigate(1);
						}
				
						CheckConfirmation();
				
						CheckIfReady();
					}
			
				} else if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode){
					
					if(!optionSelected){
				
						if(!isReadyP1){
							Navigate(0);
						}
				
						CheckConfirmation();
				
						CheckIfReady();
					}
			
				} 

			}else if(endGameState == EndGameState.Thanks){

				CheckThanksConfirmation();

			} else if(endGameState == EndGameState.Popup){

				CheckPopupConfirmation();

			}
			
			// Counts down, and NextStep runs on the first tick the value is at or below 0 but not
			// exactly 0. For example, 1.0 s at a 0.02 s step takes about 50 ticks, with float
			// drift usually leaving a small negative value. NextStep then clears it or loads the
			// next duration.
			if(currentTime > 0){
				currentTime -= Time.fixedDeltaTime;
			
			} else if(currentTime != 0){
		
				NextStep();
			}
			
			// When the grace period lapses the choice is resolved once. Writing 0 returns the
			// timer to idle.
			if(readyTimer > 0){
				readyTimer -= Time.fixedDeltaTime;
			
			} else if(readyTimer != 0){
				

				if(!optionSelected){
					CheckSelection();

					readyTimer = 0;
				}
			}

			// Skip
			
			if(endGameState != EndGameState.Navigation){
			
				// Skip input only works outside navigation. In story mode during the host camera,
				// any of player 1's listed actions advances. Otherwise the skip button advances,
				// with player 2's skip checked only in the versus modes. In the thanks and popup
				// states NextStep only zeroes currentTime.
				if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode && endGameState == EndGameState.HostCamera){
				
					if(gutsPlayerManager.players[0].Actions.ActionA ||
					   gutsPlayerManager.players[0].Actions.ActionB ||
					   gutsPlayerManager.players[0].Actions.ActionX ||
					   gutsPlayerManager.players[0].Actions.ActionY ||
					   gutsPlayerManager.players[0].Actions.RightBumper ||
					   gutsPlayerManager.players[0].Actions.LeftBumper ||
					   gutsPlayerManager.players[0].Actions.Start){
					
						NextStep();
					}
				
				} else if(ufe.GetPlayer1Controller().GetButtonDown(InControl.InputControlType.GutsSkip)){
				
					NextStep();
				
				} else if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
					
					if(ufe.GetPlayer2Controller().GetButtonDown(InControl.InputControlType.GutsSkip)){
				
						NextStep();
					}
				}
			}
		}
	}

	// Decides the options that will be available
	void GameModeSetup(){

		// Story mode uses the win or lose list depending on whether player 1 won. Every other mode
		// uses normalModeSelectables and always reports win as true to OnSetup.
		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode){
			
			if(winner.playerNum == 1){
			
				if(FlowControl.instance.storyModeSection == 10){
					// At section 10 the last entry of the win list is dropped. For example, a win
					// list of 3 options copies only the first 2.
					endGameSelectables = new EndGameSelectables[storyModeSelectablesWin.Length - 1];
				} else {
					endGameSelectables = new EndGameSelectables[storyModeSelectablesWin.Length];
				}
			
				for(int i = 0; i != endGameSelectables.Length; i++){
					endGameSelectables[i] = storyModeSelectablesWin[i];
				}
				
				Fire_Setup(FlowControl.instance.gameMode, true);
			
			} else {
			
				endGameSelectables = new EndGameSelectables[storyModeSelectablesLose.Length];
				
				for(int i = 0; i != storyModeSelectablesLose.Length; i++){
					endGameSelectables[i] = storyModeSelectablesLose[i];
				}

				Fire_Setup(FlowControl.instance.gameMode, false);
			}

		} else {
			
			endGameSelectables = new EndGameSelectables[normalModeSelectables.Length];
			
			for(int i = 0; i != normalModeSelectables.Length; i++){
				endGameSelectables[i] = normalModeSelectables[i];
			}
			
			Fire_Setup(FlowControl.instance.gameMode, true);
		}

	}

	// Go to next step
	void NextStep(){

		// Camera Position
		
		currentTime = 0;
		
		// currentTime is zeroed first, so states with no next duration (Navigation to Thanks, or a
		// call from Thanks or Popup) leave the timer stopped. Each camera step loads the next
		// step's duration, which arms that step's start branch on the next tick.
		if(endGameState == EndGameState.WinnerCamera){
		
			endGameState = EndGameState.LoserCamera;

			currentTime = loserCinematicDuration;

		} else if(endGameState == EndGameState.LoserCamera){
		
			endGameState = EndGameState.HostCamera;

			currentTime = hostCinematicDuration;
		
		}else if(endGameState == EndGameState.HostCamera){
		
			// Entering navigation restarts currentTime as the confirmation limit. When that runs
			// out, the countdown calls NextStep again and moves to Thanks.
			endGameState = EndGameState.Navigation;

			currentTime = confirmationTimeLimit;

			achievManager.EndGameAwards();

			Fire_HideInterface(EndGameState.HostCamera, ufe.GetControlsScript(loser.playerNum));
			Fire_ShowInterface(EndGameState.Navigation, ufe.GetControlsScript(winner.playerNum));

			if(FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
				// Online modes stop disconnect monitoring before the menu opens. Both branches
				// then call EnterInvoke by name after 0.05 s, so renaming that method would break
				// the call.
				MatchmakingController.Instance.EndDisconnectMonitoring();

				Invoke("EnterInvoke", 0.05f);
			} else {
				
				Invoke("EnterInvoke", 0.05f);
			}

		}else if(endGameState == EndGameState.Navigation){

			endGameState = EndGameState.Thanks;

		}
	}

	/// <summary>
	/// Raises OnEnterScreen for each player taking part: two in the versus modes, only player 1 in
	/// single-player modes. Both players are passed player 1's current index. A story win by player
	/// 1 also starts the narration.
	/// </summary>
	void EnterInvoke(){

		if(FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
			Debug.Log("Calling screen!");

			Fire_EnterScreen(0, navigationIndex[0]);
			Fire_EnterScreen(1, navigationIndex[0]);

		} else  if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus){

			Fire_EnterScreen(0, navigationIndex[0]);
			Fire_EnterScreen(1, navigationIndex[0]);

		} else  if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode){

			Fire_EnterScreen(0, navigationIndex[0]);
		}
		
		if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode && winner.playerNum == 1)
		{
			Fire_OnNarrationStart();
		}
	}

	// Handle navigation
	void Navigate(int player){

		// Moves one step per button press and clamps to the list bounds. With 3 options at index
		// 2, pressing down does nothing. OnChangeSelected fires only when the index actually
		// changes.
		UFEController controller = player == 0 ? ufe.GetPlayer1Controller() : ufe.GetPlayer2Controller();

		if(controller.GetButtonDown(InControl.InputControlType.DPadDown) || controller.GetButtonDown(InControl.InputControlType.LeftStickDown)){
			
			if(navigationIndex[player] < endGameSelectables.Length - 1){
				
				navigationIndex[player]++;

				print(navigationIndex[player] + " player " + (player + 1).ToString());

				Fire_ChangeSelected(player, navigationIndex[player]);
			}

		} else if(controller.GetButtonDown(InControl.InputControlType.DPadUp) || controller.GetButtonDown(InControl.InputControlType.LeftStickUp)){
			
			if(navigationIndex[player] > 0){
				
				navigationIndex[player]--;

				print(navigationIndex[player] + " player " + (player + 1).ToString());

				Fire_ChangeSelected(player, navigationIndex[player]);
			}
		}
	}

	/// <summary>
	/// In the thanks state either present player's A press opens the wishlist and B skips it. Both
	/// then call CheckSelection, which runs the vote resolution again.
	/// </summary>
	void CheckThanksConfirmation(){

		if( ( gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players[0].Actions.ActionA.WasPressed ) ||
		    ( gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players[1].Actions.ActionA.WasPressed ) ){

			FlowControl.instance.OpenSteamWishlist();
			CheckSelection();

		} else if( ( gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players[0].Actions.ActionB.WasPressed ) ||
		           ( gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players[1].Actions.ActionB.WasPressed ) ){
			
			CheckSelection();
		}
	}

	// Select substep
	void CheckPopupConfirmation(){

		// Confirm in the exit popup goes straight to the main menu. Cancel clears player 1's
		// choice, re-enables input and returns to navigation. currentTime and readyTimer are left
		// as they were.
		if( ( gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players[0].ConfirmWasPressed() ) ||
		    ( gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players[1].ConfirmWasPressed() ) ){
			
			FlowControl.instance.GoToMainMenu();

		} else if( ( gutsPlayerManager.hasPlayer01 && gutsPlayerManager.players[0].CancelWasPressed() ) ||
		           ( gutsPlayerManager.hasPlayer02 && gutsPlayerManager.players[1].CancelWasPressed() ) ){

			CancelOption(0);
			isReadyP1 = false;
			optionSelected = false;
			Fire_OnShowPopupExitClose();
			endGameState = EndGameState.Navigation;
		}

	}

	// Select Substep
	void CheckConfirmation(){

		// Confirm counts only while not ready and cancel only while ready, so repeated presses do
		// not re-select or re-cancel. Player 2 is read only in the versus modes.
		if(ufe.GetPlayer1Controller().GetButtonDown(InControl.InputControlType.GutsConfirm) && !isReadyP1){
			
			SelectOption(0);
			isReadyP1 = true;

		} else if(ufe.GetPlayer1Controller().GetButtonDown(InControl.InputControlType.GutsCancel) && isReadyP1){
			
			CancelOption(0);
			isReadyP1 = false;
		}

		if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
			
			if(ufe.GetPlayer2Controller().GetButtonDown(InControl.InputControlType.GutsConfirm) && !isReadyP2){

				SelectOption(1);
				isReadyP2 = true;

			} else if(ufe.GetPlayer2Controller().GetButtonDown(InControl.InputControlType.GutsCancel) && isReadyP2){
				
				CancelOption(1);
				isReadyP2 = false;
			}
		}
	}

	// Saves the player's selected option
	void SelectOption(int player){

		// Stores the option under the player's current index and tells the UI which button was
		// chosen.
		selectedOption[player] = endGameSelectables[navigationIndex[player]];
		Fire_SelectButton(player, navigationIndex[player]);

		print("Player " + (player + 1) + " Selected Option " + navigationIndex[player]);
	}

	// Cancel the player's selected option
	void CancelOption(int player){

		// Clears the stored choice. The UI receives the index the player is still on.
		selectedOption[player] = EndGameSelectables.None;
		Fire_DeselectButton(player, navigationIndex[player]);
		
		print("Player " + (player + 1) + " Deselected Option " + navigationIndex[player]);
	}

	// Starts the timer to confirm options
	void CheckIfReady(){
	
		// If both players are ready and the timer is idle, the grace countdown starts. If either
		// is not ready while the step timer still runs, the countdown resets, so a cancel restarts
		// the wait. If either is not ready when currentTime is exactly 0, the choice resolves
		// immediately. Single-player modes apply the same rules to player 1 alone.
		if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){
		
			if(isReadyP1 && isReadyP2 && readyTimer == 0){
				readyTimer = readyTime;
			
			} else if((!isReadyP1 || !isReadyP2) && currentTime != 0){
				readyTimer = 0;
			
			} else if((!isReadyP1 || !isReadyP2) && currentTime == 0){
				CheckSelection();
			}
		
		} else if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode){

			if(isReadyP1 && readyTimer == 0){
				readyTimer = readyTime;
			
			} else if(!isReadyP1 && currentTime != 0){
				
				readyTimer = 0;
			
			} else if(!isReadyP1 && currentTime == 0){
				
				CheckSelection();
			}
		}
	}

	// Checks if there's a valid option
	void CheckSelection(){

		// Set before resolving, so DoFixedUpdate stops taking navigation input from this point on.
		optionSelected = true;

		if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){

			// Matching choices win outright. Otherwise precedence is Exit, then CharacterSelect,
			// then StageSelect, then Rematch. For example, P1 Rematch and P2 StageSelect give
			// StageSelect. Any other mix confirms nothing.
			if(selectedOption[0] == selectedOption[1]){
				
				ConfirmOption(selectedOption[0]);

			}else if(selectedOption[0] == EndGameSelectables.Exit || selectedOption[1] == EndGameSelectables.Exit){
			
				ConfirmOption(EndGameSelectables.Exit);

			}else if(selectedOption[0] == EndGameSelectables.CharacterSelect || selectedOption[1] == EndGameSelectables.CharacterSelect){
			
				ConfirmOption(EndGameSelectables.CharacterSelect);

			}else if(selectedOption[0] == EndGameSelectables.StageSelect || selectedOption[1] == EndGameSelectables.StageSelect){
			
				ConfirmOption(EndGameSelectables.StageSelect);

			}else if(selectedOption[0] == EndGameSelectables.Rematch || selectedOption[1] == EndGameSelectables.Rematch){
			
				ConfirmOption(EndGameSelectables.Rematch);
			}

		} else if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode){
			
			// Single-player confirms player 1's stored choice even when it is None, which leads to
			// the main menu.
			ConfirmOption(selectedOption[0]);
		}
	}

	// Runs the chosen option
	void ConfirmOption(EndGameSelectables confirmedOption){

		// Each case hands the scene change to FlowControl. Online modes disconnect matchmaking
		// before leaving for the menu or lobby.
		switch(confirmedOption){
		case EndGameSelectables.None:

			print("EndGame - Quit Versus");

            if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked) {
				
					MatchmakingController.Instance.Disconnect(true);
            }

            FlowControl.instance.GoToMainMenu();

			break;
		case EndGameSelectables.Rematch:

			print ("EndGame - Rematch");

			if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode){
				
				// A story rematch sets storyModeBattleIndex back to 1 before the scene reloads.
				FlowControl.instance.storyModeBattleIndex = 1;
			}

			FlowControl.instance.ResetScene();

			break;
		case EndGameSelectables.CharacterSelect:

			print("EndGame - Character Change");

			FlowControl.instance.GoToCharSelect();

			break;
		case EndGameSelectables.StageSelect:

			print("EndGame - Stage Change");

			FlowControl.instance.GoToStageSelect();

			break;
		case EndGameSelectables.Exit:

            if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked) {

                MatchmakingController.Instance.Disconnect(true);
            }

            // In story mode Exit does not leave straight away. It opens the popup state, where
            // CheckPopupConfirmation decides.
            if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode){
                
                Fire_OnShowPopupExitOpen();
                endGameState = EndGameState.Popup;

            } else {

                print("EndGame - Quit Versus");
                FlowControl.instance.GoToMainMenu();
            }

			break;
		case EndGameSelectables.Continue:

			print("EndGame - Continue");

			// At section 10 Continue sets the story ending. Otherwise it advances the story. Both
			// paths then start story mode and ready navigation.
			if(FlowControl.instance.storyModeSection == 10){
				
				FlowControl.instance.SetStoryModeEnding();
				FlowControl.instance.StartGameStoryMode();
				FlowControl.instance.ReadyNavigation();
			
			} else {
				
				FlowControl.instance.AdvanceStoryMode();
				FlowControl.instance.StartGameStoryMode();
				FlowControl.instance.ReadyNavigation();
			}
			
			break;
		case EndGameSelectables.Lobby:
			
			if(FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked){

				// returningToMenu is set before Disconnect in online modes, then the lobby loads.
				MatchmakingController.Instance.returningToMenu = true;
				MatchmakingController.Instance.Disconnect(true);
			}

			FlowControl.instance.GoToLobby();
			
			break;
		}
	}

	/// <summary>
	/// Each Fire_ method below checks for subscribers before raising its event, so raising with no
	/// listeners is a no-op.
	/// </summary>
	public void Fire_ChangeSelected (int _player, int _index){
		if (OnChangeSelected != null) {
			OnChangeSelected (_player, _index);
		}
	}

	public void Fire_SelectButton (int _player, int _index){
		if (OnSelectButton != null) {
			OnSelectButton (_player, _index);
		}
	}
	
	public void Fire_DeselectButton (int _player, int _index){
		if (OnDeselectButton != null) {
			OnDeselectButton (_player, _index);
		}
	}

	public void Fire_EnterScreen (int _player, int _index){
		if (OnEnterScreen != null) {
			OnEnterScreen (_player, _index);
		}
	}
	
	public void Fire_ShowInterface (EndGameState _endGameState, ControlsScript _controlsScript){
		if (OnShowInterface != null) {
			OnShowInterface (_endGameState, _controlsScript);
		}
	}

	public void Fire_HideInterface (EndGameState _endGameState, ControlsScript _controlsScript){
		if (OnHideInterface != null) {
			OnHideInterface (_endGameState, _controlsScript);
		}
	}

	public void Fire_Splash (bool _activate){
		if (OnSplash != null) {
			OnSplash (_activate);
		}
	}

	public void Fire_Setup (GameModeType _gameMode, bool _win){
		if(OnSetup != null){
			OnSetup(_gameMode, _win);
		}
	}

	public void Fire_ShowStoryFinal (){
		if(OnShowStoryFinal != null){
			OnShowStoryFinal();
		}
	}

	public void Fire_OnShowPopupExitOpen (){
		if(OnShowPopupExitOpen != null){
			OnShowPopupExitOpen();
		}
	}

	public void Fire_OnShowPopupExitClose (){
		if(OnShowPopupExitClose != null){
			OnShowPopupExitClose();
		}
	}

	public void Fire_OnNarrationStart (){
		if(OnNarrationStart != null){
			OnNarrationStart();
		}
	}

	/// <summary>
	/// Null until OnGameEnds has run.
	/// </summary>
	public GutsCharacterInfo GetWinnerInfo(){
	
		return winner;
	}

	public GutsCharacterInfo GetLoserInfo(){
	
		return loser;
	}

	/// <summary>
	/// The local side is player 2 on a client and player 1 on a host. If that player is ready it
	/// calls Disconnect(true) and returns false; otherwise it calls Disconnect(false) and returns
	/// true.
	/// </summary>
	public bool CheckSelectionOnline(){

		if(MatchmakingController.Instance.isClient && isReadyP2){

			MatchmakingController.Instance.Disconnect(true);
			return false;

		} 
		else if(!MatchmakingController.Instance.isClient && isReadyP1){

			MatchmakingController.Instance.Disconnect(true);
			return false;			
		}
		
		MatchmakingController.Instance.Disconnect(false);
		return true;

	}

	/// <summary>
	/// True if either player's stored choice is Exit, whether or not it has been confirmed.
	/// </summary>
	public bool isExitSelected(){

		return selectedOption[0] == EndGameSelectables.Exit || selectedOption[1] == EndGameSelectables.Exit;

	}



} // End of class
