/*
 * Runs a two-player fight as the central hub: it builds the input controllers and player objects,
 * holds the shared static config and the round timer, and raises a large set of C# events through
 * Fire methods that each check for subscribers first. StartFightEngine, or StartNetworkGame after
 * it for online play, must run before Update and FixedUpdate do anything, because both return at
 * once until startEngine is set. StartGame then creates the "Game" root, both ControlsScripts and
 * any story-mode extra opponents, and raises OnGameBegin. Each FixedUpdate steps the timer,
 * animation, projectiles, players, the delayed-action queues and the controllers in a fixed order.
 * While connected, that work is wrapped in a GameStateCollector snapshot, and the last 60
 * snapshots are kept, indexed back from currentNetworkFrame.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.Reflection;
using Assets.Scripts.Replays;
using Assets.Scripts.Network;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using Assets.Scripts.Utils;

/// <summary>
/// Implementing IPrivateSerliazedClass lets EndSerialization hand this object to ClassSerializer
/// under the name "ufe", and WriteClassSerializedData supplies its fields for each frame snapshot.
/// </summary>
public class UFE : MonoBehaviour, IPrivateSerliazedClass<SerializedDataUFE> {
	/// <summary>
	/// Inspector-assigned settings; StartFightEngine copies this reference into the static config,
	/// which nearly every other method reads, so those methods need StartFightEngine to have run
	/// first.
	/// </summary>
	public GlobalInfo UFE_Config;

	/// <summary>
	/// Delegate signatures for the events and delegate fields below; several are shared, for
	/// example DismemberHandler types PrepareDismember, OnDismember, OnRandomDismember and OnHeal.
	/// </summary>
	public delegate void MeterHandler(float newFloat, GutsCharacterInfo player);
	public delegate void DismemberHandler(GutsCharacterInfo player, Members member, bool debug);
	public delegate void GutsGaugeHandler();
	public delegate void GutsGaugeHandler_parameters(GutsCharacterInfo player1, GutsCharacterInfo player2);
	public delegate void IntHandler(int newInt);
	public delegate void StringHandler(string newString, GutsCharacterInfo player);
	public delegate void HitHandler(HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player);
	public delegate void HitCameraHandler(GutsCharacterInfo hitted, Hit hit);
	public delegate void HitEnvironmentHandler(Vector3 hitPosition);
	public delegate void HitShakeHandler( HitTypeOptions hitEffects );
	public delegate void MoveShakeHandler( CameraShakeOptions cameraShakeOptions );
	public delegate void MoveHandler(MoveInfo move, GutsCharacterInfo player);
	public delegate void HazardHandler( HazardIDS hazardID, GutsCharacterInfo player, HazardScript hazardScript );
	public delegate void HazardIndicatorHandler( HazardScript hazardScript, float optionalTime );
	public delegate void UsableObjectAudioHandler( UsableObjectsType type, float delay );
	public delegate void SpecialCastAudio( GutsCharacterInfo player );
	public delegate void HitHazardAudio( HazardIDS hazardID, string hazardAudio );
	/// <summary>
	/// Signature of OnAudioHit, which the four-argument FireHit overload raises, unlike OnHit,
	/// which the three-argument overload raises.
	/// </summary>
	public delegate void HitAudioHandler( Hit hit, MoveInfo move, GutsCharacterInfo player, GutsCharacterInfo enemy );
	public delegate void AudioMoveHandler( MoveInfo move, GutsCharacterInfo player );
	public delegate void BounceHandler(GutsCharacterInfo player);
	public delegate void JumpHandler(GutsCharacterInfo player);
	public delegate void FallHandler(GutsCharacterInfo player);
	public delegate void LandingHandler(GutsCharacterInfo player);
	public delegate void CrouchingHandler(GutsCharacterInfo player);
	public delegate void StandUpHandler(GutsCharacterInfo player);
	public delegate void WalkHandler(GutsCharacterInfo player);
	public delegate void IdleHandler(GutsCharacterInfo player);
	public delegate void TrainingHandler( AIInfo info );
	public delegate void TutorialHandler();
	public delegate void InterventionNoHealingFX();
	public delegate void GameBeginHandler(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage);
	public delegate void PlayIntroHandler(ControlsScript p1ControlsScript, ControlsScript p2ControlsScript);
	public delegate void GameEndsHandler(GutsCharacterInfo winner, GutsCharacterInfo loser);
	public delegate void GamePausedHandler(bool isPaused);
	public delegate void TimerHandler( float time );
	public delegate void TimeOverHandler( );
	public delegate void InputHandler(InputReferences[] inputReferences, int player);
	public delegate void DoAllUpdate();
	public delegate void CheerHandler( CheerType cheerType, int player );
	public delegate void FreezeHandler( float freezeTimer );
	public delegate void GutsPanelHandler( GutsCharacterInfo player );
	public delegate void ComboHandler( int combo, GutsCharacterInfo player, bool state );
	public delegate void UPointHandler( GutsCharacterInfo player );
	public delegate void UPointActionHandler( GutsCharacterInfo player, Upoints upointAction );
	public delegate void UMoveFailHandler( GutsCharacterInfo player, int uPointRequired );
	public delegate void GutsBlockHandler( GutsCharacterInfo player );
	public delegate void MemberChoiceHandler( GutsCharacterInfo player, bool immediate );
	public delegate void GutsBlockResultsHandler(Members member, GutsCharacterInfo player);
	public delegate void AdditionalOpponentHandler( ControlsScript controlsScript );
	public delegate void TwitterShowHandler( TwitterObject twitterObject );
	public delegate void TwitterHideHandler( );
	public delegate void HealStanceHandler(GutsCharacterInfo player, CombatStances newStance);
	public delegate void VisualHealHandler(GutsCharacterInfo player, Members member, bool debug, int stanceCastingFrame);
	public delegate void DismemberTypeHandler(GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType);
	public delegate void HazardDismemberTypeHandler(GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType, HazardIDS hazardID);
	public delegate void HealingHandler(GutsCharacterInfo player, Members member);
	public delegate void AttachedEffectHandler( GutsCharacterInfo player, string attachedEffectID );
	public delegate void IndicatorAnimatorsHandler( HazardScript _hazardScript );
	public delegate void StoryModeCompletedHandler( Characters _char, CutsceneType _type);
	public delegate void StoryModeCheckOutroHandler( Characters _char);
	public delegate void StanceWinHandler( CombatStances _stance, int _playernum );
	public delegate void QuitHandler ();
	public delegate void InvulnerableGutsHitHandler( GutsCharacterInfo hitReceiver );


	/// <summary>
	/// Each event here is raised by its matching Fire method after a null check, so firing with no
	/// subscribers does nothing.
	/// </summary>
	public event MeterHandler OnLifePointsChange;
	public event GutsGaugeHandler OnGutsGaugeChange;
	public event GutsGaugeHandler_parameters OnGutsGaugeChange_parameters;
	/// <summary>
	/// FireDismember(int, Members, bool) raises this just before OnDismember, and raises neither
	/// unless both have subscribers.
	/// </summary>
	public event DismemberHandler PrepareDismember;
	public event DismemberHandler OnDismember;
	public event DismemberHandler OnRandomDismember;
	public event DismemberHandler OnHeal;
	public event HealStanceHandler OnHealStance;
	public event VisualHealHandler OnVisualHealStart;
	public event IntHandler OnRoundBegins;
	public event StringHandler OnNewAlert;
	public event HitHandler OnHit;
	public event HitHandler OnBlock;
	public event HitHandler OnParry;
	public event HitCameraHandler OnHitCamera;
	public event HitEnvironmentHandler OnHitEnvironment;
	public event HitShakeHandler OnHitShake;
	public event MoveShakeHandler OnMoveCameraShake;
	public event MoveHandler OnMove;
	public event MoveHandler OnGutsMove;
	public event MoveHandler OnGutsMiss;
	public event HazardHandler OnHazardConfirm;
	public event HazardIndicatorHandler OnHazardActivate;
	public event HazardIndicatorHandler OnHazardPrepare;
	public event HazardIndicatorHandler OnHazardDeactivate;
	public event HazardIndicatorHandler OnActivateSoundHazardLoop;
	public event HazardIndicatorHandler OnDeactivateSoundHazardLoop;
	public event UsableObjectAudioHandler OnGrabObject;
	public event UsableObjectAudioHandler OnLaunchObject;
	public event SpecialCastAudio OnSpecialCast;
	public event HitHazardAudio OnHazardHit;
	public event HitAudioHandler OnAudioHit;
	public event AudioMoveHandler OnAudioMove;
	public event BounceHandler OnWallBounce;
	public event BounceHandler OnGroundBounce;
	public event JumpHandler OnJump;
	public event JumpHandler OnJumpStraight;
	public event FallHandler OnFall;
	public event LandingHandler OnLanding;
	public event CrouchingHandler OnCrouching;
	public event CrouchingHandler OnCrouchingHeld;
	public event StandUpHandler OnStandUp;
	public event WalkHandler OnWalk;
	public event IdleHandler OnIdle;
	public event GameBeginHandler OnGameBegin;
	public event GameBeginHandler OnControllersAssigned;
	public event PlayIntroHandler OnPlayIntro;
	public event GameEndsHandler OnGameEnds;
	public event GameEndsHandler OnRoundEnds;
	public event GameEndsHandler OnFigherDie;
	public event GamePausedHandler OnGamePaused;
	public event TimerHandler OnTimer;
	public event TimeOverHandler OnTimeOver;
	public event InputHandler OnInput;
	public event DoAllUpdate OnUpdate;
	public event DoAllUpdate OnFixedUpdate;
	public event CheerHandler OnCheer;
	public event FreezeHandler OnGutsFreezeStart;
	public event FreezeHandler OnGutsFreezeEnd;
	public event GutsPanelHandler OnGutsPanelStart;
	public event GutsPanelHandler OnGutsPanelEnd;
	public event ComboHandler OnCombo;
	public event UPointHandler OnUPointGain;
	public event UPointHandler OnUPointGainAudioFX;
	public event UPointActionHandler OnUPointUse;
	public event UMoveFailHandler OnUMoveFail;
	public event GutsBlockHandler OnGutsBlockConfirmed;
	public event GutsBlockHandler OnGutsBlockFailed;
	public event MemberChoiceHandler OnMemberChoiceFinish;
	public event GutsBlockResultsHandler OnGutsMemberChosen;
	public event GutsBlockResultsHandler OnGutsMemberChoiceFailed;
	public event AdditionalOpponentHandler OnOpponentAdded;
	public event TwitterShowHandler OnTwitterShow;
	public event TwitterHideHandler OnTwitterHide;
	public event DismemberTypeHandler OnDismemberType;
	public event HazardDismemberTypeHandler OnHazardDismemberType;
	public event HealingHandler OnHealing;
	public event AttachedEffectHandler OnActivateAttachedEffect;
	public event AttachedEffectHandler OnDeactivateAttachedEffect;
	public event IndicatorAnimatorsHandler OnActivateIndicatorAnimator;
	public event IndicatorAnimatorsHandler OnDeactivateIndicatorAnimator;
	public event StoryModeCompletedHandler OnStoryModeCompleted;
	public event StoryModeCheckOutroHandler OnStoryModeCheckOutro;
	public event StanceWinHandler OnStanceWinCheck;
	public event QuitHandler OnQuit;
	/// <summary>
	/// These four are public delegate fields rather than events, so outside code can invoke them
	/// directly or overwrite every handler with a plain assignment.
	/// </summary>
	public TrainingHandler OnTrainingSwitchInfo;
	public TutorialHandler OnTutorialCheckpointGet;
	public TutorialHandler OnSubTutorialSetup;
	public InterventionNoHealingFX OnNoHealingFX;
	public event InvulnerableGutsHitHandler OnInvulnerableGutsHit;

	/// <summary>
	/// Stays null until StartNetworkGame sets it; isConnected reports false while it is null.
	/// </summary>
	private MultiplayerAPI networkMultiplayerAPI;

	public MultiplayerAPI multiplayerAPI
	{
		get {
			return this.networkMultiplayerAPI;
		}
	}
	
	/// <summary>
	/// Passed as the debug argument by FireRandomDismember and by the hazard overload of
	/// FireDismember.
	/// </summary>
	public bool debug = true;
	
	/// <summary>
	/// This class's own mode, separate from FlowControl's gameMode; StartNetworkGame sets
	/// NetworkGame, which switches controller lookup, and TrainingRoom stops the round timer from
	/// moving.
	/// </summary>
	public GameMode gameMode;
	/// <summary>
	/// Static so that other code can read the active configuration without holding this instance;
	/// it is assigned from UFE_Config in StartFightEngine.
	/// </summary>
	public static GlobalInfo config;
	public bool freeCamera;
	public bool freezePhysics;
	public GUIText debugger1, debugger2;
	
	/// <summary>
	/// Not assigned in this class; it is passed to OnGameBegin and OnControllersAssigned and
	/// scanned by PreloadBattle.
	/// </summary>
	public StageInfo currentStage;
	/// <summary>
	/// Cleared by StartFightEngine and set by StartFight; the three hazard-indicator Fire methods
	/// return early while it is false.
	/// </summary>
	public bool hasFightStarted;
	public bool isInGutsMove;
	public bool oneHitDismember;
	public bool deactivateBlock;
	public bool deactivateJump;
	public bool deactivateHeal;
	public bool doubleDismember;
	public bool deactivatePlinking;
	public bool onlyAllowPlinking;
	public bool playerFreeDistance;
	public bool doubleFightActive;
	
	/// <summary>
	/// Limbs currently available, kept by CacheLimb; GetInRangeLimbPlayer and GetNearestLimbPlayer
	/// measure players against their targetPosition.
	/// </summary>
	public List<MemberObject> activateLimbs = new List<MemberObject>();
	public List<UsableObject> usableObjects = new List<UsableObject>();

	/// <summary>
	/// Sized to storyModeOpponent.Length in StartGame for double fights; slot 0 is never filled
	/// because SetupDoubleFight starts at index 1, and CreateAdditionalOpponent picks a slot by
	/// storyModeBattleWins.
	/// </summary>
	public GameObject[] additionalOpponent;
	public ControlsScript[] additionalOpponentCtrlScript;
	public GutsCharacterInfo[] additionalOpponentInfo;
	
	/// <summary>
	/// Filled by AssignControllers and OnDeviceReconnect; AssignControllers dereferences both
	/// straight away to read their device class.
	/// </summary>
	public GutsPlayer p1Device=null;
	public GutsPlayer p2Device=null;

	/// <summary>
	/// Direct cast of the stored remote controller: it yields null when the field is null and
	/// throws if the field holds a UFEController of another type.
	/// </summary>
	public RemotePlayerController RemotePlayerController {
		get {
			return (RemotePlayerController)remotePlayerController;
		}
	}
	
	/// <summary>
	/// Set by StartFightEngine from a by-name type search; the AI flag gates SetAI and SetFuzzyAI,
	/// and the network flag gates the network branches of the controller lookups.
	/// </summary>
	public static bool isAiAddonInstalled { get; set; }
	public static bool isNetworkAddonInstalled { get; set; }
	
	/// <summary>
	/// Cleared by StartAdditionalFight once a story-mode replacement opponent is in place.
	/// </summary>
	public bool intransition = false;
	/// <summary>
	/// timer holds fractional seconds, and intTimer holds the whole second last reported; the timer
	/// updates raise OnTimer only when timer crosses intTimer, so about once per counted second.
	/// </summary>
	private float timer = 0;
	private int intTimer = 0;
	private bool introPlayed;
	private bool pauseTimer;
	private bool newRoundCasted;
	/// <summary>
	/// Set only when StartFightEngine or StartNetworkGame runs with startImmediately; until then
	/// Update and FixedUpdate return at their first line.
	/// </summary>
	private bool startEngine;
	private DateTime sessionTimestamp;
	
	/// <summary>
	/// Local fight controllers are p1Controller and p2Controller; online play uses
	/// localPlayerController and remotePlayerController, and GetPlayer1Controller and
	/// GetPlayer2Controller choose between the two pairs.
	/// </summary>
	private UFEController p1Controller;
	private UFEController p2Controller;
	private UFEController localPlayerController;
	private UFEController remotePlayerController;
	private ControlsScript p1ControlsScript;
	private ControlsScript p2ControlsScript;
	/// <summary>
	/// A bare transform that FixedUpdate moves to the horizontal midpoint between the two players
	/// each step; GetInterpolationTransform exposes it.
	/// </summary>
	private Transform interpolationBetweenPlayers;
	private bool closing;
	private bool disconnecting;
	private GutsPlayerManager gutsdevices;
	/// <summary>
	/// Visited set for SearchAndCastGameObject so that each referenced object is warmed once per
	/// PreloadBattle call; PreloadBattle clears it at the end.
	/// </summary>
	private List<object> memoryDump = new List<object>();
	/// <summary>
	/// Both lists hold counted-down actions ticked once per FixedUpdate; the local list is also
	/// ticked by Update while time is stopped, and both lists are written into each frame snapshot.
	/// </summary>
	private List<DelayedAction> delayedLocalActions = new List<DelayedAction>();
	private List<DelayedAction> delayedSynchronizedActions = new List<DelayedAction>();
	private List<string> unlockedCharactersInVersusMode = new List<string>();
	private List<MemberObject> deactivateLimbs = new List<MemberObject>();
	private GameStateSerializationBuilder gameStateSerializer = new GameStateSerializationBuilder();
	/// <summary>
	/// Capacity 60: BeginSerialization recycles the oldest collector when Count reaches 60, so the
	/// queue holds the most recent 60 connected frames.
	/// </summary>
	private IndexedQueue<GameStateCollector> gameStateHistory = new IndexedQueue<GameStateCollector>(60);
	/// <summary>
	/// Set by AssignControllers and passed to ControlsScript.Init in StartGame; because StartGame
	/// assigns controllers before calling Init, the values reach the players only when controllers
	/// were assigned.
	/// </summary>
	private bool _isKeyboardP1;
	private bool _isKeyboardP2;
	private RuleBasedAI currentRuleBasedAI;
	
	/// <summary>
	/// Advanced at the end of every FixedUpdate that gets past the readiness checks, whether or not
	/// a connection exists.
	/// </summary>
	public long currentNetworkFrame { get; protected set; }
	public GameObject gameEngine { get; protected set; }
	public bool gameRunning { get; protected set; }
	/// <summary>
	/// False until SetSynchronizedRandomSeed runs; StartNetworkGame resets it.
	/// </summary>
	public bool synchronizedRandomSeed { get; protected set; }

	#region API
	
	// FIXED UPDATE LOCKSTEP TEST
	[Obsolete]
	private const int LockstepPauseFrames = 0;
	[Obsolete]
	private int lockstepTestCounter;
	
	/// <summary>
	/// Hash of the newest snapshot, or 0 with no history; FixedUpdate hands it to
	/// FrameLog.EndFixedUpdate right after enqueueing the frame.
	/// </summary>
	public int CurrentFrameHash
	{
		get {
			return gameStateHistory.Count > 0 ? gameStateHistory[gameStateHistory.Count - 1].GetHashCode() : 0;
		}
	}

	/// <summary>
	/// Converts seconds to fixed steps with a floor, for example 0.5 s at 60 fps gives 30 steps and
	/// 0.01 s gives 0, which runs on the next tick because the tick decrements before testing steps
	/// &lt;= 0; with no positive fixedDeltaTime it uses 1 step.
	/// </summary>
	public void DelayLocalAction( Action action, float seconds = 0 ) {
		if( Time.fixedDeltaTime > 0 ) {
			DelayLocalAction(action, Mathf.FloorToInt(seconds * config.fps));
		} else {
			DelayLocalAction(action, 1);
		}
	}
	
	/// <summary>
	/// The step count is the number of ticks before the action runs, counted by FixedUpdate and,
	/// while time is stopped, by Update.
	/// </summary>
	public void DelayLocalAction( Action action, int steps ) {
		DelayLocalAction(new DelayedAction(action, steps));
	}
	
	public void DelayLocalAction( DelayedAction delayedAction ) {
		this.delayedLocalActions.Add(delayedAction);
	}
	
	/// <summary>
	/// Same seconds-to-steps conversion as DelayLocalAction, but the action goes to the
	/// synchronized list, which only FixedUpdate ticks.
	/// </summary>
	public void DelaySynchronizedAction( Action action, float seconds = 0 ) {
		if( Time.fixedDeltaTime > 0 ) {
			DelaySynchronizedAction(action, Mathf.FloorToInt(seconds * config.fps));
		} else {
			DelaySynchronizedAction(action, 1);
		}
	}
	
	public void DelaySynchronizedAction( Action action, int steps ) {
		DelaySynchronizedAction(new DelayedAction(action, steps));
	}
	
	public void DelaySynchronizedAction( DelayedAction delayedAction ) {
		this.delayedSynchronizedActions.Add(delayedAction);
	}
	
	/// <summary>
	/// Matches by delegate equality, meaning the same target and method for a method group, so it
	/// finds a scheduled call such as ResetTimeScale from this instance.
	/// </summary>
	public bool FindDelaySynchronizedAction( Action action ) {
		for( int i = 0; i < delayedSynchronizedActions.Count; i++ ) {
			if( action == delayedSynchronizedActions[i].action) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Resets the remaining steps of the first matching entry to seconds times fps, floored; when
	/// nothing matches it returns false and schedules nothing.
	/// </summary>
	public bool FindAndUpdateDelaySynchronizedAction( Action action, float seconds ) {
		for( int i = 0; i < delayedSynchronizedActions.Count; i++ ) {
			if( action == delayedSynchronizedActions[i].action ) {
				delayedSynchronizedActions[i].steps = Mathf.FloorToInt(seconds * config.fps);
				return true;
			}
		}
		return false;
	}
	
	/*
		Set AI physic-mental difficulty.
	*/
	public void SetAIDifficulty( AIDifficultyLevel difficulty ) {
		for( int i = 0, l = config.aiOptions.difficultySettings.Length; i < l; i++ ) {
			if( config.aiOptions.difficultySettings[i].difficultyLevel == difficulty ) {
				SetAIDifficulty(config.aiOptions.difficultySettings[i]);
				break;
			}
		}
	}
	
	/// <summary>
	/// Stores the settings object and its level together so the two stay consistent.
	/// </summary>
	public void SetAIDifficulty( AIDifficultySettings difficulty ) {
		config.aiOptions.selectedDifficulty = difficulty;
		config.aiOptions.selectedDifficultyLevel = difficulty.difficultyLevel;
	}
	
	public AIDifficultySettings GetAIDifficulty() {
		return config.aiOptions.selectedDifficulty;
	}

	/// <summary>
	/// Finds a public instance SetAIInformation(ScriptableObject) on the CPU controller by
	/// reflection and does nothing unless the AI add-on is present, the player is CPU-driven and
	/// the method exists. A DEFAULT startup behavior takes the first instruction set; otherwise the
	/// first set whose behavior matches is chosen, falling back to the first. With entries
	/// [DEFAULT, B] and startup behavior B, the second is used.
	/// </summary>
	public void SetFuzzyAI( int player, GutsCharacterInfo character ) {
		if( isAiAddonInstalled ) {
			UFEController controller = GetController(player);
			if( controller != null && controller.isCPU ) {
				AbstractInputController cpuController = controller.cpuController;
				if( cpuController != null ) {
					MethodInfo method = cpuController.GetType().GetMethod("SetAIInformation", BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy, null, new Type[]{ typeof(ScriptableObject) }, null);
					if( method != null ) {
						if( character != null && character.aiInstructionsSet != null && character.aiInstructionsSet.Length > 0 ) {
							if( config.aiOptions.selectedDifficulty.startupBehavior == AIBehavior.DEFAULT ) {
								method.Invoke(cpuController, new []{ character.aiInstructionsSet[0].aiInfo });
							} else {
								ScriptableObject setAIInfo = character.aiInstructionsSet[0].aiInfo;
								for( int i = 0; i < character.aiInstructionsSet.Length; i++ ) {
									if( character.aiInstructionsSet[i].behavior == config.aiOptions.selectedDifficulty.startupBehavior ) {
										setAIInfo = character.aiInstructionsSet[i].aiInfo;
										break;
									}
								}
								method.Invoke(cpuController, new []{ setAIInfo });
							}
						} else {
							// A character with no instruction sets still gets a call, with a null
							// AI info.
							print ("character.aiInstructionsSet.Length null" + ((character != null && character.aiInstructionsSet != null) ? character.aiInstructionsSet.Length : 0));
							method.Invoke(cpuController, new ScriptableObject[]{ null });
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets the AI info on the RuleBasedAI component found from player 2's local CPU controller;
	/// the _behavior argument is not read, and a null cpuController there throws.
	/// </summary>
	public void ChangeIABehavior( AIBehavior _behavior, AIInfo ai  )
	{
		p2Controller.cpuController.GetComponent<RuleBasedAI>().SetAIInformation(ai);
	}

	/// <summary>
	/// currentRuleBasedAI is set only in StartFightEngine when a RuleBasedAI was added for player
	/// 2, so outside that case this dereferences null.
	/// </summary>
	public AIInfo GetCurrentAIInfo()
	{
		return this.currentRuleBasedAI.GetAIInformation();
	}
	
	/// <summary>
	/// Called from AssignControllers in the four CPU modes, before that method reads players[1];
	/// EndGame undoes it through FinalizeInputAI in the same modes.
	/// </summary>
	private void InitializeInputAI() {
		GutsPlayerManager gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
		print ("Initializing input AI...");
		gutsPlayerManager.CreateAIPlayer();
		print ("Initialized");
	}
	
	/// <summary>
	/// Removes the player whose playerControl_ID is 2; Find returns null when no such player
	/// exists.
	/// </summary>
	private void FinalizeInputAI() {
		GutsPlayerManager gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
		print ("Finalizing input AI...");
		print ("PLAYER 1 - " + gutsPlayerManager.players[0]);
		print ("PLAYER 2 - " + gutsPlayerManager.players.Find(p => p.playerControl_ID == 2));
		gutsPlayerManager.RemovePlayer(gutsPlayerManager.players.Find(p => p.playerControl_ID == 2));
		print ("Finalized");
	}

	/// <summary>
	/// Initializes the local fight engine without starting a network game.
	/// </summary>
	public void StartFightEngine(bool startImmediately) {
		// Forces a full garbage collection before the fight objects are allocated.
		GC.Collect();

		FrameLog.LogEnabled = false;

		config = UFE_Config;
		hasFightStarted = false;
		interpolationBetweenPlayers = new GameObject().transform;
		// Detects the optional add-ons by looking up a type name across loaded assemblies with
		// SearchClass.
		isAiAddonInstalled = IsInstalled("RuleBasedAI");
		isNetworkAddonInstalled = IsInstalled("NetworkController");
		
		bool cpu;
		// The same four CPU modes are tested again in AssignControllers and EndGame, so a new
		// single-player mode has to be added in all three places.
		if ( Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA || 
		     Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode ||
		     Singleton<FlowControl>.instance.gameMode == GameModeType.TrainingRoomMirror ||
		     Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial ) {
			cpu = true;
		} else {
			cpu = false;
		}
		
		if( Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked ) {
			PlayFabCommunicationController.Instance.MatchStarted();
		}
		
		// Both controllers are components on this GameObject, each with its own
		// GutsInputController as human input; player 1 is never CPU here.
		p1Controller = gameObject.AddComponent<UFEController>();
		p1Controller.humanController = gameObject.AddComponent<GutsInputController>();
		p1Controller.isCPU = false;
		p1Controller.player = 1;
		
		p2Controller = gameObject.AddComponent<UFEController>();
		p2Controller.humanController = gameObject.AddComponent<GutsInputController>();
		if ( cpu ) {
			if( isAiAddonInstalled ) {
				// Adds the RuleBasedAI type found by name; without the add-on, RandomAI drives the
				// CPU instead.
				p2Controller.cpuController = gameObject.AddComponent(SearchClass("RuleBasedAI")) as AbstractInputController;
				currentRuleBasedAI = p2Controller.cpuController.GetComponent<RuleBasedAI>();
			} else {
				p2Controller.cpuController = gameObject.AddComponent<RandomAI>();
			}
		}
		p2Controller.isCPU = cpu;
		p2Controller.player = 2;
		
		p1Controller.Initialize(config.player1_Inputs);
		p2Controller.Initialize(config.player2_Inputs);
		p1Controller.ready = true;
		p2Controller.ready = true;

		// Game speed is applied only when fps is positive; PauseGame(false) at the end of
		// StartGame sets the same value again.
		if( config.fps > 0 ) {
			Time.timeScale = config.gameSpeed;
		}
		
		SetPlayer1Info(Singleton<FlowControl>.instance.selectedCharP1);
		SetPlayer2Info(Singleton<FlowControl>.instance.selectedCharP2);

		// Without startImmediately, both controllers and characters are prepared, but Update and
		// FixedUpdate stay idle because startEngine stays false.
		if( startImmediately ) {
			StartGame();
			startEngine = true;
		}
	}

	/// <summary>
	/// Initializes the local fight engine and starts a network game.
	/// </summary>
	public void StartNetworkGame( float fadeTime, int localPlayer, bool startImmediately ) {
		disconnecting = false;
		synchronizedRandomSeed = false;
		Application.runInBackground = true;
		FrameLog.LogEnabled = true;
		FrameLog.Init( localPlayer == 2 );
		NetworkLogger.Instance.logEnabled = true;
		NetworkLogger.Init( localPlayer == 2 );

		// Reuses a MultiplayerAPI already in the scene or adds a matchmaking one; the local and
		// remote controllers are added by type name.
		if (isNetworkAddonInstalled) {
			networkMultiplayerAPI = GameObject.FindObjectOfType<MultiplayerAPI>();
			if( networkMultiplayerAPI == null ) {
				// Set default gameType name in case it is offline
				string gameTypeName = config.gameName ?? "UFE";
				networkMultiplayerAPI = gameObject.AddComponent<MatchmakingMultiplayerAPI>();
				networkMultiplayerAPI.Initialize(gameTypeName);
			}

			NetworkView networkViewComponent = GameObject.FindObjectOfType<NetworkView>();
			localPlayerController = gameObject.AddComponent(SearchClass("LocalPlayerController")) as UFEController;
			remotePlayerController = gameObject.AddComponent(SearchClass("RemotePlayerController")) as UFEController;
		}
		
		// Fallback when no API was found or added, so multiplayerAPI is non-null after this
		// method.
		if (networkMultiplayerAPI == null)
		{
			// Set default gameType name in case it is offline
			string gameTypeName = config.gameName ?? "UFE";
			networkMultiplayerAPI = gameObject.AddComponent<NullMultiplayerAPI>();
			networkMultiplayerAPI.Initialize(gameTypeName);
		}
		
		// -1 when automaticFrameDelay is on, otherwise maxFrameDelay; both the local and remote
		// controllers get the same value.
		int delay = config.networkOptions.automaticFrameDelay ? -1 : config.networkOptions.maxFrameDelay;

		// Both network controllers start from player 1's input references, and the local one takes
		// over player 1's human and CPU controllers.
		localPlayerController.Initialize(p1Controller.inputReferences, delay);
		localPlayerController.humanController = p1Controller.humanController;
		localPlayerController.cpuController = p1Controller.cpuController;
		
		remotePlayerController.Initialize(p1Controller.inputReferences, delay);
		
		// The local side takes the slot given by localPlayer, and the remote side takes the other.
		if( localPlayer == 1 ) {
			localPlayerController.player = 1;
			remotePlayerController.player = 2;
		} else {
			localPlayerController.player = 2;
			remotePlayerController.player = 1;
		}

		// gameMode must be NetworkGame before SetCPU, because GetController only resolves to the
		// network controllers once that mode or a connection is in effect.
		gameMode = GameMode.NetworkGame;
		SetCPU(1, false);
		SetCPU(2, false);

		if( startImmediately ) {
			StartGame();
			startEngine = true;
		}
	}
	
	/// <summary>
	/// Resets the session clock and creates the "Game" root; it aborts with an error if either
	/// character is missing, and otherwise leaves both players' inputs locked, the round timer
	/// paused and the game unpaused.
	/// </summary>
	private void StartGame() {
		sessionTimestamp = DateTime.Now;
		time = 0;
		gameEngine = new GameObject("Game");
		
		if( config.player1Character == null ) {
			Debug.LogError("No character selected for player 1.");
			return;
		}
		
		if( config.player2Character == null ) {
			Debug.LogError("No character selected for player 2.");
			return;
		}

        // With the fuzzy engine, each side's CPU controller, if any, gets its character's AI
        // instruction set.
        if (config.aiOptions.engine == AIEngine.FuzzyAI) {
            SetFuzzyAI( 1, config.player1Character);
			SetFuzzyAI ( 2, config.player2Character );
		}

		// Full life, empty gauge, round 1; inputs stay locked until StartFight.
		config.player1Character.currentLifePoints = config.player1Character.lifePoints;
		config.player2Character.currentLifePoints = config.player2Character.lifePoints;
		config.player1Character.currentGaugePoints = 0;
		config.player2Character.currentGaugePoints = 0;
		
		config.currentRound = 1;
		config.lockInputs = true;
		SetTimer(config.roundOptions.timer);
		PauseTimer();
		
		// P1
		GameObject player1 = new GameObject("Player1");
		// Players are children of the "Game" root, so EndGame's Destroy of that root removes them
		// too.
		player1.transform.parent = gameEngine.transform;
		p1ControlsScript = player1.AddComponent<ControlsScript>();
		player1.AddComponent<PhysicsScript>();
		
		// P2
		GameObject player2 = new GameObject("Player2");
		player2.transform.parent = gameEngine.transform;
		p2ControlsScript = player2.AddComponent<ControlsScript>();
		player2.AddComponent<PhysicsScript>();

		// Two active pools and the general pool are set up before any player initializes.
		Singleton<PoolController>.instance.InitiateActivePools(2);
        Singleton<PoolController>.instance.InstantiatePool("Pool_General", 0);
		
        gutsdevices = GameObject.FindObjectOfType<GutsPlayerManager>();

  
            // Controllers are assigned only if enough devices are present: one for network or CPU
            // matches, two for local versus. AssignControllers reads players[0] and players[1] directly.
            if (gutsdevices.players.Count > 1 || (gutsdevices.players.Count > 0 && (gameMode == GameMode.NetworkGame || p2Controller.isCPU))) {
            // Sets p1Device, p2Device and the keyboard flags that the ControlsScript.Init calls
            // below pass on.
            AssignControllers();
            } else {
                print("CURRENT CONTROLLERS " + gutsdevices.players.Count);
            }

		// Execute objects Start (Called only once).
		Singleton<FlowControl>.instance.FireOnUFEInitialize(this);
		
		//Initialize Analytics Calls, do it before init controls script so it is caught by the parameters.
		Singleton<FlowControl>.instance.SignAnalyticsEvents();
		
		// Execute player1 ControlsScript Init function.
		p1ControlsScript.Init(1, new Vector3(config.roundOptions.p1XPosition, 0.009f, 0), player2, config.player1Character, p1Controller.isCPU, _isKeyboardP1);
		// Execute player2 ControlsScript Init function.
		p2ControlsScript.Init(2, new Vector3(config.roundOptions.p2XPosition, 0.009f, 0), player1, config.player2Character, p2Controller.isCPU, _isKeyboardP2);
		
		//Do Double Fight
		if( Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode && Singleton<FlowControl>.instance.doubleFightSection == true ) {
			// Story-mode double fight: each opponent from index 1 up is built now but kept
			// inactive; for a storyModeOpponent length of 3, slots 1 and 2 are built.
			doubleFightActive = true;
			additionalOpponent = new GameObject[Singleton<FlowControl>.instance.storyModeOpponent.Length];
			additionalOpponentCtrlScript = new ControlsScript[Singleton<FlowControl>.instance.storyModeOpponent.Length];
			additionalOpponentInfo = new GutsCharacterInfo[Singleton<FlowControl>.instance.storyModeOpponent.Length];

			for( int i = 1; i < Singleton<FlowControl>.instance.storyModeOpponent.Length; i++ ) {
				SetupDoubleFight( i );
			}
		}

		// Warning of game start.
		FireGameBegins();
		
		// Trigger game action input after initializing all.
		if( config.roundOptions.allowMovement ) {
			// Movement follows allowMovement, while inputs stay locked until StartFight.
			config.lockMovements = false;
		} else {
			config.lockMovements = true;
		}
		// Restores timeScale to gameSpeed and raises OnGamePaused(false).
		PauseGame(false);
	}
	
	/// <summary>
	/// Needs gutsdevices set by StartGame. Online, the local device is players[0] and the other
	/// side gets a created remote player; in CPU modes the AI input player is created first and
	/// players[0] and players[1] are used; in local versus play, players[0] and players[1] are used
	/// directly.
	/// </summary>
	public void AssignControllers() {
		if( gameMode == GameMode.NetworkGame ) {
			if ( localPlayerController.player == 1 ) {
				p1Device = gutsdevices.players[0];
				p2Device = gutsdevices.CreateRemotePlayer();
			} else {
				p1Device = gutsdevices.CreateRemotePlayer();
				p2Device = gutsdevices.players[0];
			}
		} else if ( Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA || 
		           Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode ||
		           Singleton<FlowControl>.instance.gameMode == GameModeType.TrainingRoomMirror ||
		           Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial ) {
			InitializeInputAI();
			SetAIDifficulty(Singleton<FlowControl>.instance.chosenDifficulty);
			SetCPU(2, true);
			SetAI(2, GetPlayer2());
			p1Device = gutsdevices.players[0];
			p2Device = gutsdevices.players[1];
			// gameRunning is true only after FireGameBegins, so this event is raised only when
			// controllers are reassigned mid-game.
			if( gameRunning ) {
				FireControllersAssigned(); // It means that users reconnected
			}
		} else {
			p1Device = gutsdevices.players[0];
			p2Device = gutsdevices.players[1];
		}

		// A device whose class is Unknown or Keyboard is treated as a keyboard.
		if (p1Device.Actions.ActiveDevice.DeviceClass == InControl.InputDeviceClass.Unknown || p1Device.Actions.ActiveDevice.DeviceClass == InControl.InputDeviceClass.Keyboard) 
		   _isKeyboardP1 = true;
		else	
		   _isKeyboardP1 = false;
		   
		if (p2Device.Actions.ActiveDevice.DeviceClass == InControl.InputDeviceClass.Unknown || p2Device.Actions.ActiveDevice.DeviceClass == InControl.InputDeviceClass.Keyboard) 
		   _isKeyboardP2 = true;
	    else	
		   _isKeyboardP2 = false;

		// Devices are attached only to human controllers that are GutsInputController instances.
		GutsInputController p1Ctrl = GetPlayer1Controller().humanController as GutsInputController;
		if( p1Ctrl != null ) {
			p1Ctrl.Device = p1Device;
		}
		
		GutsInputController p2Ctrl = GetPlayer2Controller().humanController as GutsInputController;
		if( p2Ctrl != null ) {
			p2Ctrl.Device = p2Device;
		}
	}

	/// <summary>
	/// Builds an inactive extra opponent in slot _index from
	/// storyModeOpponent[storyModeBattleIndex], then advances that index so each call takes the
	/// next entry; the opponent targets player 1 and copies player 2's CPU flag.
	/// </summary>
	public void SetupDoubleFight( int _index ) {
		print ("_INDEX " + _index);
		additionalOpponent[_index] = new GameObject("AdditionalOpponent");
		additionalOpponent[_index].transform.parent = gameEngine.transform;
		additionalOpponentCtrlScript[_index] = additionalOpponent[_index].AddComponent<ControlsScript>();
		additionalOpponent[_index].AddComponent<PhysicsScript>();
		SetAdditionalOpponentInfo( Singleton<FlowControl>.instance.storyModeOpponent[ Singleton<FlowControl>.instance.storyModeBattleIndex ], _index );
		Singleton<FlowControl>.instance.storyModeBattleIndex++;
		additionalOpponentCtrlScript[_index].InitStored(2, p1ControlsScript.gameObject, additionalOpponentInfo[_index], p2Controller.isCPU );
		additionalOpponent[_index].SetActive(false);
	}
	
	//Mechanic for creating a second opponent after the first one loses.
	public void CreateAdditionalOpponent() {
		// The win count picks the slot, so after the first win slot 1 is activated. The order is:
		// clear the old opponent, activate and place the new one, swap p2ControlsScript, give it
		// fresh AI, retarget player 1, announce it, restore all four limbs, set its stance and
		// resume.
		int winsCount = Singleton<FlowControl>.instance.storyModeBattleWins;	
		CleanLastOpponent();
		additionalOpponent[winsCount].SetActive(true);
		// Spawns at player 1's height offset, on the side nearer the stage centre (see
		// CalculateAdditionalOpSpawnPos).
		additionalOpponentCtrlScript[winsCount].InitReleased( new Vector3(CalculateAdditionalOpSpawnPos(), 0.009f, 0) );
		p2ControlsScript = additionalOpponentCtrlScript[winsCount];
		PrepNewOpponentAI( winsCount );
		p1ControlsScript.opponent = additionalOpponent[winsCount];
		p1ControlsScript.SetupOpponent();
		FireOpponentAdded( p2ControlsScript );
		p2ControlsScript.armLeft = true;
		p2ControlsScript.armRight = true;
		p2ControlsScript.legLeft = true;
		p2ControlsScript.legRight = true;
		p2ControlsScript.SetCurrentStance();
		StartAdditionalFight();
	}

	// Starts additional fight
	private void StartAdditionalFight() {
		// Marks the intro as played so CastNewRound's intro check passes for the new opponent.
		p2ControlsScript.introPlayed = true;
		intransition = false;
	}

	/// <summary>
	/// Destroys all four limbs of the current player-2 object, disables its physics, hitboxes,
	/// visual and controls, spawns a pooled body explosion at its transform, then deactivates the
	/// object.
	/// </summary>
	private void CleanLastOpponent() {
		p2ControlsScript.GetCharacterVisual().armLeft.DestroyMember(true);
		p2ControlsScript.GetCharacterVisual().armRight.DestroyMember(true);
		p2ControlsScript.GetCharacterVisual().legLeft.DestroyMember(true);
		p2ControlsScript.GetCharacterVisual().legRight.DestroyMember(true);
		p2ControlsScript.myPhysicsScript.enabled = false;
		p2ControlsScript.GetHitBoxesScript().enabled = false;
		p2ControlsScript.GetCharacterVisual().enabled = false;
		p2ControlsScript.enabled = false;
		Singleton<PoolController>.instance.InstantiateThenRecycle(PrefabsEnum.FX_Explosion_Body, 0, p2ControlsScript.gameObject.transform, 2);
		p2ControlsScript.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The old CPU controller is disabled but left attached, and a new RuleBasedAI component is
	/// added and given the new opponent's AI instructions.
	/// </summary>
	private void PrepNewOpponentAI( int _index ) {
		p2Controller.cpuController.enabled = false;
		p2Controller.cpuController = gameObject.AddComponent(SearchClass("RuleBasedAI")) as AbstractInputController;
		p2Controller.player = 2;
		SetFuzzyAI(2, additionalOpponentInfo[_index]);
	}
	
	/// <summary>
	/// Spawns toward the centre: player 1 at x = 3 with spawnDistanceFromPlayer 5 gives -2, at x =
	/// -3 it gives 2, and x = 0 takes the adding branch.
	/// </summary>
	private float CalculateAdditionalOpSpawnPos() {
		if( p1ControlsScript.transform.position.x > 0 ) {
			return p1ControlsScript.transform.position.x - UFE_Config.doubleFightOptions.spawnDistanceFromPlayer;
		} else {
			return p1ControlsScript.transform.position.x + UFE_Config.doubleFightOptions.spawnDistanceFromPlayer;
		}
	}
	
	/// <summary>
	/// Sets both locks to the same value in one call.
	/// </summary>
	public void LockInputsAndMovement( bool value ) {
		config.lockInputs = value;
		config.lockMovements = value;
	}
	
	public void LockMovement( bool value ) {
		config.lockMovements = value;
	}
	
	/// <summary>
	/// Subscribed in Start; it reassigns devices only when at least two players exist, and leaves
	/// the keyboard flags as they were.
	/// </summary>
	public void OnDeviceReconnect() {
		if ( Singleton<FlowControl>.instance.gutsPlayerManager.players.Count > 1 ) {
			p1Device = gutsdevices.players[0];
			p2Device = gutsdevices.players[1];

			GutsInputController p1Ctrl = (GetPlayer1Controller().humanController as GutsInputController);
			if( p1Ctrl != null ) {
				p1Ctrl.Device = p1Device;
			}
			
			GutsInputController p2Ctrl = (GetPlayer2Controller().humanController as GutsInputController);
			if( p2Ctrl != null ) {
				p2Ctrl.Device = p2Device;
			}
		}
	}
	
	/// <summary>
	/// Reads the flag from whichever controller GetController resolves, and returns false for any
	/// player number other than 1 or 2.
	/// </summary>
	public bool GetCPU(int player) {
		UFEController controller = GetController(player);
		if( controller != null ) {
			return controller.isCPU;
		}
		return false;
	}
	
	/// <summary>
	/// With the network add-on and either a connection or NetworkGame mode, the server (or fake
	/// network) side is player 1 and uses the local controller, while a client sees the remote
	/// controller as player 1; otherwise it returns the local fight controller.
	/// </summary>
	public UFEController GetPlayer1Controller() {
		if( isNetworkAddonInstalled ) {
			if( isConnected || gameMode == GameMode.NetworkGame ) {
				if ( config.networkOptions.fakeNetwork || multiplayerAPI.IsServer()) {
					return localPlayerController;
				} else {
					return remotePlayerController;
				}
			}
		}
		return p1Controller;
	}
	
	/// <summary>
	/// Mirror of GetPlayer1Controller: on a server player 2 is the remote controller, and on a
	/// client it is the local one.
	/// </summary>
	public UFEController GetPlayer2Controller() {
		if( isNetworkAddonInstalled ) {
			if( isConnected || gameMode == GameMode.NetworkGame ) {
				if ( config.networkOptions.fakeNetwork || multiplayerAPI.IsServer()) {
					return remotePlayerController;
				} else {
					return localPlayerController;
				}
			}
		}
		return p2Controller;
	}
	
	/// <summary>
	/// Any number other than 1 or 2 gives null, which the callers here check before use.
	/// </summary>
	public UFEController GetController(int player) {
		if( player == 1 ) {
			return GetPlayer1Controller();
		} else if( player == 2 ) {
			return GetPlayer2Controller();
		}
		return null;
	}
	
	/// <summary>
	/// Returns -1 when the local controller matches neither slot, as in an offline fight where the
	/// network controllers were never created.
	/// </summary>
	public int GetLocalPlayer() {
		if( localPlayerController == GetPlayer1Controller() ) {
			return 1;
		} else if( localPlayerController == GetPlayer2Controller() ) {
			return 2;
		}
		return -1;
	}
	
	public int GetRemotePlayer() {
		if( remotePlayerController == GetPlayer1Controller() ) {
			return 1;
		} else if( remotePlayerController == GetPlayer2Controller() ) {
			return 2;
		}
		return -1;
	}
	
	/// <summary>
	/// Same reflective SetAIInformation lookup as SetFuzzyAI, but it always uses the first
	/// instruction set, or null when the character has none.
	/// </summary>
	public void SetAI( int player, GutsCharacterInfo character ) {
		if( isAiAddonInstalled ) {
			UFEController controller = GetController(player);
			if( controller != null && controller.isCPU ) {
				AbstractInputController cpuController = controller.cpuController;
				if( cpuController != null ) {
					MethodInfo method = cpuController.GetType().GetMethod("SetAIInformation", BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy, null, new Type[]{ typeof(ScriptableObject) }, null);
					if( method != null ) {
						if( character != null && character.aiInstructionsSet != null && character.aiInstructionsSet.Length > 0 ) {
							method.Invoke(cpuController, new []{ character.aiInstructionsSet[0].aiInfo });
						} else {
							method.Invoke(cpuController, new ScriptableObject[]{ null });
						}
					}
				}
			}
		}
    }
	
	/// <summary>
	/// Writes to whichever controller GetController resolves at call time, so the result depends on
	/// gameMode and connection state.
	/// </summary>
	public void SetCPU( int player, bool cpuToggle ) {
		UFEController controller = GetController(player);
		if( controller != null ) {
			controller.isCPU = cpuToggle;
		}
	}
	
	public GutsCharacterInfo GetPlayer(int player) {
		if( player == 1 ) {
			return GetPlayer1();
		} else if( player == 2 ) {
			return GetPlayer2();
		}
		return null;
	}
	
	public GutsCharacterInfo GetPlayer1() {
		return config.player1Character;
	}
	
	public GutsCharacterInfo GetPlayer2() {
		return config.player2Character;
	}
	
	/// <summary>
	/// The first character with a matching characterID wins; when none matches, an error is logged
	/// and the previous player-1 character stays.
	/// </summary>
	public void SetPlayer1Info( Characters player1 ) {
		for( int i = 0; i < config.characters.Length; i++ ) {
			if( player1 == config.characters[i].characterID ) {
				config.player1Character = config.characters[i];
				return;
			}
		}
		
		Debug.LogError("Warning! - Character not found in UFE_Config characters! - " + player1);
    }
	
	public void SetPlayer2Info( Characters player2 ) {
		for( int i = 0; i < config.characters.Length; i++ ) {
			if( player2 == config.characters[i].characterID ) {
				config.player2Character = config.characters[i];
				return;
			}
		}
		
		Debug.LogError("Warning! - Character not found in UFE_Config characters! - " + player2);
	}
	
	/// <summary>
	/// Same lookup as SetPlayer1Info, storing the result in slot _index; on no match that slot
	/// keeps its old value, which is null for a new array.
	/// </summary>
	public void SetAdditionalOpponentInfo( Characters addOpponent, int _index ) {
		for( int i = 0; i < config.characters.Length; i++ ) {
			if( addOpponent == config.characters[i].characterID ) {
				additionalOpponentInfo[_index] = config.characters[i];
				return;
			}
		}

		Debug.LogError("Warning! - Character not found in UFE_Config characters! - " + addOpponent);
	}
	
	public StageInfo GetStage() {
		return currentStage;
	}
    
	//Returns 1 if no fuse is in range. Returns 0f if inside range.
	public float GetInRangeLimbPlayer( int _playerNum ) {
		Transform theTransform;
		if( _playerNum == 1 ) {
			theTransform = GetPlayer1ControlsScript().gameObject.transform;
		} else {
			theTransform = GetPlayer2ControlsScript().gameObject.transform;
		}
		
		if( activateLimbs.Count > 0 ) {
			for( int i = 0; i < activateLimbs.Count; i++ ) {
				if( Vector3.Distance(activateLimbs[i].targetPosition, theTransform.position ) <= UFE_Config.useLimbOptions.distanceToUse ) {
					return 0f;
				}
			}
			return 1f;
		}

		return 1f;
	}
	
	/// <summary>
	/// Returns the distance to the nearest active limb divided by maxDistance and clamped to 0..1,
	/// so nearest 4 with maxDistance 10 gives 0.4 and nearest 15 gives 1; with no limbs it returns
	/// 1.1, outside that range.
	/// </summary>
	public float GetNearestLimbPlayer( int _playerNum ) {
		Transform theTransform;
		if( _playerNum == 1 ) {
			theTransform = GetPlayer1ControlsScript().gameObject.transform;
		} else {
			theTransform = GetPlayer2ControlsScript().gameObject.transform;
		}
		
		if( activateLimbs.Count > 0 ) {
			float getDistance = float.MaxValue;
			bool validFuse = false;
			for( int i = 0; i < activateLimbs.Count; i++ ) {
				validFuse = true;

				float thisDistance = Vector3.Distance(activateLimbs[i].targetPosition, theTransform.position);
				
				if( getDistance > thisDistance ) {
					getDistance = thisDistance;
				}
			}
			
			if( validFuse == true ) {
				return Mathf.Clamp01(getDistance / config.roundOptions.maxDistance);
			}
			
			return 1.1f;
			
		}
		return 1.1f;
	}

	/// <summary>
	/// Moves a limb between the active and inactive lists; activating avoids duplicates in
	/// activateLimbs, while deactivating appends to deactivateLimbs even if it is already there.
	/// Null is ignored.
	/// </summary>
	public void CacheLimb( MemberObject _limbObj, bool _activate ) {
		if( _limbObj == null ) {
			return;
		}

		if( _activate ) {
			deactivateLimbs.Remove( _limbObj );
			if ( !activateLimbs.Contains( _limbObj ) ) {
				activateLimbs.Add( _limbObj );
			}
		} else {
			activateLimbs.Remove( _limbObj );
			deactivateLimbs.Add( _limbObj );
		}
	}
	
	/// <summary>
	/// Returns the first move set whose stance equals the character's current combat stance, or
	/// null when none does.
	/// </summary>
	public MoveSetData GetCurrentMoveSet(GutsCharacterInfo character) {
		for( int i = 0; i < character.moves.Length; i++ ) {
			if( character.moves[i].combatStance == character.currentCombatStance ) {
				return character.moves[i];
			}
		}
		return null;
	}
	
	public ControlsScript GetControlsScript(int player) {
		if( player == 1 ) {
			return GetPlayer1ControlsScript();
		} else if( player == 2 ) {
			return GetPlayer2ControlsScript();
		}
		return null;
	}
	
	public Transform GetInterpolationTransform() {
		return interpolationBetweenPlayers;
	}
	
	public ControlsScript GetPlayer1ControlsScript() {
		return p1ControlsScript;
	}
	
	public ControlsScript GetPlayer2ControlsScript() {
		return p2ControlsScript;
	}
	
	/// <summary>
	/// Scales speed by a percentage of gameSpeed, so 50 with gameSpeed 1 gives 0.5, and schedules
	/// ResetTimeScale as a synchronized action after duration seconds at config.fps.
	/// </summary>
	public void SetSlowMotion( float percentage, float duration ) {
		print ("Slow Motion ACTIVATED");
		Time.timeScale = (percentage / 100) * config.gameSpeed;
		DelaySynchronizedAction(ResetTimeScale, duration);
	}
	
	public void ResetTimeScale() {
		Time.timeScale = config.gameSpeed;
	}
	
	/// <summary>
	/// Only raises OnLifePointsChange; it stores nothing.
	/// </summary>
	public void SetLifePoints( float newValue, GutsCharacterInfo player ) {
		if( OnLifePointsChange != null ) {
			OnLifePointsChange(newValue, player);
		}
	}
	
	/// <summary>
	/// Logs to FrameLog, then raises the parameterless gauge event and the one that carries both
	/// characters.
	/// </summary>
	public void FireGutsGauge() {
		FrameLog.Log("FireGutsGauge");
		if( OnGutsGaugeChange != null ) {
			OnGutsGaugeChange();
		}
		if( OnGutsGaugeChange_parameters != null ) {
			OnGutsGaugeChange_parameters(GetPlayer1(), GetPlayer2());
		}
	}
	
	/// <summary>
	/// Picks a limb at random. Random here is this class's RandomStream property, not
	/// UnityEngine.Random, so the draw follows the seed from SetSynchronizedRandomSeed. A drawn
	/// member the player no longer has is removed from the candidates and the draw repeats until a
	/// present one comes up; then both the dismember and hazard-timeline events are raised.
	/// </summary>
	public void FireDismember(int _playerNum, DismemberType _dismemberType, HazardIDS _hazardID ) {
		FrameLog.Log("FireDismember");
		ControlsScript controlScript = GetControlsScript(_playerNum);
		// Nothing is drawn or raised when the player has no limbs left.
		if( controlScript.HasLimbs() == false ) {
			return;
		}
	
		List<int> list = controlScript.GetPossibleLimbsList();

		int randomInt = Random.Range(0, list.Count);
		int num = list[randomInt];
		Members randMember = (Members)num;
		bool hasLimb = controlScript.HasLimb(randMember);
		
		while( hasLimb == false ) {
			list.RemoveAt(randomInt);
			randomInt = Random.Range(0, list.Count);
			num = list[randomInt];
			randMember = (Members)num;
			hasLimb = controlScript.HasLimb(randMember);
		}

		FireDismember(_playerNum, randMember, debug);
		FireTimelineHazardDismember( controlScript.myInfo, controlScript.opInfo, randMember, _dismemberType, _hazardID );
	}

	public void FireVisualHealStart(GutsCharacterInfo player, Members member, bool debug, int stanceCastingFrame) {
		if( OnVisualHealStart != null ) {
			OnVisualHealStart(player, member, debug, stanceCastingFrame);
		}
	}
	
	public void FireHeal(int _playerNum, Members member, bool debug) {
		GutsCharacterInfo player = GetPlayer(_playerNum);
		if( OnHeal != null ) {
			OnHeal(player, member, debug);
		}
	}
	
	public void FireHealStance(GutsCharacterInfo player, CombatStances newStance) {
		if( OnHealStance != null ) {
			OnHealStance (player, newStance);
		}
	}
	
	/// <summary>
	/// Raises PrepareDismember then OnDismember for the player's character, and neither unless both
	/// have subscribers.
	/// </summary>
	public void FireDismember(int _playerNum, Members member, bool debug) {
		GutsCharacterInfo player = GetPlayer(_playerNum);
		if ( PrepareDismember != null && OnDismember != null ) {
			PrepareDismember(player, member, debug);
			OnDismember(player, member, debug);
		}
	}
	
	public void FireAlert(string alertMessage, GutsCharacterInfo player) {
		if( OnNewAlert != null ) {
			OnNewAlert(alertMessage, player);
		}
	}

	public void FireHit( HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player ) {
		if( OnHit != null ) {
			OnHit(strokeHitBox, move, player);
		}
	}
	
	public void FireHitCamera( GutsCharacterInfo hitted, Hit hit ) {
		if( OnHitCamera != null ) {
			OnHitCamera(hitted, hit);
		}
	}

	public void FireHitEnvironment( Vector3 hitPosition ) {
		if( OnHitEnvironment != null ) {
			OnHitEnvironment(hitPosition);
		}
	}
	
	public void FireHitShake( HitTypeOptions hitEffects ) {
		if( OnHitShake != null ) {
			OnHitShake(hitEffects);
		}
	}

	public void FireMoveCameraShake(  CameraShakeOptions cameraShakeOptions  ) {
		if( OnMoveCameraShake != null ) {
			OnMoveCameraShake(cameraShakeOptions);
		}
	}

	public void FireBlock( HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player ) {
		if( OnBlock != null ) {
			OnBlock(strokeHitBox, move, player);
		}
	}
	
	public void FireParry( HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player ) {
		if( OnParry != null ) {
			OnParry(strokeHitBox, move, player);
		}
	}

	public void FireMove( MoveInfo move, GutsCharacterInfo player ) {
		if( OnMove != null ) {
			OnMove(move, player);
		}
	}

	public void FireAudioMove( MoveInfo move, GutsCharacterInfo player ) {
		if( OnAudioMove != null ) {
			OnAudioMove(move, player);
		}
	}

	public void FireGutsMove( MoveInfo move, GutsCharacterInfo player ) {
		if( OnGutsMove != null ) {
			OnGutsMove(move, player);
		}
	}

	public void FireGutsMiss( MoveInfo move, GutsCharacterInfo player ) {
		if( OnGutsMiss != null ) {
			OnGutsMiss(move, player);
		}
	}
	
	public void FireGutsPanelStart(GutsCharacterInfo player) {
		if( OnGutsPanelStart != null ) {
			OnGutsPanelStart(player);
		}
	}
	
	public void FireGutsPanelEnd(GutsCharacterInfo player) {
		if( OnGutsPanelEnd != null ) {
			OnGutsPanelEnd(player);
		}
	}

	/// <summary>
	/// Resets the story-mode win count and sets gameRunning, which Update and FixedUpdate require
	/// before driving the controllers.
	/// </summary>
	public void FireGameBegins() {
        Singleton<FlowControl>.instance.storyModeBattleWins = 0;
		gameRunning = true;
		if( OnGameBegin != null ) {
			OnGameBegin( config.player1Character, config.player2Character, currentStage );
		}
	}
	
	public void FireControllersAssigned() {
		if( OnControllersAssigned != null ) {
			OnControllersAssigned( config.player1Character, config.player2Character, currentStage );
		}
	}

	public void FirePlayIntro() {
		if( OnPlayIntro != null ) {
			OnPlayIntro(p1ControlsScript, p2ControlsScript);
		}
	}

	public void FireGameEnds(GutsCharacterInfo winner, GutsCharacterInfo loser) {
		if( OnGameEnds != null ) {
			OnGameEnds(winner, loser);
		}
	}
	
	public void FireRoundBegins( int currentRound ) {
		FrameLog.Log("FireRoundBegins");
		if( OnRoundBegins != null ) {
			OnRoundBegins(currentRound);
		}
	}
	
	public void FireRoundEnds(GutsCharacterInfo winner, GutsCharacterInfo loser) {
		if( OnRoundEnds != null ) {
			OnRoundEnds(winner, loser);
		}
	}
	
	public void FireFightDeath(GutsCharacterInfo winner, GutsCharacterInfo loser) {
		if( OnFigherDie != null ) {
			OnFigherDie(winner, loser);
		}
	}
	
	public void FireTimeOver() {
		if( OnTimeOver != null ) {
			OnTimeOver();
		}
	}
	
	public void FireCheer( CheerType _cheerType, int _player ) {
		if( OnCheer != null ) {
			OnCheer( _cheerType, _player );
		}
	}

	public void FireGutsFreezeStart( float freezeTimer ) {
		if( OnGutsFreezeStart != null ) {
			OnGutsFreezeStart(freezeTimer);
		}
	}
	
	public void FireGutsFreezeEnd( float freezeTimer ) {
		if( OnGutsFreezeEnd != null ) {
			OnGutsFreezeEnd(freezeTimer);
		}
	}
	
	public void FireGutsBlockConfirmed( GutsCharacterInfo player ) {
		if( OnGutsBlockConfirmed != null ) {
			OnGutsBlockConfirmed(player);
		}
	}
	
	public void FireGutsBlockFailed( GutsCharacterInfo player ) {
		if( OnGutsBlockFailed != null ) {
			OnGutsBlockFailed(player);
		}
	}
	
	public void FireMemberChoiceFinish( GutsCharacterInfo player, bool immediate ) {
		if( OnMemberChoiceFinish != null ) {
			OnMemberChoiceFinish(player, immediate);
		}
	}
	
	public void FireGutsMemberChosen( Members member, GutsCharacterInfo player ) {
		if( OnGutsMemberChosen != null ) {
			OnGutsMemberChosen(member, player);
		}
	}
	
	public void FireGutsMemberChoiceFailed( Members member, GutsCharacterInfo player ) {
		if( OnGutsMemberChoiceFailed != null ) {
			OnGutsMemberChoiceFailed(member, player);
		}
	}
	
	public void FireRandomDismember( GutsCharacterInfo player, Members member ) {
		if( OnRandomDismember != null ) {
			OnRandomDismember(player, member, debug);
		}
	}

	public void FireCombo( int combo, GutsCharacterInfo player, bool state ) {
		if( OnCombo != null ) {
			OnCombo( combo, player, state );
		}
	}
	
	public void FireUPointGain( GutsCharacterInfo player ) {
		if( OnUPointGain != null ){
			OnUPointGain(player);
		}
	}
	
	public void FireUPointGainAudioFX( GutsCharacterInfo player ) {
		if( OnUPointGainAudioFX != null ){
			OnUPointGainAudioFX(player);
		}
	}

	public void FireUPointUse( GutsCharacterInfo player, Upoints upointAction ) {
		if( OnUPointUse != null ){
			OnUPointUse(player, upointAction);
		}
	}
	
	public void FireUMoveFail( GutsCharacterInfo player, int uPointRequired ) {
		if( OnUMoveFail != null ) {
			OnUMoveFail(player, uPointRequired);
		}
	}
	
	public void FireOpponentAdded( ControlsScript controlsScript ) {
		if( OnOpponentAdded != null ) {
			OnOpponentAdded(controlsScript);
		}
	}
	
	public void FireHazardConfirm( HazardIDS hazardID, GutsCharacterInfo player, HazardScript hazardScript ) {
		if( OnHazardConfirm != null ){
			OnHazardConfirm(hazardID, player, hazardScript);
		}
	}
	
	/// <summary>
	/// Like the other two hazard-indicator methods, it returns without raising anything before
	/// StartFight has run.
	/// </summary>
	public void FireHazardIndicatorActivation( HazardScript hazardScript, float optionalTime ) {
		if( hasFightStarted == false ) {
			return;
		}

		if( OnHazardActivate != null ){
			OnHazardActivate(hazardScript, 0);
		}
	}
	
	public void FireHazardIndicatorPreparation( HazardScript hazardScript, float optionalTime ) {
		if( hasFightStarted == false ) {
			return;
		}

		if( OnHazardPrepare != null ){
			OnHazardPrepare(hazardScript, optionalTime);
		}
	}
	
	public void FireHazardIndicatorDeactivation( HazardScript hazardScript, float optionalTime ) {
		if( hasFightStarted == false ) {
			return;
		}
		
		if( OnHazardDeactivate != null ){
			OnHazardDeactivate(hazardScript, 0);
		}
	}
	
	public void FireInvulnerableGutsHit( GutsCharacterInfo hitReceiver ) {
		if( OnInvulnerableGutsHit != null ) {
			OnInvulnerableGutsHit(hitReceiver);
		}
	}

	public void FireTwitterShow( TwitterObject twitterObject ) {
		if( OnTwitterShow != null ) {
			OnTwitterShow(twitterObject);
		}
	}
	
	public void FireTwitterHide() {
		if( OnTwitterHide != null ) {
			OnTwitterHide();
		}
	}
	
	public void FireGrabObject( UsableObjectsType _type, float _delay ) {
		if( OnGrabObject != null ) {
			OnGrabObject(_type, _delay);
		}
	}
	
	public void FireLaunchObject( UsableObjectsType _type, float _delay ) {
		if( OnLaunchObject != null ) {
			OnLaunchObject(_type, _delay);
		}
	}
	
	public void FireSpecialCast( GutsCharacterInfo player ) {
		if( OnSpecialCast != null ) {
			OnSpecialCast(player);
		}
	}
	
	public void FireHazardHit(   HazardIDS hazardID, string hazardAudio ) {
		if( OnHazardHit != null ) {
			OnHazardHit(hazardID, hazardAudio);
		}
	}
	
	public void FireHit( Hit hit, MoveInfo move, GutsCharacterInfo player, GutsCharacterInfo enemy ) {
		if( OnAudioHit != null ) {
			OnAudioHit(hit, move, player, enemy);
		}
	}
	
	public void FireWallBounce( GutsCharacterInfo player ) {
		if( OnWallBounce != null ) {
			OnWallBounce(player);
		}
	}
	
	public void FireGroundBounce( GutsCharacterInfo player ) {
		if( OnGroundBounce != null ) {
			OnGroundBounce(player);
		}
	}

	public void FireJump( GutsCharacterInfo player ) {
		if( OnJump != null ) {
			OnJump(player);
		}
	}
	
	public void FireJumpStraight( GutsCharacterInfo player ) {
		if( OnJumpStraight != null ) {
			OnJumpStraight(player);
		}
	}
	
	public void FireLanding( GutsCharacterInfo player ) {
		if( OnLanding != null ) {
			OnLanding(player);
		}
	}
	
	public void FireFall( GutsCharacterInfo player ) {
		if( OnFall != null ) {
			OnFall(player);
		}
	}
	
	public void FireCrouching( GutsCharacterInfo player ) {
		if( OnCrouching != null ) {
			OnCrouching(player);
		}
	}
	
	public void FireCrouchingHeld( GutsCharacterInfo player ) {
		if( OnCrouchingHeld != null ) {
			OnCrouchingHeld(player);
		}
	}

	public void FireStandUp( GutsCharacterInfo player ) {
		if( OnStandUp != null ) {
			OnStandUp(player);
		}
	}
	
	public void FireWalk( GutsCharacterInfo player ) {
		if( OnWalk != null ) {
			OnWalk(player);
		}
	}
	
	public void FireIdle( GutsCharacterInfo player ) {
		if( OnIdle != null ) {
			OnIdle(player);
		}
	}

	public void FireTrainingSwitchInfo( AIInfo aiinfo )
	{
		if( OnTrainingSwitchInfo != null ) {
			OnTrainingSwitchInfo( aiinfo );
		}
	}
	
	public void FireTutorialCheckpointGet()
	{
		if( OnTutorialCheckpointGet != null ) {
			OnTutorialCheckpointGet();
		}
	}
	
	public void FireSubTutorialSetup()
	{
		if( OnSubTutorialSetup != null ) {
			OnSubTutorialSetup();
		}
	}
	
	public void FireNoHealingFX()
	{
		if( OnNoHealingFX != null ) {
			OnNoHealingFX();
		}
	}

	/// <summary>
	/// Handlers receive the opponent as their first argument and the player second, the reverse of
	/// this method's parameter order.
	/// </summary>
	public void FireTimelineDismember( GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType ) {
		if( OnDismemberType != null ) {
			OnDismemberType(oponnent, player, member, dismemberType);
		}
	}

	/// <summary>
	/// Swaps player and opponent in the same way as FireTimelineDismember before raising the event.
	/// </summary>
	public void FireTimelineHazardDismember( GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType, HazardIDS hazardID ) {
		if( OnHazardDismemberType != null ) {
			OnHazardDismemberType(oponnent, player, member, dismemberType, hazardID);
		}
	}
	
	public void FireTimelineHealing( GutsCharacterInfo player, Members member ) {
		if( OnHealing != null ) {
			OnHealing(player, member);
		}
	}

	public void FireActivateAttachedEffect( GutsCharacterInfo player, string attachedEffectID ) {
		if( OnActivateAttachedEffect != null ) {
			OnActivateAttachedEffect(player, attachedEffectID);
		}
	}
	
	public void FireDeactivateAttachedEffect( GutsCharacterInfo player, string attachedEffectID ) {
		if( OnDeactivateAttachedEffect != null ) {
			OnDeactivateAttachedEffect(player, attachedEffectID);
		}
	}

	public void FireActivateIndicatorAnimator( HazardScript _hazardScript ) {
		if( OnActivateIndicatorAnimator != null ) {
			OnActivateIndicatorAnimator(_hazardScript);
		}
	}
	
	public void FireDeactivateIndicatorAnimator( HazardScript _hazardScript ) {
		if( OnDeactivateIndicatorAnimator != null ) {
			OnDeactivateIndicatorAnimator(_hazardScript);
		}
	}
	
	public void FireActivateHazardSoundLoop( HazardScript _hazardScript, float _delay ) {
		if( OnActivateSoundHazardLoop != null ) {
			OnActivateSoundHazardLoop( _hazardScript, _delay );
		}
	}
	
	public void FireDeactivateHazardSoundLoop( HazardScript _hazardScript, float _delay ) {
		if( OnDeactivateSoundHazardLoop != null ) {
			OnDeactivateSoundHazardLoop( _hazardScript, _delay );
		}
	}

	public void FireOnStoryModeCompleted( Characters _char, CutsceneType _type ) {
		if( OnStoryModeCompleted != null ) {
			OnStoryModeCompleted(_char, _type);
		}
	}
	
	public void FireOnStoryModeCheckOutro(  Characters _char ) {
		if( OnStoryModeCheckOutro != null ) {
			OnStoryModeCheckOutro(_char);
		}
	}

	public void FireOnStanceWinCheck( CombatStances _stances, int _playernum ) {
		if( OnStanceWinCheck != null ) {
			OnStanceWinCheck( _stances, _playernum );
		}
	}
	
	/// <summary>
	/// Analytics events signed in StartGame are unsigned before OnQuit handlers run.
	/// </summary>
	public void FireOnQuit() {
		Singleton<FlowControl>.instance.UnsignAnalyticsEvents();
		if( OnQuit != null ) {
			OnQuit();
		}
	}

	/// <summary>
	/// A pause request while timeScale is already 0 returns without raising OnGamePaused; resuming
	/// always restores gameSpeed and raises the event. Unity does not call FixedUpdate at timeScale
	/// 0, which is why Update ticks the local delayed actions then.
	/// </summary>
	public void PauseGame( bool pause ) {
		if( pause && Time.timeScale == 0 ) {
			return;
		}
		if( pause ) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = config.gameSpeed;
		}
		if( OnGamePaused != null ) {
			OnGamePaused(pause);
		}
	}
	
	/// <summary>
	/// True when some loaded assembly defines a type with that name.
	/// </summary>
	public static bool IsInstalled( string theClass ) {
		return SearchClass(theClass) != null;
	}
	
	public bool isPaused() {
		return Time.timeScale == 0;
	}

	public float GetTimer() {
		return timer;
	}
	
	/// <summary>
	/// Counts back from the newest snapshot: with currentNetworkFrame 100 and 60 entries, frame 98
	/// gives index 2 and returns entry 57. Frames in the future or older than the history give
	/// null, and the mapping assumes a snapshot was taken every frame.
	/// </summary>
	public GameStateCollector GetSerializedGameState( long frame ) {
		int index = (int)(currentNetworkFrame - frame);
		if( index >= 0 && index < gameStateHistory.Count ) {
			return gameStateHistory[gameStateHistory.Count - 1 - index];
		}
		return null;
	}

	/// <summary>
	/// Restores the configured round time, truncating the whole-second copy, and reports it through
	/// OnTimer.
	/// </summary>
	public void ResetTimer() {
		timer = config.roundOptions.timer;
		intTimer = (int)config.roundOptions.timer;
		if( OnTimer != null ) {
			OnTimer(timer);
		}
	}
	
	/// <summary>
	/// Asks each loaded assembly for the name in order and returns the first match, or null;
	/// Assembly.GetType needs the full namespace-qualified name.
	/// </summary>
	public static System.Type SearchClass(string theClass) {
		System.Type tempClass = null;
		int assemblyCount = AppDomain.CurrentDomain.GetAssemblies().Length;
		System.Reflection.Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
		for( int i = 0; i < assemblyCount; i++ ) {
			tempClass = assemblies[i].GetType(theClass);
			if( tempClass != null ) {
				break;
			}
		}
		return tempClass;
	}

	/// <summary>
	/// intTimer is the truncated value, so 90.7 gives 90 and the first count-down tick past 90
	/// raises OnTimer.
	/// </summary>
	public void SetTimer( float time ) {
		timer = time;
		intTimer = (int)time;
		if( OnTimer != null ) {
			OnTimer(timer);
		}
	}
	
	public int GetIntTimer() {
		return intTimer;
	}

	/// <summary>
	/// Clears the flag that both timer updates check before advancing.
	/// </summary>
	public void PlayTimer() {
		pauseTimer = false;
	}

	public void PauseTimer() {
		pauseTimer = true;
	}

	/// <summary>
	/// Restores game speed, stops the controllers, allows a new round cast, and destroys the "Game"
	/// root with both players; the AI input player is removed in the CPU modes.
	/// </summary>
	public void EndGame() {
		MatchmakingLogger.Log("END GAME");
		Debug.Log("END GAME");
		Time.timeScale = config.gameSpeed;
		gameRunning = false;
		newRoundCasted = false;
		if( gameEngine != null ) {
			Destroy(gameEngine);
			gameEngine = null;
		}
		
		if( Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA || Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode || Singleton<FlowControl>.instance.gameMode == GameModeType.TrainingRoomMirror || Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_Tutorial ) {
			FinalizeInputAI();
		}
	}

	/// <summary>
	/// Lets CastNewRound fire again for the next round.
	/// </summary>
	public void ResetRoundCast() {
		newRoundCasted = false;
	}

	/// <summary>
	/// Marks both intros as played, so the check always passes, and starts the fight at once rather
	/// than after CastNewRound's delay.
	/// </summary>
	public void CastNewRoundForced() {
		p1ControlsScript.introPlayed = true;
		p2ControlsScript.introPlayed = true;
		if( p1ControlsScript.introPlayed && p2ControlsScript.introPlayed ) {
			FireRoundBegins(config.currentRound);
			Debug.Log ("CastNewRoundForced");
			StartFight();
			newRoundCasted = true;
		}
	}

	/// <summary>
	/// Fires at most once until ResetRoundCast or EndGame clears newRoundCasted, and only after
	/// both intros have played; StartFight follows 1.2 s later, which is 72 steps at 60 fps.
	/// </summary>
	public void CastNewRound() {
		if( newRoundCasted ) {
			return;
		}
		if( p1ControlsScript.introPlayed && p2ControlsScript.introPlayed ) {
			FireRoundBegins(config.currentRound);
			DelaySynchronizedAction(StartFight, 1.2f);
			newRoundCasted = true;
		}
	}

	/// <summary>
	/// Unlocks inputs and movement, resumes the round timer and enables the hazard-indicator
	/// events.
	/// </summary>
	public void StartFight() {
		hasFightStarted = true;
		config.lockInputs = false;
		config.lockMovements = false;
		PlayTimer();
	}

	public void CastInput( InputReferences[] inputReferences, int player ) {
		if( OnInput != null ) {
			OnInput(inputReferences, player);
		}
	}

	/// <summary>
	/// When the history is full, the oldest collector goes back to the pool before a fresh one is
	/// taken for this frame.
	/// </summary>
	private void BeginSerialization( ) {
		if (gameStateHistory.Count == 60) {
			GameStateCollector.ReturnObject(gameStateHistory.Dequeue());
		}
		this.currentFrameCollector = GameStateCollector.GetObject();
	}
	
	/// <summary>
	/// Inputs are stored before this object is serialized into the collector, which is then added
	/// as the newest history entry.
	/// </summary>
	private void EndSerialization( ) {
		currentFrameCollector.StoreInputs( this );
		ClassSerializer.Serialize("ufe", this, currentFrameCollector);
		gameStateHistory.Enqueue(currentFrameCollector);
	}
	
	/// <summary>
	/// Hashes the frame number and serializes both controls scripts and both delayed-action lists
	/// into the snapshot.
	/// </summary>
	public void WriteClassSerializedData(ref SerializedDataUFE data, GameStateCollector collector)
	{
		data.currentNetworkFrame = collector.HashAndCollect( "currentNetworkFrame", this.currentNetworkFrame );
		data.p1ControlsScript =
			 ClassSerializer.Serialize("p1ControlsScript", this.p1ControlsScript, collector);
		data.p2ControlsScript =
			 ClassSerializer.Serialize("p2ControlsScript", this.p2ControlsScript, collector);
		ClassSerializer.SerializeArray("delayedLocalActions",
		                         ref data.delayedLocalActions, this.delayedLocalActions, collector);
		ClassSerializer.SerializeArray("delayedSynchronizedActions",
			                     ref data.delayedSynchronizedActions, this.delayedSynchronizedActions, collector);
	}
	
	/// <summary>
	/// With fakeNetwork the message is delivered locally by a coroutine after a short delay;
	/// otherwise it goes through the multiplayer API; true is returned either way.
	/// </summary>
	public bool SendNetworkMessage<T>(NetworkMessage<T> message)
	{
		if (config.networkOptions.fakeNetwork)
		{
			StartCoroutine(SendFakeNetworkMessage(message));
			return true;
		}
		else
		{
			multiplayerAPI.SendNetworkMessage(message);
			return true;
		}
	}
	
	/// <summary>
	/// WaitForSecondsRealtime ignores timeScale, so delivery still happens while paused; the
	/// message is serialized and handed to the remote controller as if it had been received.
	/// </summary>
	private IEnumerator SendFakeNetworkMessage<T>(NetworkMessage<T> message)
	{
		yield return new WaitForSecondsRealtime(.1f);
		RemotePlayerController remoteController = GetController(GetRemotePlayer()) as RemotePlayerController;
		remoteController.OnMessageReceived(message.Serialize(), default(UnityEngine.NetworkMessageInfo));
	}

	/// <summary>
	/// Registers this instance with FlowControl and subscribes to device reconnects; OnDestroy
	/// removes the subscription.
	/// </summary>
	private void Start() {
		Singleton<FlowControl>.instance.SetGameplayBegin(this);
		Singleton<FlowControl>.instance.gutsPlayerManager.OnDeviceReconnect += OnDeviceReconnect;
	}

	/// <summary>
	/// Order per frame: OnUpdate subscribers, then both controllers while the game runs, then local
	/// delayed actions, but only while time is stopped and both controllers are ready.
	/// </summary>
	protected void Update() {
		if( !startEngine) return;
		
		UFEController p1Ctrl = GetPlayer1Controller();
		UFEController p2Ctrl = GetPlayer2Controller();
		
		bool ready = p1Ctrl.isReady && p2Ctrl.isReady;
		
		if( OnUpdate != null ) {
			OnUpdate();
		}
		if( gameRunning ) {
			p1Ctrl.DoUpdate();
			p2Ctrl.DoUpdate();
		}
		
		// AFTER DO UPDATE
		
		if( Time.timeScale <= 0 && ready ) {
			// Iterating from the end lets RemoveAt run safely; actions scheduled during this pass
			// are appended and wait for a later tick.
			for( int i = delayedLocalActions.Count - 1; i >= 0 ; i-- ) {
				DelayedAction d = delayedLocalActions[i];
				d.steps--;
				if( d.steps <= 0 ) {
					d.action();
					delayedLocalActions.RemoveAt(i);
				}
			}
		}
	}
	
	/// <summary>
	/// fakeNetwork counts as connected; otherwise the API must report a connection and at least one
	/// peer.
	/// </summary>
	public bool isConnected {
		get {
			if (multiplayerAPI == null)
			{
				return false;
			}
			return config.networkOptions.fakeNetwork || ( multiplayerAPI.IsConnected() && multiplayerAPI.Connections > 0 );
		}
	}
	
	/// <summary>
	/// The shared random stream; SetSynchronizedRandomSeed replaces it, and FixedUpdate draws one
	/// value from it each connected frame for the frame log.
	/// </summary>
	public RandomStream Random {
		get {
			return random;
		}
	}
	
	private RandomStream random = new RandomStream();
	
	/// <summary>
	/// Game time summed from fixedDeltaTime in FixedUpdate and reset to 0 by StartGame.
	/// </summary>
	public float CurrentTime {
		get {
			return time;
		}
	}
	
	/// <summary>
	/// Logs the seed, replaces the stream with one built from it and sets synchronizedRandomSeed.
	/// </summary>
	public void SetSynchronizedRandomSeed(int randomSeed) {
		NetworkLogger.Instance.LogFormat(LogType.Log, "Set random seed: {0}", randomSeed);
		this.random = new RandomStream(randomSeed);
		this.synchronizedRandomSeed = true;
	}
	
	private float time;
	private Assets.Scripts.GameState.GameStateCollector currentFrameCollector;
	
	/// <summary>
	/// Does nothing before the engine starts or once matchmaking reports a desync, and returns
	/// before any work or frame advance while either controller is not ready.
	/// </summary>
	protected void FixedUpdate() {
		if( !startEngine || ( MatchmakingController.Instance != null && MatchmakingController.Instance.DidDesync) ) return;
		
		UFEController p1Ctrl = GetPlayer1Controller();
		UFEController p2Ctrl = GetPlayer2Controller();
		
		bool ready = p1Ctrl.isReady && p2Ctrl.isReady;
		
		if( !ready ) {
			return;
		}
		
		// BEGIN SERIALIZATION CODE
		
		bool connected = this.isConnected;		
		// Serialization starts before the gameplay step so the collector sees this frame; the log
		// labels it currentNetworkFrame + 1, the value the counter holds after the increment at
		// the end.
		if( connected ) {
			this.BeginSerialization();
			
			// FRAME LOG
			FrameLog.BeginFixedUpdate(this.currentNetworkFrame+1, this.currentFrameCollector);
			FrameLog.LogValue("random", this.random.Next());
		} else if( gameMode == GameMode.NetworkGame ) {
			MatchmakingLogger.Log("Not connected!");
		}
		
		// ACTUAL GAME LOGIC
		if( gameRunning ) {
			// first the game updates
			if( ( p1ControlsScript != null ) && ( p2ControlsScript != null ) ){
				// Horizontal midpoint with y and z at zero: players at x = -2 and x = 4 give x =
				// 1.
				interpolationBetweenPlayers.position = new Vector3((p1ControlsScript.transform.position.x + ((p2ControlsScript.transform.position.x - p1ControlsScript.transform.position.x) / 2)), 0, 0);	
			}
			// A round timer counts up or down, depending on the round options.
			if( config.roundOptions.timerCountsUp ) {
				UpdateTimerUp();
			} else {
				UpdateTimerDown();		 
			}			
			
			// Update players movement and physics;
			if ( p1ControlsScript != null ) {
				if ( p1ControlsScript.MoveSet != null && p1ControlsScript.MoveSet.MecanimControl != null ) {
					p1ControlsScript.MoveSet.MecanimControl.DoFixedUpdate();
				}
				// Destroyed or null projectiles are removed before the rest are stepped.
				if( p1ControlsScript.projectiles.Count > 0 ) {
					p1ControlsScript.projectiles.RemoveAll(item => item.IsDestroyed() || item == null );
					for( int i = 0; i < p1ControlsScript.projectiles.Count; i++ ) {
						if( p1ControlsScript.projectiles[i] != null ) {
							p1ControlsScript.projectiles[i].DoFixedUpdate();
						}
					}
				}
				// The player's own fixed update runs after its animation and projectiles, and
				// player 1 is stepped before player 2.
				p1ControlsScript.doAllFixedUpdate();
			}
			
			if ( p2ControlsScript != null ) {
				if ( p2ControlsScript.MoveSet != null && p2ControlsScript.MoveSet.MecanimControl != null ) {
					p2ControlsScript.MoveSet.MecanimControl.DoFixedUpdate();
				}
				if ( p2ControlsScript.projectiles.Count > 0 ) {
					p2ControlsScript.projectiles.RemoveAll(item=> item.IsDestroyed() || item == null);
					for ( int i = 0; i < p2ControlsScript.projectiles.Count; i++ ) {
						if ( p2ControlsScript.projectiles[i] != null ) {
							p2ControlsScript.projectiles[i].DoFixedUpdate();
						}
					}
				}
				p2ControlsScript.doAllFixedUpdate();
			}
		}

		// The local queue is ticked before the synchronized one, both after the gameplay step, so
		// a 0-step action scheduled during that step runs in this same FixedUpdate.
		for( int i = delayedLocalActions.Count - 1; i >= 0 ; i-- ) {
			DelayedAction d = delayedLocalActions[i];
			d.steps--;
			if( d.steps <= 0 ) {
				d.action();
				delayedLocalActions.RemoveAt(i);
			}
		}
		
		for( int i = delayedSynchronizedActions.Count - 1; i >= 0 ; i-- ) {
			DelayedAction d = delayedSynchronizedActions[i];
			d.steps--;
			if( d.steps <= 0 ) {
				d.action();
				delayedSynchronizedActions.RemoveAt(i);
			}
		}

		// Updates both controllers.
		if( gameRunning ) {
			// Controllers step after the delayed actions.
			p1Ctrl.DoFixedUpdate();
			p2Ctrl.DoFixedUpdate();
		}
		
		// END GAMEPLAY UPDATE
		
		if( OnFixedUpdate != null ) {
			// OnFixedUpdate subscribers run inside the serialization window, so their changes are
			// part of this frame's snapshot.
			OnFixedUpdate();
		}

		// Closes the snapshot and logs its hash as the frame's checksum.
		if( connected ) {
			this.EndSerialization();
			FrameLog.EndFixedUpdate(this.CurrentFrameHash);
		}
		
		// The clock and frame counter advance on every processed step, connected or not.
		this.time += Time.fixedDeltaTime;
		currentNetworkFrame++;
	}
	
	/// <summary>
	/// Negative values are clamped to 0; each step adds fixedDeltaTime scaled by timerSpeed / 100,
	/// so 0.02 s at speed 100 adds 0.02, and intTimer rises by at most one per step as timer passes
	/// it. In TrainingRoom the value does not move.
	/// </summary>
	private void UpdateTimerUp() {
		if( timer < 0 ) {
			timer = 0;
		}
		if( intTimer < 0 ) {
			intTimer = 0;
		}
		if( config.roundOptions.hasTimer && pauseTimer == false ) {
			if( gameMode != GameMode.TrainingRoom ) {
				timer += Time.fixedDeltaTime * (config.roundOptions.timerSpeed * 0.01f);
			}
			if( timer > intTimer ) {
				intTimer++;
				if( OnTimer != null ) {
					OnTimer(timer);
				}
			}
		}
	}
	
	/// <summary>
	/// Subtracts fixedDeltaTime times timerSpeed / 100 while the timer runs, so 0.02 s at speed 200
	/// removes 0.04, and reports each whole-second crossing. Negative values are clamped to 0.
	/// </summary>
	private void UpdateTimerDown() {
		if ( config.roundOptions.hasTimer && timer > 0 && pauseTimer == false ) {
			if( gameMode != GameMode.TrainingRoom ) {
				timer -= Time.fixedDeltaTime * (config.roundOptions.timerSpeed * 0.01f);
			}
			if( timer < intTimer ) {
				intTimer--;
				if ( OnTimer != null ) {			
					OnTimer(timer);
				}
			}
		}
		if( timer < 0 ) {
			timer = 0;
		}
		if( intTimer < 0 ) {
			intTimer = 0;
		}
		// Runs once at zero, because it sets lockMovements. Players are compared by remaining life
		// ratio: 60/100 against 50/100 ends player 2's round after 3 s, a tie starts a new round,
		// and otherwise player 1's round ends.
		if ( timer == 0 && p1ControlsScript != null && !config.lockMovements ) {
			float ratio1 = p1ControlsScript.myInfo.currentLifePoints / p1ControlsScript.myInfo.lifePoints;
			float ratio2 = p2ControlsScript.myInfo.currentLifePoints / p2ControlsScript.myInfo.lifePoints;
			PauseTimer();
			config.lockMovements = true;
			config.lockInputs = true;	
			FireTimeOver();

			if( ratio1 > ratio2 ) {
				DelaySynchronizedAction(p2ControlsScript.EndRound, 3f);
			} else if ( ratio1 == ratio2 ) {
				DelaySynchronizedAction(p1ControlsScript.NewRound, 3f);
			} else {
				DelaySynchronizedAction(p1ControlsScript.EndRound, 3f);
			}
		}
	}

	/// <summary>
	/// Stops frame logging and removes the reconnect subscription when FlowControl still exists.
	/// </summary>
	private void OnDestroy() {
		FrameLog.LogEnabled = false;
		FrameLog.Stop();
		if ( Singleton<FlowControl>.instance != null ) {
			Singleton<FlowControl>.instance.gutsPlayerManager.OnDeviceReconnect -= OnDeviceReconnect;
		}
	}

	protected void OnApplicationQuit() {
		closing = true;
	}

	/// <summary>
	/// Uses the configured preloading time as the lifetime of the warm-up copies.
	/// </summary>
	public void PreloadBattle() {
		PreloadBattle( config.preloadingTime );
	}
	
	/// <summary>
	/// Each enabled preload option scans its object graph; shaders can be warmed as well, and the
	/// visited set is cleared so a later call scans again.
	/// </summary>
	public void PreloadBattle(float warmTimer) {
		if( config.preloadHitEffects ) {
			SearchAndCastGameObject(config.hitOptions, warmTimer);
		}
		if( config.preloadStage ) {
			SearchAndCastGameObject(currentStage, warmTimer);
		}
		if( config.preloadCharacter1 ) {
			SearchAndCastGameObject(config.player1Character, warmTimer);
		}
		if( config.preloadCharacter2 ) {
			SearchAndCastGameObject(config.player2Character, warmTimer);
		}

		if( config.warmAllShaders ) {
			Shader.WarmupAllShaders();
		}

		memoryDump.Clear();
	}
	
	/// <summary>
	/// Walks the public fields of target by reflection, visiting each value once through
	/// memoryDump. A GameObject field is instantiated at (-999, -999) and destroyed after warmTimer
	/// seconds; an array whose element type is not an enum is searched element by element; other
	/// fields are recorded but not descended into.
	/// </summary>
	public void SearchAndCastGameObject( object target, float warmTimer ) {
		if ( target != null ) {
			Type tempType = target.GetType();
			FieldInfo[] fInfos = tempType.GetFields();
			for ( int i = 0; i < fInfos.Length; i++ ) {
				object tempObject = fInfos[i].GetValue(target);
				// Equals(null) also catches destroyed Unity objects, because UnityEngine.Object
				// overrides equality to report them as null.
				if( tempObject == null || tempObject.Equals(null) ) {
					continue;
				}
				if( memoryDump.Contains(tempObject) ) {
					continue;
				}
				memoryDump.Add( tempObject );
				if( fInfos[i].FieldType.Equals(typeof(GameObject)) ){
					GameObject tempGameObj;
					tempGameObj = Instantiate((GameObject)tempObject);
					tempGameObj.transform.position = new Vector2(-999,-999);
					Destroy(tempGameObj, warmTimer);
				} else if( fInfos[i].FieldType.IsArray && !(fInfos[i].FieldType.GetElementType().IsEnum)) {
					object[] newArray = (object[])tempObject;
					int j = 0;
					while ( j < newArray.Length )  {
						SearchAndCastGameObject(newArray[j], warmTimer);
						j++;
					}
				}
			}
		}
	}
	
	#endregion
}
