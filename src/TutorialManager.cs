/*
 * Runs a scripted fighting-game tutorial as a segment state machine driven from FixedUpdate:
 * opening, sub-tutorial intro, gameplay, sub-tutorial outro, loading between sub-tutorials, and a
 * closing segment. Awake reads the current tutorial and sub-tutorial numbers from FlowControl and
 * loads per-sub-tutorial settings from the G2U_Tutorial sheet. Initialize starts the flow once UFE
 * reports the game or controllers are ready. Timed segments advance through CountdownTimeSegment,
 * while the gameplay segment advances only when a per-sub-tutorial behaviour calls
 * SubTutorialCleared or SubTutorialFailed. Those behaviours subscribe to UFE events on their first
 * tick and turn callbacks into flags and counters that later ticks read; PrepareNextSubTutorial
 * unsubscribes them and resets that state before each new sub-tutorial.
 */
using UnityEngine;
using InControl;
using Google2u;

public class TutorialManager : MonoBehaviour
{
    /// <summary>
    /// Found with FindObjectOfType in Awake; every event subscription, pause toggle and fighter
    /// lookup in this class goes through it.
    /// </summary>
    private UFE ufe;
    /// <summary>
    /// Set by the first Initialize call; FixedUpdate does nothing until then, and a later
    /// OnGameBegin or OnControllersAssigned event does not restart the flow.
    /// </summary>
    private bool initialized;
    /// <summary>
    /// The segment FixedUpdate dispatches on. SetSegment assigns it after running the entry method,
    /// so Initiate methods still see the segment being left.
    /// </summary>
    private TutorialSegment currentSegment;
    private GutsPlayerManager gutsPlayerManager;

    [SerializeField]
    [Header("References")]
    private CameraControl cameraControl;
    [SerializeField]
    private BattleNGUI battleNGUI;
    [SerializeField]
    private AIInfo aiInfoIdle;
    [SerializeField]
    private Animator tutorialAnimator;
    [SerializeField]
    private Animator tutorialAdvancedAnimator;
    [SerializeField]
    private Animator pauseAnimator;

    /// <summary>
    /// Inspector durations in seconds. These same fields are the live countdowns:
    /// CountdownTimeSegment decrements them, and SetupTimes copies the inspector values into the
    /// Max fields so each Initiate method can refill them.
    /// </summary>
    [Header("Time Durations Config")]
    public float tutorialStartTime;
    public float subTutorialStartTime;
    public float loadingTime;
    public float subTutorialEndTime;
    public float tutorialEndTime;
    private float subTutorialAdditionalTime;

    /// <summary>
    /// Snapshot of the inspector durations taken once by SetupTimes; Initiate methods refill the
    /// countdowns from these, sometimes with per-sub-tutorial adjustments such as
    /// subTutorialStartTimeMax + 3 for tutorial 7, sub-tutorial 3.
    /// </summary>
    private float tutorialStartTimeMax;
    private float subTutorialStartTimeMax;
    private float loadingTimeMax;
    private float subTutorialEndTimeMax;
    private float tutorialEndTimeMax;
    /// <summary>
    /// Seconds of unscaled time player 1's moves stay disabled after the pause menu is cancelled;
    /// Update counts unpauseTime down from this and refills it.
    /// </summary>
    private float unpauseTimeMax = 0.1f;
    /// <summary>
    /// Unscaled seconds the tutorial 7, sub-tutorial 6 freeze waits before a limb choice is
    /// enabled, and then after a choice before the freeze is released.
    /// </summary>
    private float allowMemberChoiceMax = 2;
    private float releaseFreezeMax = 2;

    /// <summary>
    /// Read by InitiateSubTutorialEnd to decide whether FlowControl's sub-tutorial number advances
    /// or the same sub-tutorial is loaded again.
    /// </summary>
    private bool subTutorialCleared;
    /// <summary>
    /// Incremented by CheckpointCleared from UFE's OnTutorialCheckpointGet; reset to zero only when
    /// a Checkpoint sub-tutorial is prepared.
    /// </summary>
    private int checkpointsCleared;
    private int actionsCleared;

    /// <summary>
    /// Set by OnHazardConfirm: the first when player 1 reports a hazard hit, the second for any
    /// other player. Both are cleared in PrepareNextSubTutorial.
    /// </summary>
    private bool hazardHitConfirm;
    private bool hazardOpHitConfirm;

    [Header("Tutorial Objects Configuration (in order)")]
    public GameObject[] tutorialObjects;

    [Header("Subtutorial groups Configuration (in order)")]
    public TutorialGroup[] tutorialGroups;

    [Header("Subtutorial Opponent Moves")]
    public SubTutorialMove[] subTutorialMoves;

    [System.Serializable]
    public class TutorialGroup
    {
        public GameObject[] subTutorialGroups;
    }

    [System.Serializable]
    public class SubTutorialMove
    {
        public string subTutorial;
        public MoveInfo[] opMoves;
        public MoveInfo[] playerMoves;
    }

    [Header("Possible G2U dependent variables")]
    public int numberOfTutorials = 7;

    /// <summary>
    /// Segments in flow order. NextSegment goes TutorialStart, SubTutorialStart, Gameplay,
    /// SubTutorialEnd, then either Loading, which returns to SubTutorialStart, or TutorialEnd.
    /// </summary>
    private enum TutorialSegment
    {
        TutorialStart,
        SubTutorialStart,
        Gameplay,
        Loading,
        SubTutorialEnd,
        TutorialEnd,
    }

    /// <summary>
    /// Parsed by name from the sheet's SubTutorial_Type column, so the sheet strings must match
    /// these member names exactly or Enum.Parse throws.
    /// </summary>
    public enum SubTutorialType
    {
        None,
        Checkpoint,
        Action,
        Opponent
    }

    /// <summary>
    /// Choices for SubscribeAction. Both dash values subscribe the same OnMove handler; which
    /// direction counts depends on the moves loaded into currentPlayerMoves for the sub-tutorial.
    /// </summary>
    private enum SubscribableActions
    {
        CrouchHeld,
        Crouch,
        JumpStraight,
        DashForward,
        DashBackward,
        StandUp
    }
    
    /// <summary>
    /// Count from the sheet's Tutorial_N row; NextSegment ends the tutorial once the sub-tutorial
    /// number goes past it.
    /// </summary>
    private int numberOfSubTutorials;

    /// <summary>
    /// One entry per sub-tutorial, where index z holds sub-tutorial z + 1, hence the
    /// [currentSubTutorialSection - 1] lookups throughout.
    /// </summary>
    private SubTutorialObject[] subTutorialObjects;

    /// <summary>
    /// Both are 1-based local copies of FlowControl's values, refreshed by
    /// UpdateFlowControlVariables; FlowControl's subTutorialSection is the value that gets
    /// incremented.
    /// </summary>
    private int currentTutorialSection;
    private int currentSubTutorialSection;

    /// <summary>
    /// Seconds accumulated with Time.deltaTime through RunActionTimer; used for the total
    /// crouch-held time and for the delay between a hit and standing up.
    /// </summary>
    private float actionTimer;
    private bool actionsSubscribed;

    /// <summary>
    /// actionConfirm is the raw input-callback flag; actionPossiblyCleared marks an attempt that
    /// qualified and is turned into an actionsCleared increment by the behaviour on a later check.
    /// </summary>
    private bool actionConfirm;
    private bool actionPossiblyCleared;

    private MoveInfo[] currentPlayerMoves;
    private bool playerMoveConfirm;

    /// <summary>
    /// Opponent attack interval from the sheet's TimeBetweenOp_Action; timeBetweenAttacks counts
    /// down from it and is refilled after each attack.
    /// </summary>
    private float timeBetweenAttacksMax;
    /// <summary>
    /// True from the moment the opponent launches an attack until a crouch is read, so ActionCrouch
    /// ignores crouches made with no attack pending.
    /// </summary>
    private bool canExecuteNextAction;

    private MoveInfo currentOpMove;
    /// <summary>
    /// Per-attack copy of currentOpMove handed to the opponent; its currentFrame is what
    /// CheckFinalFrame reads.
    /// </summary>
    private MoveInfo tempNewOpMove;

    private bool opponentHitConfirm;
    private float timeBetweenAttacks;

    private bool playerHitConfirm;

    /// <summary>
    /// Tutorial 8, sub-tutorial 3 state, index 0 left trigger, 1 right bumper, 2 left bumper.
    /// actionsConfirmed marks a pressed input waiting for a hit, gutsHitConfirmed one whose hit
    /// landed, and waitForConfirmation allows only one pending press at a time.
    /// </summary>
    private bool waitForConfirmation;
    private bool[] actionsConfirmed = new bool[3];
    private bool[] gutsHitConfirmed = new bool[3];

    /// <summary>
    /// Pause menu and limb-choice freeze state. The freeze fields step in order: memberChoiceFrozen
    /// while waiting, allowMemberChoice while a face button is awaited, readyToReleaseFreeze while
    /// waiting to resume, with memberChosen holding the pick.
    /// </summary>
    private bool isPaused;
    private bool actionABlocked;
    private bool actionBBlocked;
    private bool readyToExit;
    private InControlManager inControlManager;
    private bool readyToUnpause;
    private float unpauseTime;
    private bool canPause;
    private float allowMemberChoiceTimer;
    private float releaseFreezeTimer;
    private bool memberChoiceFrozen;
    private bool allowMemberChoice;
    private bool readyToReleaseFreeze;
    private Members memberChosen;

    /// <summary>
    /// Index 0 is player 1 and index 1 the opponent; filled in Initialize, so methods that use it
    /// must not run before then.
    /// </summary>
    private ControlsScript[] controlsScripts = new ControlsScript[2];
    
    /// <summary>
    /// Settings copied from one sheet row per sub-tutorial. Checkpoint, held-time, count,
    /// opponent-timing and reaction fields apply only to the behaviours that read them; positions
    /// are world coordinates applied in PrepareNextSubTutorial.
    /// </summary>
    private class SubTutorialObject
    {
        public SubTutorialType subTutorialType;
        public int numberCheckpoints;
        public float timeHeldAction;
        public int countAction;
        public float timeBetweenOpAction;
        public float maxDistanceOpAction;
        public float reactionRateAction;
        public float timeEarlyAction;
        public float timeLateAction;
        public float p1XPosition;
        public float p1YPosition;
        public float p2XPosition;
        public float p2YPosition;
    }

    //Animator Hashes
    private int a_TutorialStart = Animator.StringToHash("TutorialStart");
    /// <summary>
    /// Trigger hashes computed once with Animator.StringToHash so SetTrigger calls do not hash
    /// names each time; the member-choice triggers use the animator's limb names.
    /// </summary>
    private int a_SubTutorialStart = Animator.StringToHash("SubTutorialStart");
    private int a_LoadingStart = Animator.StringToHash("LoadingStart");
    private int a_SubTutorialEnd = Animator.StringToHash("SubTutorialEnd");
    private int a_TutorialEnd = Animator.StringToHash("TutorialEnd");
    private int a_NextSection = Animator.StringToHash("NextSection");
    private int a_LeftTrigger = Animator.StringToHash("LeftTrigger");
    private int a_LeftBumper = Animator.StringToHash("LeftBumper");
    private int a_RightBumper = Animator.StringToHash("RightBumper");
    private int a_Fade = Animator.StringToHash("Fade");
    private int a_FromMenu = Animator.StringToHash("FromMenu");
    private int a_Pause = Animator.StringToHash("Pause");
    private int a_Unpause = Animator.StringToHash("Unpause");
    private int a_MemberChoiceA = Animator.StringToHash("leftleg");
    private int a_MemberChoiceB = Animator.StringToHash("rightleg");
    private int a_MemberChoiceX = Animator.StringToHash("leftarm");
    private int a_MemberChoiceY = Animator.StringToHash("rightarm");
    private int a_ReleaseFreeze = Animator.StringToHash("ReleaseFreeze");

    //Events
    public delegate void ActionHandler();
    /// <summary>
    /// Raised through the Fire methods below, each of which checks for null first so an event with
    /// no subscribers is skipped.
    /// </summary>
    public event ActionHandler OnAnimationIn, OnCompleteAction, OnCompleteTutorial, OnStartTutorial, OnTutorialEnded, OnPause, OnPauseCancel, OnPauseExit;

    #region Fire Functions

    public void FireOnPause()
    {
        if (OnPause != null)
        {
            OnPause();
        }
    }

    public void FireOnPauseCancel()
    {
        if (OnPauseCancel != null)
        {
            OnPauseCancel();
        }
    }

    public void FireOnPauseExit()
    {
        if (OnPauseExit != null)
        {
            OnPauseExit();
        }
    }

    public void FireOnStartTutorial()
    {
        if (OnStartTutorial != null)
        {
            OnStartTutorial();
        }
    }

    public void FireOnCompleteTutorial()
    {
        if (OnCompleteTutorial != null)
        {
            OnCompleteTutorial();
        }
    }

    public void FireOnTutorialEnded()
    {
        if(OnTutorialEnded != null)
        {
            OnTutorialEnded();
        }
    }

    public void FireOnAnimationIn()
    {
        if (OnAnimationIn != null)
        {
            OnAnimationIn();
        }
    }

    public void FireOnCompleteAction()
    {
        if (OnCompleteAction != null)
        {
            OnCompleteAction();
        }
    }

    #endregion

    /// <summary>
    /// Wires UFE events, reads the tutorial numbers and loads sheet data before the first frame.
    /// Setup must run before SetupTutorialCharacters, because the character lookup uses
    /// currentTutorialSection, which is set inside Setup.
    /// </summary>
    void Awake()
    {
        ufe = FindObjectOfType<UFE>();
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
        inControlManager = Singleton<FlowControl>.instance.inControlManager;
        // If players are already registered the flow starts when the game begins, otherwise when
        // controllers are assigned. The initialized guard in Initialize keeps a second event from
        // restarting it.
        if (gutsPlayerManager.players.Count > 0)
        {
            ufe.OnGameBegin += Initialize;
        }
        else
        {
            ufe.OnControllersAssigned += Initialize;
        }
        ufe.OnTutorialCheckpointGet += CheckpointCleared;
        // Kept for the whole lifetime, separately from Initialize, so the current sub-tutorial's
        // input lock is re-applied every time controllers are assigned.
        ufe.OnControllersAssigned += OnControllersAssigned;
        Singleton<FlowControl>.instance.selectedAltColor[0] = -1;
        Singleton<FlowControl>.instance.selectedAltColor[1] = -1;
        // Only tutorials 7 and 8 have an instruction animator; TriggerAnimation does nothing for
        // other tutorial numbers.
        if (Singleton<FlowControl>.instance.tutorialSection == 7)
        {
            tutorialAdvancedAnimator.gameObject.SetActive(true);
        }
        else if (Singleton<FlowControl>.instance.tutorialSection == 8)
        {
            tutorialAnimator.gameObject.SetActive(true);
        }
        Setup();
        SetupTutorialCharacters();
        unpauseTime = unpauseTimeMax;
        allowMemberChoiceTimer = allowMemberChoiceMax;
        releaseFreezeTimer = releaseFreezeMax;
    }

    /// <summary>
    /// UFE is tested with Unity's overloaded bool conversion, which is false once that object is
    /// destroyed, before the handlers added in Awake are removed.
    /// </summary>
    void OnDestroy()
    {
        Singleton<FlowControl>.instance.UnsignAnalyticsEvents();
        if (ufe)
        {
            ufe.OnGameBegin -= Initialize;
            ufe.OnTutorialCheckpointGet -= CheckpointCleared;
            ufe.OnControllersAssigned -= OnControllersAssigned;
        }
    }

    /// <summary>
    /// Drives the segment machine once per physics step, so Time.deltaTime in the countdowns is the
    /// fixed step length. Nothing runs before Initialize.
    /// </summary>
    void FixedUpdate ()
    {
        if (initialized)
        {
            // Start opens the pause menu only while no pause, unpause delay or exit prompt is
            // active and the segment allows pausing; canPause is set in InitiateSubTutorialStart
            // and cleared during loading and the limb-choice freeze.
            if (!isPaused && !readyToUnpause && !readyToExit && canPause)
            {
                if (gutsPlayerManager.players[0].Actions.Start.WasPressed)
                {
                    Pause(true);
                }
            }

            // After the closing segment has ended, a confirm press starts the fade-out exit.
            if (readyToExit && gutsPlayerManager.players[0].ConfirmWasPressed())
            {
                ExitTutorial();
            }

            // Every segment except Gameplay is timed; Gameplay ends only when a sub-tutorial
            // behaviour reports success or failure.
            switch (currentSegment)
            {
                case TutorialSegment.TutorialStart:
                    CheckNavigationActions();
                    CountdownTimeSegment(ref tutorialStartTime);
                    break;

                case TutorialSegment.SubTutorialStart:
                    CheckNavigationActions();
                    CountdownTimeSegment(ref subTutorialStartTime);
                    break;

                case TutorialSegment.Gameplay:
                    GameplayUpdate();
                    break;

                case TutorialSegment.Loading:
                    LoadingUpdate();
                    CountdownTimeSegment(ref loadingTime);
                    break;

                case TutorialSegment.SubTutorialEnd:
                    CheckNavigationActions();
                    CountdownTimeSegment(ref subTutorialEndTime);
                    break;

                case TutorialSegment.TutorialEnd:
                    CheckNavigationActions();
                    CountdownTimeSegment(ref tutorialEndTime);
                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Pause input is read in Update because Unity does not call FixedUpdate while the time scale
    /// is zero.
    /// </summary>
    void Update()
    {
        if (isPaused && !readyToUnpause)
        {
            // Confirm leaves for the main menu. Pause(false) runs first so UFE's pause is flipped
            // back and the saved action-button state restored, then every tutorial input lock is
            // lifted.
            if (gutsPlayerManager.players[0].ConfirmWasPressed())
            {
                 Pause(false);
                RestrictAllInputs(false);
                Singleton<FlowControl>.instance.GoToMainMenu();
                FireOnPauseExit();
            }
            // Cancel resumes play but keeps player 1's moves disabled through the short unpause
            // delay counted below.
            if (gutsPlayerManager.players[0].CancelWasPressed())
            {
                Pause(false);
                readyToUnpause = true;
                controlsScripts[0].movesDisabled = true;
                FireOnPauseCancel();
            }
        }
        if (readyToUnpause)
        {
            // Uses unscaled time so the delay runs whatever the time scale is. With the 0.1 s
            // maximum at 60 frames per second, about six frames pass before moves are re-enabled
            // and the timer refilled.
            if (unpauseTime > 0)
            {
                unpauseTime -= Time.unscaledDeltaTime;
            }
            else
            {
                readyToUnpause = false;
                unpauseTime = unpauseTimeMax;
                controlsScripts[0].movesDisabled = false;
            }
        }
        // Tutorial 7, sub-tutorial 6 makes its limb choice while the game is frozen; when the time
        // scale is zero FixedUpdate stops, so that sub-tutorial's gameplay tick is driven from
        // here instead, and its timers use unscaled time.
        if (currentTutorialSection == 7 && currentSubTutorialSection == 6 && Time.timeScale == 0)
        {
            GameplayUpdate();
        }
    }

    /// <summary>
    /// Runs when a sub-tutorial intro starts. For tutorial 7, sub-tutorials 3 and 5, player 1 takes
    /// 240 damage and loses the left arm, or the left leg if the left arm is already gone.
    /// </summary>
    void SubTutorialStartActions()
    {
        //DISMEMBER PLAYER
        if ((currentTutorialSection == 7 && currentSubTutorialSection == 3) || (currentTutorialSection == 7 && currentSubTutorialSection == 5))
        {
            print("Dismembering!!");
            ufe.GetPlayer1ControlsScript().DamageMe(240, true);
            if (controlsScripts[0].HasLimb(Members.ArmLeft))
            {
                ufe.FireDismember(1, Members.ArmLeft, true);
            }
            else
            {
                ufe.FireDismember(1, Members.LegLeft, true);
            }
        }
    }

    /// <summary>
    /// ufe.PauseGame receives the inverse of UFE's current state rather than value, so each call
    /// flips UFE's pause; it matches value only while isPaused and UFE start in step.
    /// </summary>
    void Pause(bool value)
    {
        if (value)
        {
            // Saves whether ActionA and ActionB were disabled, then enables both while the menu is
            // open; unpausing restores exactly the saved state instead of simply enabling them.
            actionABlocked = !(gutsPlayerManager.players[0].Actions.ActionA.Enabled);
            actionBBlocked = !(gutsPlayerManager.players[0].Actions.ActionB.Enabled);
            gutsPlayerManager.players[0].Actions.ActionA.Enabled = true;
            gutsPlayerManager.players[0].Actions.ActionB.Enabled = true;

            if (pauseAnimator != null)
            {
                pauseAnimator.SetTrigger(a_Pause);
            }
            FireOnPause();
        }
        else
        {
            gutsPlayerManager.players[0].Actions.ActionA.Enabled = !actionABlocked;
            gutsPlayerManager.players[0].Actions.ActionB.Enabled = !actionBBlocked;
            if (pauseAnimator != null)
            {
                pauseAnimator.SetTrigger(a_Unpause);
            }
        }
        inControlManager.useFixedUpdate = !value;
        isPaused = value;
        ufe.PauseGame(!ufe.isPaused());
    }

    /// <summary>
    /// UpdateFlowControlVariables must run first, because the sheet lookups and the tutorial object
    /// index both use the tutorial number it reads.
    /// </summary>
    void Setup()
    {
        UpdateFlowControlVariables();
        SetupG2UValues();
        SetupTutorialObjects();
        SetupTimes();
    }

    void UpdateFlowControlVariables()
    {
        currentTutorialSection = Singleton<FlowControl>.instance.tutorialSection;
        currentSubTutorialSection = Singleton<FlowControl>.instance.subTutorialSection;
    }

    /// <summary>
    /// Builds subTutorialObjects from the sheet. Rows are keyed by tutorial and 1-based
    /// sub-tutorial: for tutorial 1 the count comes from Tutorial_1, then z = 0 reads
    /// SubTutorial_1_1, z = 1 reads SubTutorial_1_2, and so on; each field repeats GetRow with the
    /// same key.
    /// </summary>
    void SetupG2UValues()
    {
        numberOfSubTutorials = Google2u.G2U_Tutorial.Instance.GetRow("Tutorial_" + currentTutorialSection)._Number_SubTutorials;

        subTutorialObjects = new SubTutorialObject[numberOfSubTutorials];

        for (int z = 0; z < numberOfSubTutorials; z++)
        {
            subTutorialObjects[z] = new SubTutorialObject();

            subTutorialObjects[z].subTutorialType = (SubTutorialType)System.Enum.Parse(typeof(SubTutorialType), (Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._SubTutorial_Type));
            subTutorialObjects[z].numberCheckpoints = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._Number_Checkpoints;
            subTutorialObjects[z].timeHeldAction = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._TimeHeld_Action;
            subTutorialObjects[z].countAction = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._Count_Action;
            subTutorialObjects[z].timeBetweenOpAction = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._TimeBetweenOp_Action;
            subTutorialObjects[z].maxDistanceOpAction = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._MaxDistanceOp_Action;
            subTutorialObjects[z].reactionRateAction = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._ReactionRate_Action;
            subTutorialObjects[z].timeEarlyAction = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._TimeEarly_Action;
            subTutorialObjects[z].timeLateAction = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._TimeLate_Action;
            subTutorialObjects[z].p1XPosition = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._P1_XPosition;
            subTutorialObjects[z].p1YPosition = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._P1_YPosition;
            subTutorialObjects[z].p2XPosition = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._P2_XPosition;
            subTutorialObjects[z].p2YPosition = Google2u.G2U_Tutorial.Instance.GetRow("SubTutorial_" + currentTutorialSection + "_" + (z + 1))._P2_YPosition;
        }
    }

    /// <summary>
    /// Sets both fighters in FlowControl from the Tutorial_N row's character names; a name that is
    /// not a Characters member makes Enum.Parse throw.
    /// </summary>
    void SetupTutorialCharacters()
    {
        //FROM G2U Characters
        Singleton<FlowControl>.instance.selectedCharP1 = (Characters)System.Enum.Parse(typeof(Characters), (Google2u.G2U_Tutorial.Instance.GetRow("Tutorial_" + currentTutorialSection)._Tutorial_CharP1));
        Singleton<FlowControl>.instance.selectedCharP2 = (Characters)System.Enum.Parse(typeof(Characters), (Google2u.G2U_Tutorial.Instance.GetRow("Tutorial_" + currentTutorialSection)._Tutorial_CharP2));
    }

    /// <summary>
    /// Picks the entry segment: the opening sequence when starting from sub-tutorial 1, otherwise
    /// straight into that sub-tutorial's intro. Only the TutorialStart path runs
    /// PrepareNextSubTutorial before the first intro.
    /// </summary>
    void SetupFlowState()
    {
        if (currentSubTutorialSection == 1)
        {
            SetSegment(TutorialSegment.TutorialStart);
        }
        else
        {
            SetSegment(TutorialSegment.SubTutorialStart);
        }
    }

    /// <summary>
    /// Tutorial numbers are 1-based, so tutorial 1 activates tutorialObjects[0].
    /// </summary>
    void SetupTutorialObjects()
    {
        tutorialObjects[currentTutorialSection - 1].SetActive(true);
    }

    /// <summary>
    /// The controls scripts are cached before SetupFlowState because the entry methods of the first
    /// segment move and configure both fighters through them.
    /// </summary>
    void Initialize(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        if (!initialized)
        {
            controlsScripts[0] = ufe.GetPlayer1ControlsScript();
            controlsScripts[1] = ufe.GetPlayer2ControlsScript();
            ufe.FireSubTutorialSetup();
            SetupFlowState();
            initialized = true;
            FireOnStartTutorial();
            if (currentTutorialSection == 7)
            {
                controlsScripts[0].FillUPoint();
            }
        }
    }

    /// <summary>
    /// Called once from Setup, before any countdown has run, so the Max fields hold the inspector
    /// values.
    /// </summary>
    void SetupTimes()
    {
        tutorialStartTimeMax = tutorialStartTime;
        subTutorialStartTimeMax = subTutorialStartTime;
        loadingTimeMax = loadingTime;
        subTutorialEndTimeMax = subTutorialEndTime;
        tutorialEndTimeMax = tutorialEndTime;
    }

    /// <summary>
    /// Takes only the first opponent move of the matching entry; if several entries match the last
    /// wins, and if none matches currentOpMove keeps its earlier value.
    /// </summary>
    void SetupCurrentOpMove()
    {
        for (int a = 0; a < subTutorialMoves.Length; a++)
        {
            if (subTutorialMoves[a].subTutorial == (currentTutorialSection + "_" + currentSubTutorialSection))
            {
                currentOpMove = subTutorialMoves[a].opMoves[0];
            }
        }
    }

    /// <summary>
    /// Copies the matching entry's player moves into a new array that OnMove compares by moveName;
    /// with no match the previous array is kept.
    /// </summary>
    void SetupCurrentPlayerMove()
    {
        for (int a = 0; a < subTutorialMoves.Length; a++)
        {
            if (subTutorialMoves[a].subTutorial == (currentTutorialSection + "_" + currentSubTutorialSection))
            {
                currentPlayerMoves = new MoveInfo[subTutorialMoves[a].playerMoves.Length];
                for (int z = 0; z < subTutorialMoves[a].playerMoves.Length; z++)
                {
                    print("Setup Player Moves - Added " + subTutorialMoves[a].playerMoves[z].moveName);
                    currentPlayerMoves[z] = subTutorialMoves[a].playerMoves[z];
                }
            }
        }
    }

    /// <summary>
    /// Called each fixed step during Gameplay, and from Update for tutorial 7, sub-tutorial 6.
    /// Action sub-tutorials with a nonzero held time use the timed variant, the rest the count
    /// variant.
    /// </summary>
    void GameplayUpdate()
    {
        switch (subTutorialObjects[currentSubTutorialSection - 1].subTutorialType)
        {
            case SubTutorialType.None:
                

                break;
            case SubTutorialType.Checkpoint:
                CheckpointSubTutorial();

                break;
            case SubTutorialType.Action:
                if (subTutorialObjects[currentSubTutorialSection - 1].timeHeldAction != 0)
                {
                    TimedActionSubTutorial();
                }
                else
                {
                    ActionSubTutorial();
                }                

                break;
            case SubTutorialType.Opponent:
                OpponentSubTutorial();

                break;

            default:
                break;
        }
    }

    void LoadingUpdate()
    {
    }

    /// <summary>
    /// Counts a segment's time down and advances once it has gone below zero, then parks it at
    /// exactly 0 so NextSegment fires once. Example with 0.05 s and a 0.02 s step: 0.03, 0.01,
    /// -0.01, then the next call advances and stores 0. A duration of exactly 0 never advances.
    /// </summary>
    void CountdownTimeSegment(ref float _time)
    {
        if (_time > 0)
        {
            _time = _time - (Time.deltaTime);
        }
        else if (_time != 0)
        {
            NextSegment();
            _time = 0;
            return;
        }
    }

    /// <summary>
    /// Same countdown without changing segment: returns true on the single call after the time goes
    /// below zero, and false while it is exactly 0. Callers refill the time when it returns true.
    /// </summary>
    bool CountdownTimeGeneric(ref float _time)
    {
        if (_time > 0)
        {
            _time = _time - (Time.deltaTime);
            return false;
        }
        else if (_time != 0)
        {
            _time = 0;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Entered at sub-tutorial 1: the opening timer is refilled and the first sub-tutorial prepared
    /// while the opening plays.
    /// </summary>
    void InitiateTutorialStart()
    {
        tutorialStartTime = tutorialStartTimeMax;
        PrepareNextSubTutorial();
    }

    /// <summary>
    /// Pausing becomes possible from this intro onward. Intro length is adjusted per sub-tutorial,
    /// for example one second shorter for tutorial 8, sub-tutorials 2 and 4. Inputs are locked for
    /// the intro after PrepareNextSubTutorial freed them, and the cleared flag is reset so the
    /// outcome counts as failed unless SubTutorialCleared runs.
    /// </summary>
    void InitiateSubTutorialStart()
    {
        canPause = true;
        // Tutorial 7, sub-tutorial 6 skips the animator step here; FreezeInvoke advances its
        // instruction animator instead.
        if (currentTutorialSection == 7 && currentSubTutorialSection == 6)
        {
        }
        else
        {
            TriggerAnimation(a_NextSection);
        }
        if (currentTutorialSection == 8 && (currentSubTutorialSection == 4 || currentSubTutorialSection == 2))
        {
            subTutorialStartTime = subTutorialStartTimeMax - 1;
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 3)
        {
            subTutorialStartTime = subTutorialStartTimeMax + 3;
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 2)
        {
            subTutorialStartTime = subTutorialStartTimeMax;
        }
        else
        {
            subTutorialStartTime = subTutorialStartTimeMax;
        }
        SubTutorialStartActions();
        RestrictAllInputs(true);
        subTutorialCleared = false;
    }

    /// <summary>
    /// Advances the instruction animator and forces a new round in UFE to start the playable part.
    /// </summary>
    void InitiateGameplay()
    {
        print("Start Game!!");
        TriggerAnimation(a_NextSection);
        ufe.CastNewRoundForced();
    }

    /// <summary>
    /// Runs after InitiateSubTutorialEnd updated the sub-tutorial number, so the checks below name
    /// the sub-tutorial about to start, or the same one again after a failure. Pausing stays off
    /// until the next intro.
    /// </summary>
    void InitiateLoading()
    {
        canPause = false;
        // Before tutorial 8, sub-tutorial 5 the opponent gets all four limbs healed with their
        // visual effects and HealMe(240) calls between them, isDead cleared, and loading lasts 1.5
        // s longer.
        if (currentTutorialSection == 8 && currentSubTutorialSection == 5)
        {
            controlsScripts[1].HealMe((240));
            ufe.FireVisualHealStart(controlsScripts[1].myInfo, Members.ArmLeft, true, 10);
            ufe.FireHeal(controlsScripts[1].playerNum, Members.ArmLeft, true);
            controlsScripts[1].HealMe((240));
            ufe.FireVisualHealStart(controlsScripts[1].myInfo, Members.ArmRight, true, 10);
            ufe.FireHeal(controlsScripts[1].playerNum, Members.ArmRight, true);
            controlsScripts[1].HealMe((240));
            ufe.FireVisualHealStart(controlsScripts[1].myInfo, Members.LegLeft, true, 10);
            ufe.FireHeal(controlsScripts[1].playerNum, Members.LegLeft, true);
            controlsScripts[1].HealMe((240));
            ufe.FireVisualHealStart(controlsScripts[1].myInfo, Members.LegRight, true, 10);
            ufe.FireHeal(controlsScripts[1].playerNum, Members.LegRight, true);
            controlsScripts[1].HealMe((240));
            controlsScripts[1].isDead = false;
            loadingTime = loadingTimeMax + 1.5f;
        }
        else if ((currentTutorialSection == 7 && currentSubTutorialSection == 6))
        {
            for (int a = 0; a < 2; a++)
            {
                if (!controlsScripts[a].HasLimb(Members.ArmLeft))
                {
                    controlsScripts[a].HealMe((240));
                    ufe.FireVisualHealStart(controlsScripts[a].myInfo, Members.ArmLeft, true, 10);
                    ufe.FireHeal(controlsScripts[a].playerNum, Members.ArmLeft, true);
                }
                if (!controlsScripts[a].HasLimb(Members.ArmRight))
                {
                    controlsScripts[a].HealMe((240));
                    ufe.FireVisualHealStart(controlsScripts[a].myInfo, Members.ArmRight, true, 10);
                    ufe.FireHeal(controlsScripts[a].playerNum, Members.ArmRight, true);
                }
                if (!controlsScripts[a].HasLimb(Members.LegLeft))
                {
                    controlsScripts[a].HealMe((240));
                    ufe.FireVisualHealStart(controlsScripts[a].myInfo, Members.LegLeft, true, 10);
                    ufe.FireHeal(controlsScripts[a].playerNum, Members.LegLeft, true);
                    controlsScripts[a].HealMe((240));
                }
                if (!controlsScripts[a].HasLimb(Members.LegRight))
                {
                    ufe.FireVisualHealStart(controlsScripts[a].myInfo, Members.LegRight, true, 10);
                    ufe.FireHeal(controlsScripts[a].playerNum, Members.LegRight, true);
                    controlsScripts[a].HealMe((240));
                }
            }
            for (int z = 0; z < ufe.activateLimbs.Count; z++)
            {
                ufe.activateLimbs[z].DestroyMember(true);
            }
            loadingTime = loadingTimeMax;
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 4)
        {
            loadingTime = loadingTimeMax + 1.5f;
        }
        else
        {
            loadingTime = loadingTimeMax;
        }

        // Prepared last, after any healing, so the sub-tutorial starts from the restored bodies.
        PrepareNextSubTutorial();
    }

    /// <summary>
    /// Some sub-tutorials delay the animator step with Invoke, which finds the method by name, so
    /// TriggerAnimationInvoke must keep its name; tutorial 7, sub-tutorial 4 triggers nothing here.
    /// </summary>
    void InitiateSubTutorialEnd()
    {
        if (currentTutorialSection == 8 && currentSubTutorialSection == 3)
        {
            Invoke("TriggerAnimationInvoke", 1f);
        }
        else if ((currentTutorialSection == 7 && currentSubTutorialSection == 4))
        {
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 3)
        {
            Invoke("TriggerAnimationInvoke", 2f);
        }
        else
        {
            TriggerAnimation(a_NextSection);
        }
        // The outro lasts three extra seconds after tutorial 7, sub-tutorial 6 and one extra
        // second after sub-tutorial 5.
        if (currentTutorialSection == 7 && currentSubTutorialSection == 6)
        {
            subTutorialEndTime = subTutorialEndTimeMax + 3f;
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 5)
        {
            subTutorialEndTime = subTutorialEndTimeMax + 1f;
        }
        else
        {
            subTutorialEndTime = subTutorialEndTimeMax;
        }
        // Inputs and movement are locked and player 1's state set to Stand for the outro.
        ufe.LockInputsAndMovement(true);
        controlsScripts[0].currentState = PossibleStates.Stand;

        // Success advances FlowControl's sub-tutorial number and refreshes the local copy, so
        // clearing sub-tutorial 4 makes it 5; failure keeps the number, so Loading prepares the
        // same sub-tutorial again.
        if (subTutorialCleared)
        {
            Singleton<FlowControl>.instance.subTutorialSection++;
            print(Singleton<FlowControl>.instance.subTutorialSection);
            UpdateFlowControlVariables();
        }
        else
        {
            print(Singleton<FlowControl>.instance.subTutorialSection);
            UpdateFlowControlVariables();
        }

        FireOnCompleteAction();
    }

    void InitiateTutorialEnd()
    {
        TriggerAnimation(a_NextSection);
        RestrictAllInputs(false);
        tutorialEndTime = tutorialEndTimeMax;
    }

    void EndTutorialStart()
    {
    }

    void EndSubTutorialStart()
    {
    }

    void EndGameplay()
    {
    }

    void EndLoading()
    {
    }

    void EndSubTutorialEnd()
    {
    }

    void EndTutorialEnd()
    {
    }

    /// <summary>
    /// Chooses the next segment from the current one. After an outro, passing the sheet's count
    /// ends the tutorial: with 5 sub-tutorials, clearing the fifth makes the number 6 and 6 &gt; 5
    /// selects TutorialEnd, while a failed fifth stays 5 and loads again.
    /// </summary>
    void NextSegment()
    {
        print("Current Segment - " + currentSegment + " Going to next segment!");

        switch (currentSegment)
        {
            case TutorialSegment.TutorialStart:
                SetSegment(TutorialSegment.SubTutorialStart);
                break;
            case TutorialSegment.SubTutorialStart:
                SetSegment(TutorialSegment.Gameplay);
                break;
            case TutorialSegment.Gameplay:
                SetSegment(TutorialSegment.SubTutorialEnd);
                break;
            case TutorialSegment.Loading:
                SetSegment(TutorialSegment.SubTutorialStart);
                break;
            case TutorialSegment.SubTutorialEnd:
                print("Sub Tutorial End... Current - " + currentSubTutorialSection);
                if (currentSubTutorialSection > numberOfSubTutorials)
                {
                    SetSegment(TutorialSegment.TutorialEnd);
                }
                else
                {
                    SetSegment(TutorialSegment.Loading);
                }

                break;
            // Reached when the closing countdown expires; CountdownTimeSegment then parks the time
            // at 0, so this runs once and leaves FixedUpdate waiting for a confirm press.
            case TutorialSegment.TutorialEnd:
                FireOnTutorialEnded();
                readyToExit = true;

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs the closing hook of the segment being left, then the entry method of the new one, and
    /// only then records the new segment. The closing hooks are empty.
    /// </summary>
    void SetSegment(TutorialSegment _segment)
    {
        print("SEGMENT SET - " + _segment.ToString());

        switch (_segment)
        {
            case TutorialSegment.TutorialStart:
                InitiateTutorialStart();
                break;
            case TutorialSegment.SubTutorialStart:
                // Arriving at sub-tutorial 1 means the opening sequence just ended; any later
                // number means Loading did.
                if (currentSubTutorialSection == 1)
                {
                    EndTutorialStart();
                }
                else
                {
                    EndLoading();
                }

                InitiateSubTutorialStart();

                break;
            case TutorialSegment.Gameplay:
                EndSubTutorialStart();

                InitiateGameplay();

                break;
            case TutorialSegment.Loading:
                EndSubTutorialEnd();

                InitiateLoading();

                break;
            case TutorialSegment.SubTutorialEnd:
                EndGameplay();

                InitiateSubTutorialEnd();

                break;
            case TutorialSegment.TutorialEnd:
                EndSubTutorialEnd();

                InitiateTutorialEnd();

                break;
            default:
                break;
        }
        currentSegment = _segment;
    }

    /// <summary>
    /// Both results call NextSegment from Gameplay, entering the outro, where subTutorialCleared
    /// decides whether the sub-tutorial number advances.
    /// </summary>
    void SubTutorialCleared()
    {
        print("Sub Tutorial SUCCESS!");
        subTutorialCleared = true;
        NextSegment();
    }

    void SubTutorialFailed()
    {
        print("Sub Tutorial FAILED!");
        subTutorialCleared = false;
        NextSegment();
    }

    #region Sub Tutorial Types

    void CheckNavigationActions()
    {
    }

    /// <summary>
    /// In tutorial 1, sub-tutorials 8 and 9 need dashes, 5, 6, 10 and 11 need the checkpoints
    /// without a hazard hit, and any other needs only the configured checkpoint count. The count
    /// check is an equality, so it triggers on the tick the counter reaches the sheet value.
    /// </summary>
    void CheckpointSubTutorial()
    {
        if (currentTutorialSection == 1 && currentSubTutorialSection == 8)
        {
            MovementDashBehavior(SubscribableActions.DashForward);
        }
        else if (currentTutorialSection == 1 && currentSubTutorialSection == 9)
        {
            MovementDashBehavior(SubscribableActions.DashBackward);
        }
        else if (currentTutorialSection == 1 && currentSubTutorialSection == 5 ||
                 currentTutorialSection == 1 && currentSubTutorialSection == 6 ||
                 currentTutorialSection == 1 && currentSubTutorialSection == 10 ||
                 currentTutorialSection == 1 && currentSubTutorialSection == 11)
        {
            HazardCheckpointBehavior();
        }
        else if (checkpointsCleared == subTutorialObjects[currentSubTutorialSection - 1].numberCheckpoints)
        {
            SubTutorialCleared();
        }
    }

    /// <summary>
    /// Only tutorial 1, sub-tutorial 3 has a timed action; it passes once the total crouch-held
    /// time exceeds TimeHeld_Action. actionTimer is reset only when a sub-tutorial is prepared, so
    /// separate holds add up.
    /// </summary>
    void TimedActionSubTutorial()
    {
        if (currentTutorialSection == 1 && currentSubTutorialSection == 3)
        {
            Movement103Behavior();
            CheckActionTimer();
        }
        else
        {
            return;
        }
    }

    void RunActionTimer()
    {
        actionTimer += Time.deltaTime;
    }

    void CheckActionTimer()
    {
        if (actionTimer > subTutorialObjects[currentSubTutorialSection - 1].timeHeldAction)
        {
            SubTutorialCleared();
        }
    }

    /// <summary>
    /// Uses &gt;= so the clear still happens if the count passes the target in one step; for
    /// tutorial 1, sub-tutorial 7 each straight jump adds one in ActionJumpStraight.
    /// </summary>
    void CheckActionCount()
    {
        if (actionsCleared >= subTutorialObjects[currentSubTutorialSection - 1].countAction)
        {
            SubTutorialCleared();
        }
    }

    void ActionSubTutorial()
    {
        if (currentTutorialSection == 1 && currentSubTutorialSection == 7)
        {
            Movement107Behavior();
            CheckActionCount();
        }
    }

    void PlayerMoveConfirm()
    {
        playerMoveConfirm = true;
    }

    void OpponentSubTutorial()
    {
        if (currentTutorialSection == 1 && currentSubTutorialSection == 4)
        {
            Movement104Behavior();
        }
        else if (currentTutorialSection == 1 && currentSubTutorialSection == 12)
        {
            Movement112Behavior();
        }
        else if (currentTutorialSection == 8 && currentSubTutorialSection == 1)
        {
            SubTutorial_8_1_Behavior();
        }
        else if (currentTutorialSection == 8 && currentSubTutorialSection == 2)
        {
            SubTutorial_8_2_Behavior();
        }
        else if (currentTutorialSection == 8 && currentSubTutorialSection == 3)
        {
            SubTutorial_8_3_Behavior();
        }
        else if (currentTutorialSection == 8 && currentSubTutorialSection == 4)
        {
            SubTutorial_8_4_Behavior();
        }
        else if (currentTutorialSection == 8 && currentSubTutorialSection == 5)
        {
            SubTutorial_8_5_Behavior();
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 1)
        {
            Tutorial7OnMoveBehavior();
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 2)
        {
            Tutorial7OnMoveBehavior();
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 3)
        {
            Tutorial7OnMoveBehavior();
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 4)
        {
            Tutorial7OnMoveBehavior();
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 5)
        {
            Tutorial7OnMoveBehavior();
        }
        else if (currentTutorialSection == 7 && currentSubTutorialSection == 6)
        {
            SubTutorial_7_6_Behavior();
        }
    }

    /// <summary>
    /// True only on the move's last frame, counting from zero: with 5 start-up, 3 active and 10
    /// recovery frames that is frame 17.
    /// </summary>
    bool CheckFinalFrame(MoveInfo _move)
    {
        if (_move.currentFrame == (_move.startUpFrames + _move.activeFrames + _move.recoveryFrames -1))
        {
            print("-- Final Frame Reached --");
            return true;
        }
        else
        {
            return false;
        }
    }

    void OpponentHitConfirm()
    {
        opponentHitConfirm = true;
    }

    void PlayerHitConfirm()
    {
        playerHitConfirm = true;
    }

    /// <summary>
    /// Restarts the opponent on a fresh copy of currentOpMove. Object.Instantiate appends "(Clone)"
    /// to the name, so the name is copied back; the copy is kept in tempNewOpMove so its frame
    /// count can be watched.
    /// </summary>
    void OpponentExecuteMove()
    {
        controlsScripts[1].KillCurrentMove();
        tempNewOpMove = Instantiate(currentOpMove);
        tempNewOpMove.name = currentOpMove.name;
        controlsScripts[1].SetMove(tempNewOpMove);
    }

    void DeactivateOpponentHitboxes()
    {
        controlsScripts[1].GetHitBoxesScript().DeactivateAllHitBoxes();
    }

    /// <summary>
    /// Grades stand-up timing by attempt, where actionTimer is the time from being hit to standing:
    /// the first must beat TimeEarly_Action, the second fall between TimeEarly and TimeLate, the
    /// third exceed TimeLate. With 0.5 and 1.5, 0.3 s, 1.0 s and 2.0 s pass in turn. Comparisons
    /// are strict, so a time exactly on a bound fails.
    /// </summary>
    void CheckStandUpTime()
    {
        print("ACTION TIMER - " + actionTimer);
        if (actionTimer < subTutorialObjects[currentSubTutorialSection - 1].timeEarlyAction && actionsCleared == 0)
        {
            actionPossiblyCleared = true;
        }
        else if (actionTimer > subTutorialObjects[currentSubTutorialSection - 1].timeEarlyAction && actionTimer < subTutorialObjects[currentSubTutorialSection - 1].timeLateAction && actionsCleared == 1)
        {
            actionPossiblyCleared = true;
        }
        else if (actionTimer > subTutorialObjects[currentSubTutorialSection - 1].timeLateAction && actionsCleared == 2)
        {
            actionPossiblyCleared = true;
        }
    }
    

    #endregion

    #region Actions

    /// <summary>
    /// A hazard hit on player 1 fails at once and is checked before the checkpoint count, so it
    /// outweighs a completion reached on the same tick.
    /// </summary>
    void HazardCheckpointBehavior()
    {
        if (!actionsSubscribed)
        {
            SubscribeHazardHit();

            actionsSubscribed = true;
        }

        if (hazardHitConfirm)
        {
            print("HAZARD HIT CONFIRM!");
            hazardHitConfirm = false;
            SubTutorialFailed();
            return;
        }
        
        if (checkpointsCleared == subTutorialObjects[currentSubTutorialSection - 1].numberCheckpoints)
        {
            SubTutorialCleared();
        }
    }

    void Movement103Behavior()
    {
        if (!actionsSubscribed)
        {
            SubscribeAction(SubscribableActions.CrouchHeld);

            actionsSubscribed = true;
        }
    }

    /// <summary>
    /// Crouch-dodge sub-tutorial with blocking off. The opponent attacks each time the interval
    /// elapses; a crouch counts only while more than reactionRate of the interval remains and
    /// within maxDistanceOpAction. With a 2 s interval and rate 0.5, the crouch must come within
    /// about the first second of the attack.
    /// </summary>
    void Movement104Behavior()
    {
        if (!actionsSubscribed)
        {
            SubscribeAction(SubscribableActions.Crouch);
            SubscribeOnHit();
            ufe.deactivateBlock = true;
            actionsSubscribed = true;
        }

        if (CountdownTimeGeneric(ref timeBetweenAttacks))
        {
            OpponentExecuteMove();
            canExecuteNextAction = true;
            timeBetweenAttacks = timeBetweenAttacksMax;
        }

        if (actionConfirm)
        {
            if (timeBetweenAttacks > (timeBetweenAttacksMax * subTutorialObjects[currentSubTutorialSection - 1].reactionRateAction) && Vector3.Distance(controlsScripts[0].transform.position, controlsScripts[1].transform.position) <= subTutorialObjects[currentSubTutorialSection - 1].maxDistanceOpAction)
            {
                actionPossiblyCleared = true;
            }
            canExecuteNextAction = false;
            actionConfirm = false;
        }

        if (actionsCleared == subTutorialObjects[currentSubTutorialSection - 1].countAction)
        {
            SubTutorialCleared();
        }

        // A hit report for playerNum 2 during the attack cancels the pending dodge.
        if (opponentHitConfirm)
        {
            actionPossiblyCleared = false;
            opponentHitConfirm = false;
        }

        // The dodge is counted at the attack's last frame, so an attempt cancelled by a hit before
        // then never counts; the completion check above sees the new count on the next tick.
        if (tempNewOpMove != null && CheckFinalFrame(tempNewOpMove))
        {
            if (actionPossiblyCleared)
            {
                actionsCleared++;
                print("Crouch Dodge SUCCESS! " + actionsCleared);
                actionPossiblyCleared = false;
            }
        }
    }

    void Movement107Behavior()
    {
        if (!actionsSubscribed)
        {
            SubscribeAction(SubscribableActions.JumpStraight);

            actionsSubscribed = true;
        }
    }

    /// <summary>
    /// Shared by both dash sub-tutorials. Each matching move reported by OnMove adds one; when the
    /// checkpoint count is reached the sub-tutorial passes with at least Count_Action dashes and
    /// fails otherwise.
    /// </summary>
    void MovementDashBehavior(SubscribableActions dashType)
    {
        if (!actionsSubscribed)
        {
            SubscribeAction(dashType);

            actionsSubscribed = true;
        }

        if (playerMoveConfirm)
        {
            actionPossiblyCleared = true;
            playerMoveConfirm = false;
        }

        if (actionPossiblyCleared)
        {
            actionsCleared++;
            print(dashType.ToString() + " SUCCESS! " + actionsCleared);
            actionPossiblyCleared = false;
        }
        
        if (checkpointsCleared == subTutorialObjects[currentSubTutorialSection - 1].numberCheckpoints)
        {
            if (actionsCleared >= subTutorialObjects[currentSubTutorialSection - 1].countAction)
            {
                SubTutorialCleared();
            }
            else
            {
                SubTutorialFailed();
            }
        }
    }

    /// <summary>
    /// Stand-up sub-tutorial. The timer runs only after a playerNum 2 hit report; a stand-up then
    /// grades the delay with CheckStandUpTime and resets timer and hit flag for the next attack.
    /// Completion needs exactly Count_Action successes.
    /// </summary>
    void Movement112Behavior()
    {
        if (!actionsSubscribed)
        {
            SubscribeAction(SubscribableActions.StandUp);
            SubscribeOnHit();

            actionsSubscribed = true;
        }

        if (CountdownTimeGeneric(ref timeBetweenAttacks))
        {
            OpponentExecuteMove();
            canExecuteNextAction = true;
            timeBetweenAttacks = timeBetweenAttacksMax;
        }

        if (opponentHitConfirm)
        {
            RunActionTimer();
            if (actionConfirm)
            {
                CheckStandUpTime();
                actionConfirm = false;
                actionTimer = 0;
                opponentHitConfirm = false;
            }
        }

        if (actionPossiblyCleared)
        {
            actionsCleared++;
            print("STAND UP SUCCESS - " + actionsCleared);
            actionPossiblyCleared = false;
        }

        if (actionsCleared == subTutorialObjects[currentSubTutorialSection - 1].countAction)
        {
            SubTutorialCleared();
        }
    }

    /// <summary>
    /// Setup runs once on the first gameplay tick: plinking off, every input locked except the
    /// right trigger, and 999 gauge added to player 1. Any hit report not tagged playerNum 2 clears
    /// it.
    /// </summary>
    void SubTutorial_8_1_Behavior()
    {
        if (!actionsSubscribed)
        {
            ufe.deactivatePlinking = true;
            RestrictAllInputs(true);
            controlsScripts[0].AddGauge(999);
            SubscribeOnHit();
            gutsPlayerManager.players[0].inputRef[InputControlType.RightTrigger].Enabled = true;
            actionsSubscribed = true;
        }

        if (playerHitConfirm)
        {
            playerHitConfirm = false;
            SubTutorialCleared();
        }
    }

    /// <summary>
    /// Frees every input and passes as soon as player 1's gauge reports full.
    /// </summary>
    void SubTutorial_8_2_Behavior()
    {
        if (!actionsSubscribed)
        {
            RestrictAllInputs(false);
            actionsSubscribed = true;
        }

        if (controlsScripts[0].myInfo.hasMaxGauge)
        {
            SubTutorialCleared();
        }
    }

    /// <summary>
    /// Left trigger, right bumper and left bumper must each land once, with the gauge kept full. A
    /// press is accepted only when nothing is pending and that input is unused; a hit confirms each
    /// pressed but unconfirmed input, plays its animation and disables it, while OnGutsMiss
    /// releases the pending press for another try.
    /// </summary>
    void SubTutorial_8_3_Behavior()
    {

        if (!actionsSubscribed)
        {
            RestrictAllInputs(true);
            SubscribeOnHit();
            SubscribeOnGutsMiss();
            gutsPlayerManager.players[0].inputRef[InputControlType.LeftTrigger].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.RightBumper].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.LeftBumper].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadUp].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadDown].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadLeft].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadRight].Enabled = true;
            actionsSubscribed = true;
        }
        
        if (!controlsScripts[0].myInfo.hasMaxGauge)
        {
            controlsScripts[0].AddGauge(999);
        }

        if (gutsPlayerManager.players[0].inputRef[InputControlType.LeftTrigger].WasPressed && !waitForConfirmation && !actionsConfirmed[0])
        {
            print("LEFT TRIGGER PRESSED");
            actionsCleared++;
            waitForConfirmation = true;
            actionsConfirmed[0] = true;
        }
        if (gutsPlayerManager.players[0].inputRef[InputControlType.RightBumper].WasPressed && !waitForConfirmation && !actionsConfirmed[1])
        {
            print("RIGHT BUMPER PRESSED");
            actionsCleared++;
            waitForConfirmation = true;
            actionsConfirmed[1] = true;
        }
        if (gutsPlayerManager.players[0].inputRef[InputControlType.LeftBumper].WasPressed && !waitForConfirmation && !actionsConfirmed[2])
        {
            print("LEFT BUMPER PRESSED");
            actionsCleared++;
            waitForConfirmation = true;
            actionsConfirmed[2] = true;
        }

        if (playerHitConfirm)
        {
            print("HIT CONFIRM!");
            playerHitConfirm = false;
            waitForConfirmation = false;

            if (actionsConfirmed[0] && !gutsHitConfirmed[0])
            {
                TriggerAnimation(a_LeftTrigger);
                gutsPlayerManager.players[0].inputRef[InputControlType.LeftTrigger].Enabled = false;
                gutsHitConfirmed[0] = true;
            }
            if (actionsConfirmed[1] && !gutsHitConfirmed[1])
            {
                TriggerAnimation(a_RightBumper);
                gutsPlayerManager.players[0].inputRef[InputControlType.RightBumper].Enabled = false;
                gutsHitConfirmed[1] = true;
            }
            if (actionsConfirmed[2] && !gutsHitConfirmed[2])
            {
                TriggerAnimation(a_LeftBumper);
                gutsPlayerManager.players[0].inputRef[InputControlType.LeftBumper].Enabled = false;
                gutsHitConfirmed[2] = true;
            }
            print(gutsHitConfirmed[0] + "   " + gutsHitConfirmed[1] + "   " + gutsHitConfirmed[2]);
            if (gutsHitConfirmed[0] && gutsHitConfirmed[1] && gutsHitConfirmed[2])
            {
                print("SUB TUTORIAL FINISHED");
                SubTutorialCleared();
            }
        }
    }

    /// <summary>
    /// Same setup as sub-tutorial 3 plus the right trigger, with the gauge kept full; any hit
    /// report not tagged playerNum 2 passes it.
    /// </summary>
    void SubTutorial_8_4_Behavior()
    {

        if (!actionsSubscribed)
        {
            RestrictAllInputs(true);
            SubscribeOnHit();
            gutsPlayerManager.players[0].inputRef[InputControlType.RightTrigger].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.LeftTrigger].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.RightBumper].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.LeftBumper].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadUp].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadDown].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadLeft].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadRight].Enabled = true;

            actionsSubscribed = true;
        }

        if (!controlsScripts[0].myInfo.hasMaxGauge)
        {
            controlsScripts[0].AddGauge(999);
        }

        if (playerHitConfirm)
        {
            playerHitConfirm = false;
            SubTutorialCleared();
        }
    }

    /// <summary>
    /// Face buttons and D-pad only, with active detached limbs destroyed once at setup. OnHit adds
    /// 100 gauge per hit in this sub-tutorial.
    /// </summary>
    void SubTutorial_8_5_Behavior()
    {
        if (!actionsSubscribed)
        {
            RestrictAllInputs(true);
            gutsPlayerManager.players[0].inputRef[InputControlType.ActionA].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.ActionB].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.ActionX].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.ActionY].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadUp].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadDown].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadLeft].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.DPadRight].Enabled = true;
            SubscribeHazardHit();
            SubscribeOnHit();

            for (int a = 0; a < ufe.activateLimbs.Count; a++)
            {
                ufe.activateLimbs[a].DestroyMember(true);
            }

            actionsSubscribed = true;
        }

        // After a hazard hit on the opponent, inputs are freed and the animator advanced;
        // RestrictAllInputs(false) re-enables the right trigger, so this step runs once unless
        // that input is disabled again. The sub-tutorial passes once the opponent is dead.
        if (hazardOpHitConfirm)
        {
            if (!gutsPlayerManager.players[0].inputRef[InputControlType.RightTrigger].Enabled)
            {
                //TRIGGER NEXTSEGMENT
                TriggerAnimation(a_NextSection);
                RestrictAllInputs(false);
            }
            if (controlsScripts[1].isDead)
            {
                SubTutorialCleared();
            }
        }
    }

    /// <summary>
    /// Shared by tutorial 7, sub-tutorials 1 to 5: only plinking is allowed, the four face buttons
    /// are enabled, and OnMove confirms the U point action that sub-tutorial asks for.
    /// </summary>
    void Tutorial7OnMoveBehavior()
    {
        if (!actionsSubscribed)
        {
            ufe.onlyAllowPlinking = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.ActionA].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.ActionB].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.ActionX].Enabled = true;
            gutsPlayerManager.players[0].inputRef[InputControlType.ActionY].Enabled = true;
            SubscribeOnMove();

            actionsSubscribed = true;
        }

        if (playerMoveConfirm)
        {
            playerMoveConfirm = false;
            SubTutorialCleared();
        }
    }

    /// <summary>
    /// Limb-choice sub-tutorial. A guts freeze schedules FreezeInvoke; after allowMemberChoiceMax
    /// unscaled seconds the face buttons open, a press picks a limb, and releaseFreezeMax seconds
    /// later ReleaseFreeze resumes play with that limb marked. A later player hit report clears it.
    /// Both timers count down from the values set in Awake.
    /// </summary>
    void SubTutorial_7_6_Behavior()
    {

        if (!actionsSubscribed)
        {
            ufe.onlyAllowPlinking = false;
            RestrictAllInputs(true);
            gutsPlayerManager.players[0].inputRef[InputControlType.RightTrigger].Enabled = true;
            SubscribeOnGutsFreeze();
            SubscribeOnHit();
            actionsSubscribed = true;
        }

        if (memberChoiceFrozen)
        {
            if (allowMemberChoiceTimer > 0)
            {
                allowMemberChoiceTimer -= Time.unscaledDeltaTime;
            }
            else
            {
                memberChoiceFrozen = false;
                allowMemberChoice = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.ActionA].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.ActionB].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.ActionX].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.ActionY].Enabled = true;
                print("MEMBER CHOICE ALLOWED");
            }
        }

        // Checked in A, B, X, Y order so one pick is taken per tick: A left leg, B right leg, X
        // left arm, Y right arm.
        if (allowMemberChoice)
        {
            if (gutsPlayerManager.players[0].inputRef[InputControlType.ActionA].WasPressed)
            {
                TriggerAnimation(a_MemberChoiceA);
                allowMemberChoice = false;
                readyToReleaseFreeze = true;
                memberChosen = Members.LegLeft;
                print("Member chosen A");
            }
            else if (gutsPlayerManager.players[0].inputRef[InputControlType.ActionB].WasPressed)
            {
                TriggerAnimation(a_MemberChoiceB);
                allowMemberChoice = false;
                readyToReleaseFreeze = true;
                memberChosen = Members.LegRight;
                print("Member chosen B");
            }
            else if (gutsPlayerManager.players[0].inputRef[InputControlType.ActionX].WasPressed)
            {
                TriggerAnimation(a_MemberChoiceX);
                allowMemberChoice = false;
                readyToReleaseFreeze = true;
                memberChosen = Members.ArmLeft;
                print("Member chosen X");
            }
            else if (gutsPlayerManager.players[0].inputRef[InputControlType.ActionY].WasPressed)
            {
                TriggerAnimation(a_MemberChoiceY);
                allowMemberChoice = false;
                readyToReleaseFreeze = true;
                memberChosen = Members.ArmRight;
                print("Member chosen Y");
            }
        }

        if (readyToReleaseFreeze)
        {
            if (releaseFreezeTimer > 0)
            {
                releaseFreezeTimer -= Time.unscaledDeltaTime;
            }
            else
            {
                readyToReleaseFreeze = false;
                ReleaseFreeze();
                print("Release Freeze.");
            }
        }



        if (playerHitConfirm)
        {
            playerHitConfirm = false;
            SubTutorialCleared();
        }
    }

    /// <summary>
    /// Runs for every checkpoint UFE reports, in any segment; only Checkpoint sub-tutorial
    /// preparation resets the count.
    /// </summary>
    void CheckpointCleared()
    {
        checkpointsCleared++;
        print("Checkpoints Cleared: " + checkpointsCleared);
    }

    /// <summary>
    /// Adds one frame's delta to actionTimer for each OnCrouchingHeld report about player 1.
    /// </summary>
    void ActionCrouchHeld(GutsCharacterInfo _info)
    {
        if (_info.playerNum == 1)
        {
            RunActionTimer();
        }
    }

    /// <summary>
    /// Flags a crouch only while an opponent attack is pending; Movement104Behavior grades and
    /// clears it.
    /// </summary>
    void ActionCrouch(GutsCharacterInfo _info)
    {
        if (_info.playerNum == 1 && canExecuteNextAction)
        {
            actionConfirm = true;
        }
    }

    void ActionJumpStraight(GutsCharacterInfo _info)
    {
        if (_info.playerNum == 1)
        {
            print("Jump Straight Confirm!");
            actionsCleared++;
        }
    }

    /// <summary>
    /// Reports tagged playerNum 2 set opponentHitConfirm and all others playerHitConfirm; the
    /// behaviours read and clear these flags.
    /// </summary>
    void OnHit(HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player)
    {
        if (currentTutorialSection == 8 && currentSubTutorialSection == 5)
        {
            print("Adding gauge");
            controlsScripts[0].AddGauge(100);
        }
        if (player.playerNum == 2)
        {
            print("Opp Hit Confirm!");
            OpponentHitConfirm();
        }
        else
        {
            print("Player Hit Confirm!");
            PlayerHitConfirm();
        }
    }

    /// <summary>
    /// Waits 0.3 s before freezing; Invoke finds FreezeInvoke by name.
    /// </summary>
    void OnGutsFreezeStart(float freezeTimer)
    {
        print("FREEZE START");
        Invoke("FreezeInvoke", .3f);
    }

    /// <summary>
    /// Flips UFE's pause, turns off the input manager's fixed-update mode and advances the
    /// instruction animator, then starts the limb-choice wait. The pause menu stays blocked until
    /// ReleaseFreeze.
    /// </summary>
    void FreezeInvoke()
    {
        print("Actually freezing.");
        canPause = false;
        inControlManager.useFixedUpdate = false;
        ufe.PauseGame(!ufe.isPaused());
        TriggerAnimation(a_NextSection);

        memberChoiceFrozen = true;
    }

    /// <summary>
    /// Outside tutorial 7, any player 1 move whose name matches one of currentPlayerMoves confirms.
    /// In tutorial 7, sub-tutorials 1 to 5 each accept one U point action: fillguts, dodge,
    /// throwlimb, throwobject, then none.
    /// </summary>
    void OnMove(MoveInfo move, GutsCharacterInfo player)
    {
        if (currentTutorialSection != 7)
        {
            if (player.playerNum == 1)
            {
                print("On Move - " + move.moveName);

                for (int a = 0; a < currentPlayerMoves.Length; a++)
                {
                    print("Comparison pm - " + currentPlayerMoves[a]);
                    print("Comparison m - " + move);
                    if (currentPlayerMoves[a].moveName == move.moveName)
                    {
                        print("Move Confirm! " + move.moveName);
                        PlayerMoveConfirm();
                    }
                }
            }
        }
        else if (currentTutorialSection == 7)
        {
            if (currentSubTutorialSection == 1)
            {
                if (move.upointAction == Upoints.fillguts)
                {
                    PlayerMoveConfirm();
                }
            }
            else if (currentSubTutorialSection == 2)
            {
                if (move.upointAction == Upoints.dodge)
                {
                    PlayerMoveConfirm();
                }
            }
            else if (currentSubTutorialSection == 3)
            {
                if (move.upointAction == Upoints.throwlimb)
                {
                    PlayerMoveConfirm();
                }
            }
            else if (currentSubTutorialSection == 4)
            {
                if (move.upointAction == Upoints.throwobject)
                {
                    PlayerMoveConfirm();
                }
            }
            else if (currentSubTutorialSection == 5)
            {
                if (move.upointAction == Upoints.none)
                {
                    PlayerMoveConfirm();
                }
            }
        }
    }

    /// <summary>
    /// Player 1 hazard hits fail hazard checkpoints; hazard hits on the other fighter drive
    /// tutorial 8, sub-tutorial 5.
    /// </summary>
    void OnHazardConfirm(HazardIDS _hazardID, GutsCharacterInfo _player, HazardScript hazardScript)
    {
        if (_player.playerNum == 1)
        {
            hazardHitConfirm = true;
        }
        else
        {
            hazardOpHitConfirm = true;
        }
    }

    /// <summary>
    /// Marks a stand-up by player 1 for Movement112Behavior to grade.
    /// </summary>
    void OnStandUp(GutsCharacterInfo player)
    {
        if (player.playerNum == 1)
        {
            print("Standing Up... ");
            actionConfirm = true;
        }
    }

    /// <summary>
    /// After a miss, drops every pressed input whose hit never landed so it can be pressed again,
    /// and clears the pending lock.
    /// </summary>
    void OnGutsMiss(MoveInfo move, GutsCharacterInfo player)
    {
        for (int a = 0; a < actionsConfirmed.Length; a++)
        {
            if (actionsConfirmed[a] && !gutsHitConfirmed[a])
            {
                actionsConfirmed[a] = false;
            }
        }
        waitForConfirmation = false;
    }

    #endregion

    #region Subscribe / Unsubscribe Actions

    /// <summary>
    /// Adds one UFE handler for the chosen action. Behaviours call this behind actionsSubscribed so
    /// a handler is added once per sub-tutorial.
    /// </summary>
    void SubscribeAction(SubscribableActions _subscribableAction)
    {
        switch (_subscribableAction)
        {
            case SubscribableActions.CrouchHeld:
                ufe.OnCrouchingHeld += ActionCrouchHeld;
                break;

            case SubscribableActions.Crouch:
                ufe.OnCrouching += ActionCrouch;
                break;

            case SubscribableActions.JumpStraight:
                ufe.OnJumpStraight += ActionJumpStraight;
                break;

            case SubscribableActions.DashForward:
                ufe.OnMove += OnMove;
                break;

            case SubscribableActions.DashBackward:
                ufe.OnMove += OnMove;
                break;

            case SubscribableActions.StandUp:
                ufe.OnStandUp += OnStandUp;
                break;

            default:
                break;
        }
    }

    void SubscribeOnHit()
    {
        ufe.OnHit += OnHit;
    }

    void SubscribeHazardHit()
    {
        ufe.OnHazardConfirm += OnHazardConfirm;
    }

    void SubscribeOnGutsMiss()
    {
        ufe.OnGutsMiss += OnGutsMiss;
    }

    void SubscribeOnMove()
    {
        ufe.OnMove += OnMove;
    }

    void SubscribeOnGutsFreeze()
    {
        ufe.OnGutsFreezeStart += OnGutsFreezeStart;
    }

    /// <summary>
    /// Removing a handler that was never added leaves a C# event unchanged, so this is called
    /// without tracking what was subscribed.
    /// </summary>
    void UnsubscribeAll()
    {
        ufe.OnCrouchingHeld -= ActionCrouchHeld;
        ufe.OnCrouching -= ActionCrouch;
        ufe.OnHit -= OnHit;
        ufe.OnJumpStraight -= ActionJumpStraight;
        ufe.OnMove -= OnMove;
        ufe.OnHazardConfirm -= OnHazardConfirm;
    }

    #endregion

    /// <summary>
    /// Resets per-type state for the sub-tutorial in currentSubTutorialSection: Checkpoint and
    /// Action use individual mode and load player moves, Opponent loads the attack interval and
    /// opponent move. Then fighters are placed, the opponent idled, handlers removed and flags
    /// reset so the behaviour re-subscribes on its first gameplay tick, and the idle AI applied.
    /// </summary>
    void PrepareNextSubTutorial()
    {
        switch (subTutorialObjects[currentSubTutorialSection - 1].subTutorialType)
        {
            case SubTutorialType.None:
                break;

            case SubTutorialType.Checkpoint:
                print("Prepping next Sub Tutorial - Checkpoint");

                checkpointsCleared = 0;
                PrepareIndividual(true);
                actionsCleared = 0;
                SetupCurrentPlayerMove();

                break;
            case SubTutorialType.Action:
                print("Prepping next Sub Tutorial - Action");

                actionTimer = 0;
                actionsCleared = 0;
                PrepareIndividual(true);
                SetupCurrentPlayerMove();

                break;
            case SubTutorialType.Opponent:
                print("Prepping next Sub Tutorial - Opponent");
                timeBetweenAttacksMax = subTutorialObjects[currentSubTutorialSection - 1].timeBetweenOpAction;
                timeBetweenAttacks = timeBetweenAttacksMax;
                PrepareIndividual(false);
                SetupCurrentOpMove();

                break;

            default:
                print("failed - " + subTutorialObjects[currentSubTutorialSection - 1].subTutorialType.ToString());
                break;
        }

        // These sub-tutorials leave the fighters where the previous one ended; every other one
        // places both at the sheet positions with z set to 0.
        if ((currentTutorialSection == 8 && currentSubTutorialSection == 2) || (currentTutorialSection == 8 && currentSubTutorialSection == 3)
            || (currentTutorialSection == 8 && currentSubTutorialSection == 4) || (currentTutorialSection == 8 && currentSubTutorialSection == 6)
            || (currentTutorialSection == 7 && currentSubTutorialSection == 2) || (currentTutorialSection == 7 && currentSubTutorialSection == 3)
            || (currentTutorialSection == 7 && currentSubTutorialSection == 5))
        {
        }
        else
        {
            controlsScripts[0].transform.position = new Vector3(subTutorialObjects[currentSubTutorialSection - 1].p1XPosition, subTutorialObjects[currentSubTutorialSection - 1].p1YPosition, 0);
            controlsScripts[1].transform.position = new Vector3(subTutorialObjects[currentSubTutorialSection - 1].p2XPosition, subTutorialObjects[currentSubTutorialSection - 1].p2YPosition, 0);
        }
        controlsScripts[1].GetMoveSetScript().PlayBasicMove(controlsScripts[1].GetMoveSetScript().basicMoves.idle);

        UnsubscribeAll();
        actionsSubscribed = false;
        RestrictAllInputs(false);
        hazardHitConfirm = false;
        hazardOpHitConfirm = false;
        ufe.deactivateBlock = false;

        ufe.FireTrainingSwitchInfo(aiInfoIdle);
        SetSubTutorialGroups();
        ufe.FireSubTutorialSetup();

        print("Sub Tutorial setup FIRE!");
    }

    /// <summary>
    /// Hides the previous sub-tutorial's group and shows the current one: sub-tutorial 3 hides
    /// subTutorialGroups[1] and shows [2]. The array needs an entry, null allowed, for every
    /// sub-tutorial number used.
    /// </summary>
    void SetSubTutorialGroups()
    {
        if (currentSubTutorialSection >= 2)
        {
            if (tutorialGroups[currentTutorialSection -1].subTutorialGroups[(currentSubTutorialSection - 1) -1] != null)
            {
                tutorialGroups[currentTutorialSection - 1].subTutorialGroups[(currentSubTutorialSection - 1) - 1].SetActive(false);
            }
        }
        if (tutorialGroups[currentTutorialSection - 1].subTutorialGroups[currentSubTutorialSection - 1] != null)
        {
            tutorialGroups[currentTutorialSection - 1].subTutorialGroups[currentSubTutorialSection - 1].SetActive(true);
            print("Sub Tutorial ACTIVATED!");
        }
    }

    /// <summary>
    /// true sets up solo practice: player 1 turned to direction -1 with mirroring locked, the
    /// camera in individual mode, the battle UI hidden and free distance allowed; false undoes
    /// everything but the rotation.
    /// </summary>
    void PrepareIndividual(bool value)
    {
        if (value)
        {
            controlsScripts[0].ForceNewRotation(-1);
        }
        controlsScripts[0].lockMirror = value;
        cameraControl.IndividualModeSet(value);
        battleNGUI.hiddenByForce = value;
        ufe.playerFreeDistance = value;
    }

    /// <summary>
    /// Starts the fade and leaves a second later through ExitTutorialInvoke, which Invoke finds by
    /// name.
    /// </summary>
    void ExitTutorial()
    {
        TriggerAnimation(a_Fade);
        Invoke("ExitTutorialInvoke", 1f);
    }

    /// <summary>
    /// true disables player 1's twelve face, shoulder, trigger and D-pad inputs and false enables
    /// them; Start is not among them, so the pause menu stays reachable. Behaviours lock everything
    /// and then re-enable the inputs they teach.
    /// </summary>
    void RestrictAllInputs(bool value)
    {
        gutsPlayerManager.players[0].inputRef[InputControlType.ActionA].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.ActionB].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.ActionY].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.ActionX].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.RightBumper].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.LeftBumper].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.RightTrigger].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.LeftTrigger].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.DPadUp].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.DPadDown].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.DPadLeft].Enabled = !value;
        gutsPlayerManager.players[0].inputRef[InputControlType.DPadRight].Enabled = !value;
    }

    /// <summary>
    /// Raises OnCompleteTutorial and unlocks every input before leaving for the main menu.
    /// </summary>
    void ExitTutorialInvoke()
    {
        FireOnCompleteTutorial();
        RestrictAllInputs(false);
        Singleton<FlowControl>.instance.GoToMainMenu();
    }

    /// <summary>
    /// Parameterless form of TriggerAnimation for Invoke, which cannot pass arguments; it always
    /// sends NextSection.
    /// </summary>
    void TriggerAnimationInvoke()
    {
        print("TriggerAnimationInvoke");
        if (currentTutorialSection == 8)
        {
            if (tutorialAnimator != null)
            {
                tutorialAnimator.SetTrigger(a_NextSection);
                FireOnAnimationIn();
            }
        }
        else if (currentTutorialSection == 7)
        {
            if (tutorialAdvancedAnimator != null)
            {
                tutorialAdvancedAnimator.SetTrigger(a_NextSection);
                FireOnAnimationIn();
            }
        }
    }

    /// <summary>
    /// Sends the trigger to tutorial 8's or tutorial 7's animator and raises OnAnimationIn; any
    /// other tutorial number or a missing animator does nothing.
    /// </summary>
    void TriggerAnimation(int trigger)
    {
        print("TriggerAnimation");
        if (currentTutorialSection == 8)
        {
            if (tutorialAnimator != null)
            {
                tutorialAnimator.SetTrigger(trigger);
                FireOnAnimationIn();
            }
        }
        else if (currentTutorialSection == 7)
        {
            if (tutorialAdvancedAnimator != null)
            {
                tutorialAdvancedAnimator.SetTrigger(trigger);
                FireOnAnimationIn();
            }
        }
    }

    /// <summary>
    /// Ends the limb-choice freeze: pausing allowed again, UFE's pause flipped back, the chosen
    /// limb passed to player 1, and every input locked until the next sub-tutorial is prepared.
    /// </summary>
    void ReleaseFreeze()
    {
        canPause = true;
        inControlManager.useFixedUpdate = true;
        ufe.PauseGame(!ufe.isPaused());
        TriggerAnimation(a_ReleaseFreeze);
        controlsScripts[0].SetMemberToDismember(memberChosen);
        RestrictAllInputs(true);
    }

    /// <summary>
    /// Re-applies the idle AI and the current sub-tutorial's input lock each time controllers are
    /// assigned, enabling the same inputs its behaviour does. Tutorial 8, sub-tutorial 5 is skipped
    /// once the opponent has taken a hazard hit, since its inputs are freed from then on.
    /// </summary>
    void OnControllersAssigned(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        ufe.FireTrainingSwitchInfo(aiInfoIdle);
        if (currentTutorialSection == 8)
        {
            if (currentSubTutorialSection ==  1)
            {
                RestrictAllInputs(true);
                gutsPlayerManager.players[0].inputRef[InputControlType.RightTrigger].Enabled = true;
            }
            else if (currentSubTutorialSection == 3)
            {
                RestrictAllInputs(true);
                gutsPlayerManager.players[0].inputRef[InputControlType.LeftTrigger].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.RightBumper].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.LeftBumper].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.DPadUp].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.DPadDown].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.DPadRight].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.DPadLeft].Enabled = true;
            }
            else if (currentSubTutorialSection == 4)
            {
                RestrictAllInputs(true);
                gutsPlayerManager.players[0].inputRef[InputControlType.RightTrigger].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.LeftTrigger].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.RightBumper].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.LeftBumper].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.DPadUp].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.DPadDown].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.DPadRight].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.DPadLeft].Enabled = true;
            }
            else if (currentSubTutorialSection == 5)
            {
                if (!hazardOpHitConfirm)
                {
                    RestrictAllInputs(true);
                    gutsPlayerManager.players[0].inputRef[InputControlType.ActionA].Enabled = true;
                    gutsPlayerManager.players[0].inputRef[InputControlType.ActionX].Enabled = true;
                    gutsPlayerManager.players[0].inputRef[InputControlType.ActionY].Enabled = true;
                    gutsPlayerManager.players[0].inputRef[InputControlType.ActionB].Enabled = true;
                    gutsPlayerManager.players[0].inputRef[InputControlType.DPadUp].Enabled = true;
                    gutsPlayerManager.players[0].inputRef[InputControlType.DPadDown].Enabled = true;
                    gutsPlayerManager.players[0].inputRef[InputControlType.DPadRight].Enabled = true;
                    gutsPlayerManager.players[0].inputRef[InputControlType.DPadLeft].Enabled = true;
                }
            }
        }
        if (currentTutorialSection == 7)
        {
            if (currentSubTutorialSection == 1 || currentSubTutorialSection == 2 || currentSubTutorialSection == 3 || currentSubTutorialSection == 4 ||
                currentSubTutorialSection == 5)
            {
                RestrictAllInputs(true);
                gutsPlayerManager.players[0].inputRef[InputControlType.ActionA].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.ActionX].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.ActionY].Enabled = true;
                gutsPlayerManager.players[0].inputRef[InputControlType.ActionB].Enabled = true;
            }
            else if (currentSubTutorialSection == 6)
            {
                RestrictAllInputs(true);
                gutsPlayerManager.players[0].inputRef[InputControlType.RightTrigger].Enabled = true;
            }
        }
    }
}
