/*
 * Holds the session state and the persistent save data in one singleton component, and drives
 * scene changes, match setup and story mode from them. Awake builds the helper managers and runs
 * StartFlow, which loads scene names, audio names and the save. StartFlow then repairs missing
 * save dictionaries, grants start and demo unlocks, and computes popularity. Menus and gameplay
 * call the public methods to pick characters, stages and presets, then change scene; ChangeScene
 * records the destination in currentScene before any load starts. Gameplay hands over a UFE
 * through SetGameplayBegin, and the next Update starts it. The Get/Set pairs read and write typed
 * dictionaries in gutsData, but only some setters write to disk.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using InControl;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class FlowControl : Singleton<FlowControl>
{
    public string gameVersion = "1.0.3";
    #region Variables

    #region Delegates

    private delegate void HandlerCustomUpdate();

    /// <summary>
    /// Callbacks run once per frame from Update. SetGameplayBegin adds GamePlayControl here, and
    /// GamePlayControl removes itself after its first run.
    /// </summary>
    private HandlerCustomUpdate UpdateSceneMethod;
    private HandlerCustomUpdate FixedUpdateSceneMethod;

    #endregion
    #region Events

    public delegate void SceneHandler();
    public delegate void IntroChange();
    public delegate void MenuController(MenuStates stateType);
    public delegate void MenuControllerExit(MenuStates stateType);
    public delegate void UFEInitializeHandler(UFE ufe);

    /// <summary>
    /// Raised by ChangeScene before currentScene is updated, so handlers still see the scene being
    /// left.
    /// </summary>
    public event SceneHandler OnSceneChange;
    /// <summary>
    /// Raised only when ChangeScene targets the main menu.
    /// </summary>
    public event SceneHandler OnGameplayExit;
    public event IntroChange OnIntroExit;
    public event MenuController OnNewState;
    public event MenuControllerExit OnExitState;
    public event UFEInitializeHandler OnUFEInitialize;

    /// <summary>
    /// Each Fire method checks for subscribers first, because raising an event with none attached
    /// would throw a NullReferenceException.
    /// </summary>
    public void FireOnUFEInitialize(UFE ufe)
    {
        if (OnUFEInitialize != null)
            OnUFEInitialize(ufe);
    }

    public void FireOnSceneChange()
    {
        if (OnSceneChange != null)
            OnSceneChange();
    }

    public void FireOnGameplayExit()
    {
        if (OnGameplayExit != null)
            OnGameplayExit();
    }

    public void FireOnIntroExit()
    {
        if (OnIntroExit != null)
            OnIntroExit();
    }

    public void FireOnNewState(MenuStates menuType)
    {
        if (OnNewState != null)
            OnNewState(menuType);
    }

    public void FireOnExitState(MenuStates menuType)
    {
        if (OnExitState != null)
            OnExitState(menuType);
    }

    #endregion

    /// <summary>
    /// Inspector-visible state shared across scenes. ChangeScene sets currentScene before the load
    /// begins, so during loading it already names the destination.
    /// </summary>
    [Header("State Info")]
    public Scenes currentScene;
    public Stages currentStage;
    /// <summary>
    /// Which main menu screen to show. The navigation methods set it just before returning to the
    /// main menu.
    /// </summary>
    public MainNavigation mainNavigationState = MainNavigation.Intro;


    //Scene flow
    private float globalTimer;
    public int addWhislistCount;
    public bool flowControlStarted;
    public int lastAd;
    public bool introPassed;

    /// <summary>
    /// Loaded from Resources in StartFlow. It maps Scenes and Stages enum values to the scene names
    /// used for loading.
    /// </summary>
    public SceneNamesInfo sceneNamesInfo;
    /// <summary>
    /// Name of the scene mapped to Scenes.Loading. Most ChangeScene targets load this scene instead
    /// of their own.
    /// </summary>
    private string loadingScene;
    public string mainMenuScene;
    public string introScene;
    public string storyModeFlowScene;
    public string howToPlayScene;
    public string tutorialScene;
    public string extrasScene;
    public string creditScene;

    /// <summary>
    /// Created by StartFlow and parented to this object. It carries both the InControlManager and
    /// the GutsPlayerManager components.
    /// </summary>
    private GameObject inControlManagerObject;
    public InControlManager inControlManager;
    public GutsPlayerManager gutsPlayerManager;
    /// <summary>
    /// Set by SetGameplayBegin and kept after a match, so ReadyNavigation can end that match later.
    /// </summary>
    public UFE ufe;
    public GutsAnalytics gutsAnalytics;
    public NetworkManager networkManager;

    /// <summary>
    /// In-memory save data. StartFlow replaces it with the loaded save, or with a fresh GutsData
    /// when the load returns null. Every Get/Set data method below reads or writes this object.
    /// </summary>
    private GutsData gutsData = new GutsData();
    private SaveLoadManager saveLoadManager;

    //consecutive wins
    //Demo
    private int p1ConsecutiveWins;
    /// <summary>
    /// Consecutive win counters. A win for one player increments that player's count and resets the
    /// other's to zero.
    /// </summary>
    private int p2ConsecutiveWins;
    /// <summary>
    /// Set by GiveDemoRewards; nothing in this class clears it.
    /// </summary>
    public bool showDemoPlayedPopup;
    //Audio
    public AudioStageInfo audioStageInfo;
    public string musicName;
    public string[] bgmListName;
    public string stateGroup;
    public string stateName;
    /// <summary>
    /// Voice-over ID copied from the WwiseVO_ row of the current story section.
    /// </summary>
    public string storymodeVoiceOverID;
    //Popularity
    public PopularityManager popularityManager;
    /// <summary>
    /// Level computed by popularityManager in CheckPopularity. GetNextPopularityValue looks up
    /// entry popularityLevel - 1.
    /// </summary>
    public int popularityLevel;

    /// <summary>
    /// Set by GoToMultiplayerMode; nothing in this class resets it.
    /// </summary>
    public bool multiplayerTransition;
    #endregion

    //------
    //Funcs
    //------
    #region Public Funcs

    public GameModeType gameMode = GameModeType.Multiplayer_LocalVersus;

    //Match Settings
    public AIDifficultyLevel chosenDifficulty;
    public HostInterventionLevel hostInterventionLevel = HostInterventionLevel.Easy;
    public HazardLevel hazardLevel = HazardLevel.Easy;
    public StageVisualTime stageVisualTime = StageVisualTime.Evening;
    public StageVisualWeather stageVisualWeather;
    public SpecialModes specialMode;
    public Characters selectedCharP1 = Characters.Maromba;
    public Characters selectedCharP2 = Characters.Maromba;
    /// <summary>
    /// One alternate colour index per player, both -1 by default.
    /// </summary>
    public int[] selectedAltColor = new int[] {-1, -1};
    /// <summary>
    /// Scene name used for gameplay. ChangeGameplayScene overwrites it with the name mapped to the
    /// chosen stage.
    /// </summary>
    public string gameplayScene = "LastResort";

    /// <summary>
    /// Story sections start at 1. Row keys are built as a prefix plus this number, for example
    /// Op_1.
    /// </summary>
    public int storyModeSection = 1;
    public bool storyModeAltOutro;
    public bool doubleFightSection = false;
    /// <summary>
    /// Filled only in double-fight sections, with every opponent listed for the section in their
    /// listed order.
    /// </summary>
    public Characters[] storyModeOpponent;
    public Characters doubleFightOpponent;
    public bool endingStoryMode = false;
    //Special mode control
    public int storyModeBattleIndex = 0;
    public int storyModeBattleWins = 0;
    public int storyModeTotalWins = 0;
    public int storyModeTotalLosses = 0;
    public int storyModeHazardLimbs = 0;
    public bool storyModeComboStreakFailed = false;
    public bool storyModeLostALimb = false;
    public float gutsMovesConfirmed = 0;
    public float gutsMovesAttempted = 0;
    public int enduranceMatchLosses = 0;

    public int tutorialSection = 0;
    public int subTutorialSection = 0;
    /// <summary>
    /// Two story-mode flags, both cleared by ResetStoryModeProgress.
    /// </summary>
    public bool[] specialConditions = new bool[2]; 
    #endregion
    //-------
    //MONO FUNC
    //-------

    #region mono

    public bool menuBindingState;
    //---------
    //Constructor
    //---------
    protected FlowControl()
    {
        // guarantee this will be always a singleton only - can't use the constructor!
    }

    void Awake()
    {
        // Both managers are created as ScriptableObject instances. The save manager is initialized
        // before StartFlow because StartFlow loads the save through it.
        saveLoadManager = ScriptableObject.CreateInstance<SaveLoadManager>();
        popularityManager = ScriptableObject.CreateInstance<PopularityManager>();
        saveLoadManager.Initialize();
        StartFlow();

        // TimeManager is added only after StartFlow has finished setting up the data.
        gameObject.AddComponent<TimeManager>();
        if (SceneManager.GetActiveScene().name == gameplayScene)
        {
        }

    }

    /// <summary>
    /// Only the scene delegate runs per frame; with no subscribers, Update does nothing.
    /// </summary>
    void Update()
    {
        if (UpdateSceneMethod != null)
            UpdateSceneMethod();


    }



    private void OnApplicationFocus(bool focus)
    {

        // When focus is lost while the saved screen mode is fullscreen, the active window is
        // passed to the Win32 ShowWindow call with command value 2.
        if (!focus && GetScreenMode() == MenuSettingsScreenMode.fullscreen)
        {

            ShowWindow(GetActiveWindow(), 2);
        }

    }



    /// <summary>
    /// Win32 imports from user32.dll, so these calls resolve only on Windows.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool ShowWindow(System.IntPtr hwnd, int nCmdShow);
    [DllImport("user32.dll")]
    static extern System.IntPtr GetActiveWindow();
    [DllImport("user32.dll")]
    static extern System.IntPtr GetForegroundWindow();
    #endregion

    public void StartFlow()
    {
        // Creates the input object and its player manager as a child of this object, so both are
        // destroyed along with it.
        inControlManagerObject = new GameObject("InControlManager");
        inControlManager = inControlManagerObject.AddComponent<InControlManager>();
        
        inControlManagerObject.AddComponent<GutsPlayerManager>();
        inControlManagerObject.transform.SetParent(this.transform);


        gutsPlayerManager = inControlManagerObject.GetComponent<GutsPlayerManager>();
        // Analytics is added only when no reference has already been assigned, for example in the
        // Inspector.
        if (gutsAnalytics == null)
        {
            gameObject.AddComponent<GutsAnalytics>();
            gutsAnalytics = gameObject.GetComponent<GutsAnalytics>();
        }

        // Each run of StartFlow resets navigation to Intro and currentScene to MainMenu.
        mainNavigationState = MainNavigation.Intro;
        currentScene = Scenes.MainMenu;

        //Scene flow
        this.globalTimer = 0;

        // The asset must exist at this Resources path, because the loop below dereferences the
        // result without a check.
        sceneNamesInfo = Resources.Load<SceneNamesInfo>("Scenes/SceneNamesInfo");
        // Copies each general scene name into its field by enum value. Entries for other Scenes
        // values are ignored, and when a value repeats, the last entry wins.
        for (int i = 0; i < sceneNamesInfo.generalSceneNames.Length; i++)
        {
            if (sceneNamesInfo.generalSceneNames[i].scene == Scenes.Loading)
                loadingScene = sceneNamesInfo.generalSceneNames[i].sceneName;
            else if (sceneNamesInfo.generalSceneNames[i].scene == Scenes.MainMenu)
                mainMenuScene = sceneNamesInfo.generalSceneNames[i].sceneName;
            else if (sceneNamesInfo.generalSceneNames[i].scene == Scenes.Intro)
                introScene = sceneNamesInfo.generalSceneNames[i].sceneName;
            else if (sceneNamesInfo.generalSceneNames[i].scene == Scenes.StoryModeFlow)
                storyModeFlowScene = sceneNamesInfo.generalSceneNames[i].sceneName;
            else if (sceneNamesInfo.generalSceneNames[i].scene == Scenes.HowToPlay)
                howToPlayScene = sceneNamesInfo.generalSceneNames[i].sceneName;
            else if (sceneNamesInfo.generalSceneNames[i].scene == Scenes.Extras)
                extrasScene = sceneNamesInfo.generalSceneNames[i].sceneName;
            else if (sceneNamesInfo.generalSceneNames[i].scene == Scenes.Credits)
                creditScene = sceneNamesInfo.generalSceneNames[i].sceneName;
        }

        //Audio
        audioStageInfo = Resources.Load<AudioStageInfo>("Audio/AudioStageInfo");

        // The load result replaces the default GutsData; a null result falls back to a new, empty
        // one.
        gutsData = saveLoadManager.Load();
        if (gutsData == null)
            gutsData = new GutsData();


        // CheckData must run before GetDifficulty and the other settings getters. Those getters
        // call ContainsKey on dictionaries that a loaded save may have left null.
        CheckData();
        chosenDifficulty = GetDifficulty();

        // Start skins are granted again on every launch, and each SetUnlockableData call saves to
        // disk.
        UnlockablesSkinsStart();

        CheckDemo();
        popularityManager.Setup();
        // Popularity is calculated after CheckDemo, so it includes any fans granted there.
        CheckPopularity(true);


        networkManager = gameObject.AddComponent<NetworkManager>();

        // Set only after every step above has completed, so an exception partway through leaves it
        // false.
        flowControlStarted = true;

    }

    //Features
    private void UnlockablesSkinsStart()
    {
        // Grants the first skin of each of the nine characters. Because SetUnlockableData saves
        // every time, this writes the save nine times.
        SetUnlockableData("Ana_skin01", true);
        SetUnlockableData("DBJudge_skin01", true);
        SetUnlockableData("Jack_skin01", true);
        SetUnlockableData("Maromba_skin01", true);
        SetUnlockableData("Miranda_skin01", true);
        SetUnlockableData("Risa_skin01", true);
        SetUnlockableData("Samuiel_skin01", true);
        SetUnlockableData("Shao_skin01", true);
        SetUnlockableData("Svet_skin01", true);
    }

    /// <summary>
    /// Handles demo carry-over in three cases: a PlayedDemo flag in this save, a separate demo save
    /// found on disk, or nothing to do once CheckedDemo is set.
    /// </summary>
    private void CheckDemo()
    {
        // Flag path: grant the rewards, clear PlayedDemo and set CheckedDemo, so the rewards are
        // given only once.
        if (GetUnlockableData("ulk_PlayedDemo"))
        {
            print("User has Played Demo!");
            GiveDemoRewards();
            SetUnlockableData("ulk_PlayedDemo", false);
            SetUnlockableData("ulk_CheckedDemo", true);
            SaveData();
        }
        else if (!GetUnlockableData("ulk_CheckedDemo"))
        {
            // Reached only while CheckedDemo is unset. CheckedDemo is set after this block whether
            // or not demo data was found, so the demo save is examined at most once.
            if (saveLoadManager.CheckGutsDemoData())
            {
                GutsData demoData = saveLoadManager.LoadDemo();
                if (demoData != null)
                {
                    // Fans are overwritten with the demo value, not added. GiveDemoRewards then
                    // adds 80000, so a demo value of 5000 ends at 85000.
                    if (demoData.longs.ContainsKey("gen_Fans"))
                    {
                        print("Adding Fans " + demoData.longs["gen_Fans"]);
                        SetLongData("gen_Fans", demoData.longs["gen_Fans"]);
                    }

                    // Money is added to the current total. For example, 200 here plus 300 from the
                    // demo, then 10000 from GiveDemoRewards, gives 10500.
                    if (demoData.ints.ContainsKey("gen_Money"))
                    {
                        print("Adding Money " + demoData.ints["gen_Money"]);
                        AddMoney(demoData.ints["gen_Money"]);
                    }

                    // Copies each listed achievement flag from the demo save. A key absent there
                    // becomes false here, overwriting any true value this save held.
                    SetAchievementData("ach_FamilyFriendly", GetAchievementDataDemo("ach_FamilyFriendly", demoData));
                    SetAchievementData("ach_10hitCombo", GetAchievementDataDemo("ach_10hitCombo", demoData));
                    SetAchievementData("ach_NoLimbsWin", GetAchievementDataDemo("ach_NoLimbsWin", demoData));
                    SetAchievementData("ach_awr_FlawlessVictoryMatch", GetAchievementDataDemo("ach_awr_FlawlessVictoryMatch", demoData));
                    SetAchievementData("ach_awr_StoryRegularEnding_Maromba", GetAchievementDataDemo("ach_awr_StoryRegularEnding_Maromba", demoData));
                    SetAchievementData("ach_awr_StoryRegularEnding_Miranda", GetAchievementDataDemo("ach_awr_StoryRegularEnding_Miranda", demoData));
                    SetAchievementData("ach_awr_StoryRegularEnding_Samuel", GetAchievementDataDemo("ach_awr_StoryRegularEnding_Samuel", demoData));
                    SetAchievementData("ach_awr_StoryRegularEnding_Jack", GetAchievementDataDemo("ach_awr_StoryRegularEnding_Jack", demoData));
                    SetAchievementData("ach_awr_StoryRegularEnding_Ana", GetAchievementDataDemo("ach_awr_StoryRegularEnding_Ana", demoData));
                    SetAchievementData("ach_awr_HealLimb", GetAchievementDataDemo("ach_awr_HealLimb", demoData));


                    // Award flags mirror the achievement flags just copied, so they must be set
                    // after the lines above.
                    SetAwardData("ach_awr_FlawlessVictoryMatch", GetAchievementData("ach_awr_FlawlessVictoryMatch"));
                    SetAwardData("ach_awr_StoryRegularEnding_Maromba", GetAchievementData("ach_awr_StoryRegularEnding_Maromba"));
                    SetAwardData("ach_awr_StoryRegularEnding_Miranda", GetAchievementData("ach_awr_StoryRegularEnding_Miranda"));
                    SetAwardData("ach_awr_StoryRegularEnding_Samuel", GetAchievementData("ach_awr_StoryRegularEnding_Samuel"));
                    SetAwardData("ach_awr_StoryRegularEnding_Jack", GetAchievementData("ach_awr_StoryRegularEnding_Jack"));
                    SetAwardData("ach_awr_StoryRegularEnding_Ana", GetAchievementData("ach_awr_StoryRegularEnding_Ana"));
                    SetAwardData("ach_awr_HealLimb", GetAchievementData("ach_awr_HealLimb"));

                    GiveDemoRewards();
                    SaveData();
                }
                else
                {
                    print("Guts Demo Data is NULL");
                }
            }
            SetUnlockableData("ulk_CheckedDemo", true);
        }
    }

    /// <summary>
    /// Gives the fixed demo bonus: 80000 fans, 10000 money, the golden-skin and ribbon unlocks, and
    /// the fifth skin of each character. Steam achievements are pushed only when the Steam API is
    /// initialized.
    /// </summary>
    private void GiveDemoRewards()
    {
        AddFans(80000);
        AddMoney(10000);
        SetUnlockableData("ulk_GoldenSkins", true);
        SetUnlockableData("ulk_DemoRibbon", true);
        // Read elsewhere to decide on a popup; not cleared here.
        showDemoPlayedPopup = true;

        SetUnlockableData("Ana_skin05", true);
        SetUnlockableData("DBJudge_skin05", true);
        SetUnlockableData("Jack_skin05", true);
        SetUnlockableData("Maromba_skin05", true);
        SetUnlockableData("Miranda_skin05", true);
        SetUnlockableData("Risa_skin05", true);
        SetUnlockableData("Samuiel_skin05", true);
        SetUnlockableData("Shao_skin05", true);
        SetUnlockableData("Svet_skin05", true);
        if (SteamManager.Initialized)
        {
            SetDemoSteamAchievements();
        }
    }


    /// <summary>
    /// Pushes to Steam each listed achievement whose local flag is already true.
    /// </summary>
    private void SetDemoSteamAchievements()
    {
        CheckAchievementDataSteam("ach_FamilyFriendly");
        CheckAchievementDataSteam("ach_10hitCombo");
        CheckAchievementDataSteam("ach_NoLimbsWin");
        CheckAchievementDataSteam("ach_awr_FlawlessVictoryMatch");
        CheckAchievementDataSteam("ach_awr_StoryRegularEnding_Maromba");
        CheckAchievementDataSteam("ach_awr_StoryRegularEnding_Miranda");
        CheckAchievementDataSteam("ach_awr_StoryRegularEnding_Samuel");
        CheckAchievementDataSteam("ach_awr_HealLimb");
    }

    /// <summary>
    /// Calls Steam only when the local save marks the achievement as earned.
    /// </summary>
    private void CheckAchievementDataSteam(string _key)
    {
        if (GetAchievementData(_key))
            UnlockSteamAchievement(_key);
    }

    // Save/Load
    private void CheckData()
    {
        // A loaded save may lack any of these dictionaries. Each missing one is replaced with an
        // empty dictionary so the getters and setters can call ContainsKey on it. Existing entries
        // are left untouched.
        if (GetData().cpudifficulty == null)
            GetData().cpudifficulty = new Dictionary<string, AIDifficultyLevel>();
        if (GetData().language == null)
            GetData().language = new Dictionary<string, int>();
        if (GetData().masterVolume == null)
            GetData().masterVolume = new Dictionary<string, int>();
        if (GetData().musicVolume == null)
            GetData().musicVolume = new Dictionary<string, int>();
        if (GetData().ambientVolume == null)
            GetData().ambientVolume = new Dictionary<string, int>();
        if (GetData().announcerVolume == null)
            GetData().announcerVolume = new Dictionary<string, int>();
        if (GetData().voiceVolume == null)
            GetData().voiceVolume = new Dictionary<string, int>();
        if (GetData().sfxVolume == null)
            GetData().sfxVolume = new Dictionary<string, int>();
        if (GetData().hazardIndicator == null)
            GetData().hazardIndicator = new Dictionary<string, bool>();
        if (GetData().twitterIndicator == null)
            GetData().twitterIndicator = new Dictionary<string, bool>();
        if (GetData().screenMode == null)
            GetData().screenMode = new Dictionary<string, MenuSettingsScreenMode>();
        if (GetData().vsync == null)
            GetData().vsync = new Dictionary<string, bool>();
        if (GetData().shadows == null)
            GetData().shadows = new Dictionary<string, bool>();
        if (GetData().fog == null)
            GetData().fog = new Dictionary<string, bool>();
        if (GetData().resolution == null)
            GetData().resolution = new Dictionary<string, float[]>();
        if (GetData().aspectratio == null)
            GetData().aspectratio = new Dictionary<string, AspectRatio>();
        if (GetData().generalquality == null)
            GetData().generalquality = new Dictionary<string, QualitySettingsCustom>();
        if (GetData().texturequality == null)
            GetData().texturequality = new Dictionary<string, QualitySettingsCustom>();
        if (GetData().lightingquality == null)
            GetData().lightingquality = new Dictionary<string, QualitySettingsCustom>();
        if (GetData().gutsMoves == null)
            GetData().gutsMoves = new Dictionary<string, bool[]>();
        if (GetData().stances == null)
            GetData().stances = new Dictionary<string, bool[]>();
    }
    //-------
    //PRIVATE & PROTECTED FUNC
    //-------

    #region Public Func

    //Popularity
    public void CheckPopularity(bool _initializeLevel)
    {
        // The manager is recreated and set up only when it is missing.
        if (popularityManager == null)
        {
            popularityManager = new PopularityManager();
            popularityManager.Setup();
        }
        // _initializeLevel is passed straight to the manager, which computes the level.
        popularityLevel = popularityManager.CalculateCurrentPopularity(_initializeLevel);
    }

    public long GetNextPopularityValue()
    {
        // Looks up entry popularityLevel - 1 in popularityDict, so at level 3 it reads entry 2.
        return popularityManager.popularityDict[popularityLevel - 1];
    }

    //------
    //Function to Customize the Match
    //------

    //Presets
    public void SetPreset(PresetLevel _preset)
    {
        // Sets hazard and host intervention to the same level. A preset value other than these
        // three changes nothing.
        switch (_preset)
        {
            case PresetLevel.Easy:
                SetHazardLevel(HazardLevel.Easy);
                SetHostInterventionLevel(HostInterventionLevel.Easy);
                break;
            case PresetLevel.Medium:
                SetHazardLevel(HazardLevel.Medium);
                SetHostInterventionLevel(HostInterventionLevel.Medium);
                break;
            case PresetLevel.Hard:
                SetHazardLevel(HazardLevel.Hard);
                SetHostInterventionLevel(HostInterventionLevel.Hard);
                break;
        }
    }
    
    //Match Setting Info
    public void SetHazardLevel(HazardLevel _hazardLevel)
    {
        hazardLevel = _hazardLevel;
    }
    public void SetHostInterventionLevel(HostInterventionLevel _hostInterventionLevel)
    {
        hostInterventionLevel = _hostInterventionLevel;
    }

    public GeneralGameType GetGeneralGameType()
    {
        // Returns LocalVersus only for local multiplayer and SinglePlayer for the four
        // single-player modes. Every other mode returns Online.
        if(gameMode == GameModeType.Multiplayer_LocalVersus)
        {
            return GeneralGameType.LocalVersus;
        }
        else if (gameMode == GameModeType.SinglePlayer_IA || gameMode == GameModeType.SinglePlayer_StoryMode || gameMode == GameModeType.SinglePlayer_Tutorial || gameMode == GameModeType.SinglePlayer_VSHost)
        {
            return GeneralGameType.SinglePlayer;
        }
        else
        {
            return GeneralGameType.Online;
        }
    }

    void UpdateIntro()
    {
        // After 0.5 seconds of accumulated time, currentScene becomes MainMenu once player one is
        // present. Until then, the early return also stops the timer from advancing.
        if (globalTimer >= 0.5f)
        {
            if (!gutsPlayerManager.hasPlayer01)
                return;
            currentScene = Scenes.MainMenu;
        }
        globalTimer += Time.deltaTime;
    }

    public void StartGame()
    {
        // StartGame, StartGameStoryMode, GoToExtras and GoToCredits only call ChangeScene, and
        // each of these targets loads the loading scene.
        ChangeScene(Scenes.GamePlay);
    }

    public void StartGameStoryMode()
    {
        ChangeScene(Scenes.StoryModeFlow);
    }

    public void GoToExtras()
    {
        ChangeScene(Scenes.Extras);
    }

    public void GoToCredits()
    {
        ChangeScene(Scenes.Credits);
    }

    /// <summary>
    /// Updates the session value and saves it as the stored default, which GetDifficulty reads back
    /// at startup.
    /// </summary>
    public void SetAIDifficulty(AIDifficultyLevel _aiDifficulty)
    {
        chosenDifficulty = _aiDifficulty;
        SetDifficulty(_aiDifficulty);
    }

    //Tutorial
    public void StartGameTutorial()
    {
        // Mode and stage are set before StartGame, so they are already in place when the gameplay
        // scene loads.
        gameMode = GameModeType.SinglePlayer_Tutorial;
        ChangeGameplayScene(Stages.TutorialStage);
        currentStage = Stages.TutorialStage;
        StartGame();
    }
    //UFE
    private void GamePlayControl()
    {
        // Runs on the first Update after SetGameplayBegin and removes itself, so the engine starts
        // once per registration. Single-player modes, and any mode that is not online, start the
        // engine with true.
        if (gameMode == GameModeType.SinglePlayer_IA || gameMode == GameModeType.SinglePlayer_VSHost || gameMode == GameModeType.SinglePlayer_StoryMode || gameMode == GameModeType.SinglePlayer_Tutorial)
        {
            ufe.StartFightEngine(true);
            UpdateSceneMethod -= GamePlayControl;
        }
        //Online
        else if (gameMode == GameModeType.Multiplayer_OnlineNormal || gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            // A matchmaking client simulates player 2. A host, or a session with no matchmaking
            // controller, uses player 1.
            int _playerSimulated = MatchmakingController.Instance != null && MatchmakingController.Instance.isClient ? 2 : 1;

            // Online matches start the engine with false and then start the network game.
            ufe.StartFightEngine(false);
            ufe.StartNetworkGame(0.5f, _playerSimulated, true);
            UpdateSceneMethod -= GamePlayControl;
        }
        else
        {
            ufe.StartFightEngine(true);
            UpdateSceneMethod -= GamePlayControl;
        }
    }

    //Gameplay
    public void SetGameplayBegin(UFE _ufe)
    {
        ufe = _ufe;
        // The fight engine is not started here; GamePlayControl starts it from the next Update.
        // Each call adds one subscription, and each run removes one.
        UpdateSceneMethod += GamePlayControl;
    }

    //Consecutive Re-matches
    public void SetP1Victory()
    {
        // For example, two P1 wins give counts of 2 and 0; a P2 win after that gives 0 and 1.
        p1ConsecutiveWins++;
        p2ConsecutiveWins = 0;
    }


    public void SetP2Victory()
    {
        p2ConsecutiveWins++;
        p1ConsecutiveWins = 0;
    }

    public int GetPlayerConsecutiveVictory(int _playernum)
    {
        // Any player number other than 1 reads player two's count.
        if (_playernum == 1)
        {
            return p1ConsecutiveWins;
        }
        return p2ConsecutiveWins;
    }


    private void LoadSoundBanksGameplay()
    {
    }

    //SOCIAL

    public void OpenSteamWishlist()
    {
        // Opens the store page in the Steam overlay only when the Steam API is initialized;
        // otherwise nothing happens.
        if (SteamManager.Initialized)
        {
            print("Opening browser...");
            Steamworks.SteamFriends.ActivateGameOverlayToWebPage("http://store.steampowered.com/app/STEAM_APP_ID");
        }
    }

    public void UnlockSteamAchievement(string _key)
    {
        if (SteamManager.Initialized)
        {
            print("Unlocking Steam Achievement...");

            bool _isAchieved;
            // The out value tells whether Steam already has the achievement. Only an unearned one
            // is set and stored, so repeat calls cause no extra writes.
            Steamworks.SteamUserStats.GetAchievement(_key, out _isAchieved);
            if (!_isAchieved)
            {
                print("Achievement not yet set! Setting now!");
                Steamworks.SteamUserStats.SetAchievement(_key);
                // StoreStats sends the change to Steam; SetAchievement by itself only changes the
                // local stat state.
                Steamworks.SteamUserStats.StoreStats();
            }
        }
    }
    //END

    public void SignAnalyticsEvents()
    {
        gutsAnalytics.SignEvents();
    }

    public void UnsignAnalyticsEvents()
    {
        gutsAnalytics.UnsignedEvents();
    }

    //END

    //Scene Control

    private static void LoadScene(string sceneName)
    {
        // Loading is asynchronous and the returned operation is not kept. Callers continue in the
        // same frame, before the new scene replaces the current one.
        SceneManager.LoadSceneAsync(sceneName);

    }

    public void ChangeScene(Scenes newScene)
    {

        FireOnSceneChange();
        Scenes _lastScene = currentScene;
        // currentScene is updated before loading starts, so code running during the load sees the
        // destination.
        currentScene = newScene;

        // Intro loads its own scene directly. MainMenu, StoryModeFlow, GamePlay, Extras and
        // Credits all load the loading scene. Any other Scenes value still updates currentScene
        // and fires OnSceneChange, but loads nothing.
        switch (newScene)
        {
            case Scenes.Intro:
                LoadScene(introScene);
                break;

            case Scenes.MainMenu:
                // Only the main menu target raises OnGameplayExit.
                FireOnGameplayExit();
                LoadScene(loadingScene);
                break;

            case Scenes.StoryModeFlow:
                    LoadScene(loadingScene);
                break;

            case Scenes.GamePlay:
                LoadSoundBanksGameplay();
                LoadScene(loadingScene);
                break;

            case Scenes.Extras:
                LoadScene(loadingScene);
                break;

            case Scenes.Credits:
                LoadScene(loadingScene);
                break;
        }
    }

    public void ChangeGameplayScene(Stages _stage)
    {
        // Scans every stage entry. With no match, gameplayScene and currentStage keep their
        // values; with repeated entries, the last match wins.
        for (int i = 0; i < sceneNamesInfo.stageSceneNames.Length; i++)
        {
            if (sceneNamesInfo.stageSceneNames[i].stage == _stage)
            {
                gameplayScene = sceneNamesInfo.stageSceneNames[i].sceneName;
                currentStage = _stage;
                print("Gameplay Scene Changed - " + gameplayScene);
            }
        }
    }
    #region Navigation
    public void ReadyNavigation()
    {
        // Does nothing until SetGameplayBegin has stored a UFE. Otherwise it unpauses a paused
        // game, ends it and destroys the shared pool. ufe is not cleared, so a later call repeats
        // this on the same object.
        if (ufe != null)
        {
            inControlManager.useFixedUpdate = true;
            // Because this runs only while the game is paused, the call amounts to
            // PauseGame(false).
            if (ufe.isPaused())
                ufe.PauseGame(!ufe.isPaused());
            if (ufe != null)
                ufe.EndGame();
            Singleton<PoolController>.instance.DestroyPool();
        }
    }
    //For games
    public void ResetScene()
    {
        // Ends the current match and reloads gameplay with the same settings.
        ReadyNavigation();
        ChangeScene(Scenes.GamePlay);
    }

    public void GoToCharSelect()
    {
        // The navigation state is set before ChangeScene. FireOnQuit runs after ChangeScene but
        // still before the asynchronous load completes.
        Singleton<FlowControl>.instance.mainNavigationState = MainNavigation.CharacterSelect;
        ReadyNavigation();
        ChangeScene(Scenes.MainMenu);
        if(ufe!=null)
            ufe.FireOnQuit();
    }

    public void GoToStageSelect()
    {
        // Same sequence as GoToCharSelect, opening stage select instead.
        Singleton<FlowControl>.instance.mainNavigationState = MainNavigation.StageSelect;
        ReadyNavigation();
        ChangeScene(Scenes.MainMenu);
        if(ufe!=null)
            ufe.FireOnQuit();
    }


    public void GoToLobby()
    {
        // Same sequence as GoToCharSelect, opening the lobby instead.
        Singleton<FlowControl>.instance.mainNavigationState = MainNavigation.Lobby;
        ReadyNavigation();
        ChangeScene(Scenes.MainMenu);
        if(ufe!=null)
            ufe.FireOnQuit();
    }

    public void GoToStoryModeFlow()
    {
        // Ends the match before moving to the story flow, leaving the navigation state unchanged.
        ReadyNavigation();
        ChangeScene(Scenes.StoryModeFlow);
    }

    //From GAMES

    public void GoToMainMenuEndStoryMode()
    {
        // Unloads the gameplay voice and effects sound banks before returning. Here an exception
        // from unloading stops the scene change.
        mainNavigationState = MainNavigation.StoryMode;
        ReadyNavigation();
        AkBankManager.UnloadBank("vo_gameplay");
        AkBankManager.UnloadBank("sfx_gameplay");
        ChangeScene(Scenes.MainMenu);
    }

    public void GoToMainMenu()
    {
        mainNavigationState = MainNavigation.Home;
        ReadyNavigation();
        // Each unload is wrapped separately, so a failure on one bank neither skips the other nor
        // stops the return to the menu.
        try
        {
            AkBankManager.UnloadBank("vo_gameplay");
        }
        catch (System.Exception e)
        {
        }
        try
        {
            AkBankManager.UnloadBank("sfx_gameplay");
        }
        catch (System.Exception e)
        {
        }
        ChangeScene(Scenes.MainMenu);
        if(ufe!=null)
            ufe.FireOnQuit();
    }

    //Tutorial
    public void GoToMainMenuTutorial()
    {
        // Returns to the menu with the navigation state set to Intro.
        mainNavigationState = MainNavigation.Intro;
        ReadyNavigation();
        AkBankManager.UnloadBank("vo_gameplay");
        AkBankManager.UnloadBank("sfx_gameplay");
        ChangeScene(Scenes.MainMenu);
    }

    /// <summary>
    /// StartMenu and ExitHowToPlay go straight to the main menu without ReadyNavigation, leaving
    /// any match state alone.
    /// </summary>
    public void StartMenu()
    {
        ChangeScene(Scenes.MainMenu);
    }

    public void ExitHowToPlay()
    {
        ChangeScene(Scenes.MainMenu);
    }

    #endregion


    #region Story Mode
    public void SetupStoryMode()
    {
        // Sets story mode, then loads the opponent, stage, preset and voice-over for the current
        // storyModeSection.
        gameMode = GameModeType.SinglePlayer_StoryMode;
        SetupStoryG2UData();
    }

    public void AdvanceStoryMode()
    {
        // Increments the section before loading its rows, so from section 1 this loads Stage_2 and
        // the other section 2 rows.
        storyModeSection++;
        SetupStoryMode();
    }


    public void ResetStoryModeProgress()
    {
        // Puts the story counters and flags back to their starting values at section 1. It does
        // not reload any section rows.
        storyModeSection = 1;
        endingStoryMode = false;
        storyModeBattleIndex = 0;
        storyModeBattleWins = 0;
        storyModeTotalWins = 0;
        storyModeTotalLosses = 0;
        storyModeHazardLimbs = 0;
        storyModeComboStreakFailed = false;
        storyModeLostALimb = false;
        gutsMovesConfirmed = 0;
        gutsMovesAttempted = 0;
        enduranceMatchLosses = 0;
        specialConditions[0] = false;
        specialConditions[1] = false;
        storyModeAltOutro = false;
    }
    void SetupStoryG2UData()
    {
        //Search in G2U using the given key
        Google2u.G2U_StoryRow _opponentRow = Google2u.G2U_Story.Instance.GetRow("Op_" + Singleton<FlowControl>.instance.storyModeSection);
        // Row keys are a prefix plus the section number; at section 3 they are Op_3, Stage_3,
        // Preset_3 and WwiseVO_3.
        Google2u.G2U_StoryRow _stageRow = Google2u.G2U_Story.Instance.GetRow("Stage_" + Singleton<FlowControl>.instance.storyModeSection);
        Google2u.G2U_StoryRow _presetRow = Google2u.G2U_Story.Instance.GetRow("Preset_" + Singleton<FlowControl>.instance.storyModeSection);
        Google2u.G2U_StoryRow _wwiseRow = Google2u.G2U_Story.Instance.GetRow("WwiseVO_" + Singleton<FlowControl>.instance.storyModeSection);

        // The battle index is zeroed first because SetInfos reads the opponent at this index.
        storyModeBattleIndex = 0;

        // Each character reads its own column in all four rows; Samuel uses _Story_Sam and Ana
        // uses _Story_Anita.
        switch (Singleton<FlowControl>.instance.selectedCharP1)
        {
            case Characters.Jack:
                // The opponent cell may list several comma-separated names, and more than one
                // makes this a double-fight section.
                string[] _enemyCharListJack = _opponentRow._Story_Jack.Split(',');
                SetInfos(_enemyCharListJack, _stageRow._Story_Jack, _presetRow._Story_Jack, _wwiseRow._Story_Jack);
                break;

            case Characters.Maromba:
                string[] _enemyCharListMaromba = _opponentRow._Story_Maromba.Split(',');

                SetInfos(_enemyCharListMaromba, _stageRow._Story_Maromba, _presetRow._Story_Maromba, _wwiseRow._Story_Maromba);
                break;

            case Characters.Svet:
                string[] _enemyCharListSvet = _opponentRow._Story_Svet.Split(',');
                SetInfos(_enemyCharListSvet, _stageRow._Story_Svet, _presetRow._Story_Svet, _wwiseRow._Story_Svet);
                break;

            case Characters.Miranda:
                string[] _enemyCharListMiranda = _opponentRow._Story_Miranda.Split(',');
                SetInfos(_enemyCharListMiranda, _stageRow._Story_Miranda, _presetRow._Story_Miranda, _wwiseRow._Story_Miranda);
                break;

            case Characters.Risa:
                string[] _enemyCharListRisa = _opponentRow._Story_Risa.Split(',');
                SetInfos(_enemyCharListRisa, _stageRow._Story_Risa, _presetRow._Story_Risa, _wwiseRow._Story_Risa);
                break;

            case Characters.Samuel:
                string[] _enemyCharListSam = _opponentRow._Story_Sam.Split(',');
                SetInfos(_enemyCharListSam, _stageRow._Story_Sam, _presetRow._Story_Sam, _wwiseRow._Story_Sam);
                break;

            case Characters.Shao:
                string[] _enemyCharListShao = _opponentRow._Story_Shao.Split(',');
                SetInfos(_enemyCharListShao, _stageRow._Story_Shao, _presetRow._Story_Shao, _wwiseRow._Story_Shao);
                break;

            case Characters.Ana:
                string[] _enemyCharListAnita = _opponentRow._Story_Anita.Split(',');
                SetInfos(_enemyCharListAnita, _stageRow._Story_Anita, _presetRow._Story_Anita, _wwiseRow._Story_Anita);
                break;

            case Characters.DBJudge:
                string[] _enemyCharListDBJudge = _opponentRow._Story_DBJudge.Split(',');
                SetInfos(_enemyCharListDBJudge, _stageRow._Story_DBJudge, _presetRow._Story_DBJudge, _wwiseRow._Story_DBJudge);
                break;

            default:
                // A character without a case only logs an error, leaving the previous match
                // settings in place.
                Debug.LogError("Warning! Story Mode - P1 selected character is " + Singleton<FlowControl>.instance.selectedCharP1 +
                    ". If that is not None, a case should be added in code.");
                break;
        }
    }

    public Characters GetOldOpponent(int _index)
    {
        //Search in G2U using the given key
        Google2u.G2U_StoryRow _opponentRow = Google2u.G2U_Story.Instance.GetRow("Op_" + (Singleton<FlowControl>.instance.storyModeSection - 1));
        // Reads the rows of the previous section, so at section 4 it looks up Op_3.
        Google2u.G2U_StoryRow _stageRow = Google2u.G2U_Story.Instance.GetRow("Stage_" + (Singleton<FlowControl>.instance.storyModeSection - 1));
        Google2u.G2U_StoryRow _presetRow = Google2u.G2U_Story.Instance.GetRow("Preset_" + (Singleton<FlowControl>.instance.storyModeSection - 1));

        // Jack is returned when P1's character has no case below.
        Characters _opponent = Characters.Jack;

        switch (Singleton<FlowControl>.instance.selectedCharP1)
        {
            case Characters.Jack:
                // The whole cell is parsed as one enum name, without splitting on commas.
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_Jack);
                break;

            case Characters.Maromba:
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_Maromba);
                break;

            case Characters.Svet:
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_Svet);
                break;

            case Characters.Miranda:
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_Miranda);
                break;

            case Characters.Risa:
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_Risa);
                break;

            case Characters.Samuel:
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_Sam);
                break;

            case Characters.Shao:
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_Shao);
                break;

            case Characters.Ana:
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_Anita);
                break;

            case Characters.DBJudge:
                _opponent = (Characters)System.Enum.Parse(typeof(Characters), _opponentRow._Story_DBJudge);
                break;

            default:
                Debug.LogError("Warning! Story Mode - P1 selected character is " + Singleton<FlowControl>.instance.selectedCharP1 +
                    ". If that is not None, a case should be added in code.");
                break;
        }

        return _opponent;
    }

    void SetInfos(string[] _opponent, string _stage, string _preset, string _wwiseID)
    {
        // P2 becomes the opponent at storyModeBattleIndex. Enum.Parse throws if the cell text is
        // not a Characters name.
        selectedCharP2 = (Characters)System.Enum.Parse(typeof(Characters), _opponent[storyModeBattleIndex]);
        Stages _stg = (Stages)System.Enum.Parse(typeof(Stages), _stage);
        ChangeGameplayScene(_stg);
        SetPreset((PresetLevel)System.Enum.Parse(typeof(PresetLevel), _preset));
        // Story stages always use Sunset and Clear, which select the day-sun audio state.
        SetAudioStageNames(_stg, StageVisualTime.Sunset, StageVisualWeather.Clear);
        storymodeVoiceOverID = _wwiseID;

        // For a cell of Jack,Risa, P2 is Jack, the index moves to 1, doubleFightSection is set and
        // storyModeOpponent becomes [Jack, Risa].
        if (_opponent.Length > 1)
        {
            storyModeBattleIndex += 1;
            doubleFightSection = true;
            SetDoubleFightInfo(_opponent);
        }
        else
        {
            doubleFightSection = false;
        }
    }

    void SetDoubleFightInfo(string[] _opponents)
    {
        // Allocates a new array on each call, sized to the opponent list, and parses each name in
        // order.
        storyModeOpponent = new Characters[_opponents.Length];
        for(int i = 0; i < _opponents.Length; i++)
        {
            storyModeOpponent[i] = (Characters)System.Enum.Parse(typeof(Characters), _opponents[i]);
        }
    }

    public void SetStoryModeEnding()
    {
        endingStoryMode = true;
    }

    //Audio
    public void SetAudioStageNames(Stages _stage, StageVisualTime _time, StageVisualWeather _weather)
    {
        // Each stage with a case copies its music event and its background event list into a new
        // array. A stage without a case, such as the tutorial stage, keeps the previous musicName
        // and bgmListName.
        switch (_stage)
        {
            //Last Resort
            case Stages.LastResort:
                musicName = audioStageInfo.lastResortMusicEvent;
                bgmListName = new string[audioStageInfo.lastResortBGEvent.Count];
                for (int i = 0; i < audioStageInfo.lastResortBGEvent.Count; i++)
                {
                    bgmListName[i] = audioStageInfo.lastResortBGEvent[i];
                }
                break;
            case Stages.TroningStage:
                musicName = audioStageInfo.trainingMusicEvent;
                bgmListName = new string[audioStageInfo.trainingBGEvent.Count];
                for (int i = 0; i < audioStageInfo.trainingBGEvent.Count; i++)
                {
                    bgmListName[i] = audioStageInfo.trainingBGEvent[i];
                }
                break;
            case Stages.Goryland:
                musicName = audioStageInfo.themeParkEvent;
                bgmListName = new string[audioStageInfo.themeParkBGEvent.Count];
                for (int i = 0; i < audioStageInfo.themeParkBGEvent.Count; i++)
                {
                    bgmListName[i] = audioStageInfo.themeParkBGEvent[i];
                }
                break;
            case Stages.VIPGig:
                musicName = audioStageInfo.vipGigEvent;
                bgmListName = new string[audioStageInfo.vipGigBGEvent.Count];
                for (int i = 0; i < audioStageInfo.vipGigBGEvent.Count; i++)
                {
                    bgmListName[i] = audioStageInfo.vipGigBGEvent[i];
                }
                break;
            case Stages.CrimsonStreet:
                musicName = audioStageInfo.crimsonStreetEvent;
                bgmListName = new string[audioStageInfo.crimsonStreetBGEvent.Count];
                for (int i = 0; i < audioStageInfo.crimsonStreetBGEvent.Count; i++)
                {
                    bgmListName[i] = audioStageInfo.crimsonStreetBGEvent[i];
                }
                break;

        }

        // The state group is set for every stage, including those with no case above.
        stateGroup = audioStageInfo.stateGroup;


        // Only Night counts as night; a time value not listed leaves isDay false.
        bool isDay = false;
        switch (_time)
        {
            case StageVisualTime.Sunrise:
                isDay = true;
                break;
            case StageVisualTime.Morning:
                isDay = true;
                break;
            case StageVisualTime.Noon:
                isDay = true;
                break;
            case StageVisualTime.Evening:
                isDay = true;
                break;
            case StageVisualTime.Sunset:
                isDay = true;
                break;
            case StageVisualTime.Night:
                isDay = false;
                break;
            case StageVisualTime.Dawn:
                isDay = true;
                break;
        }

        // Clear, Cloud and Fog use the sun states, Rain and Storm the rain states, and Snow the
        // snow states. Any other weather leaves stateName unchanged. For example, Night with Storm
        // gives stateNightRainName.
        switch (_weather)
        {
            case StageVisualWeather.Clear:
                if (isDay)
                {
                    stateName = audioStageInfo.stateDaySunName;
                }
                else
                {
                    stateName = audioStageInfo.stateNightSunName;
                }
                break;
            case StageVisualWeather.Cloud:
                if (isDay)
                {
                    stateName = audioStageInfo.stateDaySunName;
                }
                else
                {
                    stateName = audioStageInfo.stateNightSunName;
                }
                break;
            case StageVisualWeather.Fog:
                if (isDay)
                {
                    stateName = audioStageInfo.stateDaySunName;
                }
                else
                {
                    stateName = audioStageInfo.stateNightSunName;
                }
                break;
            case StageVisualWeather.Rain:
                if (isDay)
                {
                    stateName = audioStageInfo.stateDayRainName;
                }
                else
                {
                    stateName = audioStageInfo.stateNightRainName;
                }
                break;
            case StageVisualWeather.Storm:
                if (isDay)
                {
                    stateName = audioStageInfo.stateDayRainName;
                }
                else
                {
                    stateName = audioStageInfo.stateNightRainName;
                }
                break;
            case StageVisualWeather.Snow:
                if (isDay)
                {
                    stateName = audioStageInfo.stateDaySnowName;
                }
                else
                {
                    stateName = audioStageInfo.stateNightSnowName;
                }
                break;
        }
    }
    #endregion

    #region Progress

    /// <summary>
    /// Adds to the stored fan count, or starts from the amount itself when no count exists; 1000
    /// fans plus 500 gives 1500. The value is held in memory only until a later SaveData writes it.
    /// </summary>
    public void AddFans(int _amount)
    {
        if (gutsData.longs.ContainsKey("gen_Fans"))
        {
            gutsData.longs["gen_Fans"] += _amount;
            SetLongData("gen_Fans", gutsData.longs["gen_Fans"]);
        }
        else
        {
            SetLongData("gen_Fans", _amount);
        }
    }

    /// <summary>
    /// Same pattern as AddFans, applied to gen_Money, and also not saved.
    /// </summary>
    public void AddMoney(int _amount)
    {
        if (gutsData.ints.ContainsKey("gen_Money"))
        {
            gutsData.ints["gen_Money"] += _amount;
            SetIntData("gen_Money", gutsData.ints["gen_Money"]);
        }
        else
        {
            SetIntData("gen_Money", _amount);
        }
    }

    public void AddProgress(string _key)
    {
        // The counter is stored under the key plus _prog. A missing counter reads as 0, so the
        // first call stores 1. Not saved here.
        SetIntData(_key + "_prog", GetIntData(_key + "_prog") + 1);
    }

    /// <summary>
    /// Divides the stored counter by the target in the achievements table, capped at 1. With a
    /// target of 10, a counter of 3 gives 0.3 and 12 gives 1. A zero counter returns 1 or 0 from
    /// the achievement flag, without reading the table.
    /// </summary>
    public float GetProgressPercentage(string _key)//retorna entre 0 e 1
    {
        if (GetIntData(_key + "_prog") == 0)
        {
            if (GetAchievementData(_key))
                return 1;
            else
                return 0;
        }
        else
        {
            // float.Parse throws if the table's progress cell is empty or not a number.
            float progressRatio = GetIntData(_key + "_prog") / float.Parse(Google2u.G2U_Achievements.Instance.GetRow(_key)._achiev_progress);
            if (progressRatio > 1)
                progressRatio = 1;

            return progressRatio;
        }
    }

    /// <summary>
    /// An empty or missing progress cell yields 0 instead of being parsed.
    /// </summary>
    public float GetMaxProgress(string _key)
    {
        if (!string.IsNullOrEmpty(Google2u.G2U_Achievements.Instance.GetRow(_key)._achiev_progress))
            return float.Parse(Google2u.G2U_Achievements.Instance.GetRow(_key)._achiev_progress);
        else
            return 0;
    }

    /// <summary>
    /// With no progress counted this returns 1 without reading the table; otherwise it returns the
    /// table's target.
    /// </summary>
    public float GetTotalProgress(string _key)
    {
        if (GetIntData(_key + "_prog") == 0)
        {
            return 1;
        }
        else
        {
            return float.Parse(Google2u.G2U_Achievements.Instance.GetRow(_key)._achiev_progress);
        }
    }

    /// <summary>
    /// Creates or overwrites the entry in memory only; nothing is saved.
    /// </summary>
    public void SetIntData(string _key, int _value)
    {
        if (gutsData.ints.ContainsKey(_key))
            gutsData.ints[_key] = _value;
        else
            gutsData.ints.Add(_key, _value);


    }

    /// <summary>
    /// A missing key reads as 0, and the other numeric getters use the same default.
    /// </summary>
    public int GetIntData(string _key)
    {
        if (gutsData.ints.ContainsKey(_key))
            return gutsData.ints[_key];
        return 0;
    }

    /// <summary>
    /// Adds _value to the stored money and saves. A negative value lowers it: 500 with -200 gives
    /// 300.
    /// </summary>
    public void Debit(int _value)
    {
        if (gutsData.ints.ContainsKey("gen_Money"))
            gutsData.ints["gen_Money"] = GetIntData("gen_Money") + _value;
        else
            gutsData.ints.Add("gen_Money", GetIntData("gen_Money") + _value);
        SaveData();
    }

    /// <summary>
    /// Saves directly through the save manager, which has the same effect as SaveData.
    /// </summary>
    public void SetLanguageData(int _value)
    {
        if (gutsData.language.ContainsKey("Language"))
            gutsData.language["Language"] = _value;
        else
            gutsData.language.Add("Language", _value);
        saveLoadManager.Save(gutsData);
    }

    public int GetLanguageData()
    {
        // Language defaults to 0 when unset.
        if (gutsData.language.ContainsKey("Language"))
            return gutsData.language["Language"];
        return 0;
    }

    /// <summary>
    /// Checks for any key in the language dictionary, not only the one used by SetLanguageData and
    /// GetLanguageData.
    /// </summary>
    public bool CheckLanguageDataKey(string _key)
    {
        return gutsData.language.ContainsKey(_key);
    }

    public int GetTotalMoney()
    {
        if (gutsData.ints.ContainsKey("gen_Money"))
            return gutsData.ints["gen_Money"];
        return 0;
    }

    /// <summary>
    /// In memory only, like SetIntData.
    /// </summary>
    public void SetLongData(string _key, long _value)
    {
        if (gutsData.longs.ContainsKey(_key))
            gutsData.longs[_key] = _value;
        else
            gutsData.longs.Add(_key, _value);
    }

    public long GetLongData(string _key)
    {
        if (gutsData.longs.ContainsKey(_key))
            return gutsData.longs[_key];
        return 0;
    }

    public long GetTotalFans()
    {
        if (gutsData.longs.ContainsKey("gen_Fans"))
            return gutsData.longs["gen_Fans"];
        return 0;
    }

    /// <summary>
    /// In memory only, so callers must save.
    /// </summary>
    public void SetAchievementData(string _key, bool _value)
    {
        if (gutsData.achievements.ContainsKey(_key))
            gutsData.achievements[_key] = _value;
        else
            gutsData.achievements.Add(_key, _value);
    }

    public bool GetAchievementData(string _key)
    {
        if (gutsData.achievements.ContainsKey(_key))
            return gutsData.achievements[_key];
        return false;
    }

    /// <summary>
    /// Reads an achievement flag from a separate GutsData, such as the demo save; a missing key
    /// reads as false.
    /// </summary>
    public bool GetAchievementDataDemo(string _key, GutsData _gutsDataDemo)
    {
        if (_gutsDataDemo.achievements.ContainsKey(_key))
            return _gutsDataDemo.achievements[_key];
        return false;
    }

    public void SetAwardData(string _key, bool _value)
    {
        // The awards dictionary is created on first use, because CheckData does not create it.
        if (gutsData.awards == null)
            gutsData.awards = new Dictionary<string, bool>();
        if (gutsData.awards.ContainsKey(_key))
            gutsData.awards[_key] = _value;
        else
            gutsData.awards.Add(_key, _value);
    }

    /// <summary>
    /// Even this getter creates the dictionary when it is missing, so reading it has that side
    /// effect.
    /// </summary>
    public bool GetAwardtData(string _key)
    {
        if (gutsData.awards == null)
            gutsData.awards = new Dictionary<string, bool>();
        if (gutsData.awards.ContainsKey(_key))
            return gutsData.awards[_key];
        return false;
    }

    /// <summary>
    /// Unlike the other generic setters, this one saves to disk on every call.
    /// </summary>
    public void SetUnlockableData(string _key, bool _value)
    {
        if (gutsData.unlockables.ContainsKey(_key))
            gutsData.unlockables[_key] = _value;
        else
            gutsData.unlockables.Add(_key, _value);
        SaveData();
    }

    public bool GetUnlockableData(string _key)
    {
        if (gutsData.unlockables.ContainsKey(_key))
            return gutsData.unlockables[_key];
        return false;
    }

    /// <summary>
    /// The key format is gutsMoves_ plus the type, an underscore and the character name, so type A
    /// for Jack gives gutsMoves_A_Jack. Stores the caller's array itself, without saving.
    /// </summary>
    public void SaveGutsMoves(Characters character, bool[] gutsMoves, string type)
    {
        if (gutsData.gutsMoves.ContainsKey("gutsMoves_" + type + "_" + character.ToString()))
            gutsData.gutsMoves["gutsMoves_" + type + "_" + character.ToString()] = gutsMoves;
        else
            gutsData.gutsMoves.Add("gutsMoves_" + type + "_" + character.ToString(), gutsMoves);
    }

    /// <summary>
    /// A missing entry gives a new all-false array of 12. A stored entry returns the same array
    /// instance held in the save data.
    /// </summary>
    public bool[] LoadGutsMoves(Characters character, string type)
    {
        if (gutsData.gutsMoves.ContainsKey("gutsMoves_" + type + "_" + character.ToString()))
            return gutsData.gutsMoves["gutsMoves_" + type + "_" + character.ToString()];
        return new bool[12];
    }

    /// <summary>
    /// Stored under stances_ plus the character name, in memory only.
    /// </summary>
    public void SaveStances(Characters character, bool[] stances)
    {
        if (gutsData.stances.ContainsKey("stances_" + character.ToString()))
            gutsData.stances["stances_" + character.ToString()] = stances;
        else
            gutsData.stances.Add("stances_" + character.ToString(), stances);
    }

    public bool[] LoadStances(Characters character)
    {
        if (gutsData.stances.ContainsKey("stances_" + character.ToString()))
            return gutsData.stances["stances_" + character.ToString()];
        // A missing entry gives a new all-false array of 15.
        return new bool[15];
    }

    /// <summary>
    /// The key is binding_ plus the index and the suffix, with no separator, so index 1 with
    /// Keyboard gives binding_1Keyboard. Not saved here.
    /// </summary>
    public void SaveBindings(int _index, Dictionary<InputControlType, string> _controller, string keyboardOrController)
    {
        if (gutsData.bindingControllers.ContainsKey("binding_" + _index + keyboardOrController))
            gutsData.bindingControllers["binding_" + _index + keyboardOrController] = _controller;
        else
            gutsData.bindingControllers.Add("binding_" + _index + keyboardOrController, _controller);
    }

    public Dictionary<InputControlType, string> LoadBindings(int _index, string keyboardOrController)
    {
        if (gutsData.bindingControllers.ContainsKey("binding_" + _index + keyboardOrController))
            return gutsData.bindingControllers["binding_" + _index + keyboardOrController];
        // A missing binding yields an empty dictionary rather than null.
        return new Dictionary<InputControlType, string>();
    }

    /// <summary>
    /// From here on, each settings setter saves to disk immediately after writing.
    /// </summary>
    public void SetHazardIndicator(bool _value)
    {
        if (gutsData.hazardIndicator.ContainsKey("stt_haz"))
            gutsData.hazardIndicator["stt_haz"] = _value;
        else
            gutsData.hazardIndicator.Add("stt_haz", _value);
        SaveData();
    }

    public bool GetHazardIndicator()
    {
        if (gutsData.hazardIndicator.ContainsKey("stt_haz"))
            return gutsData.hazardIndicator["stt_haz"];
        // Defaults to true when unset, as do the twitter, vsync, shadow and fog getters.
        return true;
    }

    public void SetTwitterIndicator(bool _value)
    {
        if (gutsData.twitterIndicator.ContainsKey("stt_tt"))
            gutsData.twitterIndicator["stt_tt"] = _value;
        else
            gutsData.twitterIndicator.Add("stt_tt", _value);
        SaveData();
    }

    public bool GetTwitterIndicator()
    {
        if (gutsData.twitterIndicator.ContainsKey("stt_tt"))
            return gutsData.twitterIndicator["stt_tt"];
        return true;
    }

    public void SetDifficulty(AIDifficultyLevel _value)
    {
        if (gutsData.cpudifficulty.ContainsKey("stt_difficulty"))
            gutsData.cpudifficulty["stt_difficulty"] = _value;
        else
            gutsData.cpudifficulty.Add("stt_difficulty", _value);
        SaveData();
    }

    /// <summary>
    /// Defaults to Normal; StartFlow copies the result into chosenDifficulty.
    /// </summary>
    public AIDifficultyLevel GetDifficulty()
    {
        if (gutsData.cpudifficulty.ContainsKey("stt_difficulty"))
            return gutsData.cpudifficulty["stt_difficulty"];
        return AIDifficultyLevel.Normal;
    }

    public void SetScreenMode(MenuSettingsScreenMode _value)
    {
        if (gutsData.screenMode.ContainsKey("stt_screenmode"))
            gutsData.screenMode["stt_screenmode"] = _value;
        else
            gutsData.screenMode.Add("stt_screenmode", _value);
        SaveData();
    }

    public MenuSettingsScreenMode GetScreenMode()
    {
        if (gutsData.screenMode.ContainsKey("stt_screenmode"))
            return gutsData.screenMode["stt_screenmode"];
        // Defaults to fullscreen, so OnApplicationFocus also acts when nothing has been saved.
        return MenuSettingsScreenMode.fullscreen;
    }

    public void SetVsync(bool _value)
    {
        if (gutsData.vsync.ContainsKey("stt_vsync"))
            gutsData.vsync["stt_vsync"] = _value;
        else
            gutsData.vsync.Add("stt_vsync", _value);
        SaveData();
    }

    public bool GetVsync()
    {
        if (gutsData.vsync.ContainsKey("stt_vsync"))
            return gutsData.vsync["stt_vsync"];
        return true;
    }

    public void SetShadows(bool _value)
    {
        if (gutsData.shadows.ContainsKey("stt_shadows"))
            gutsData.shadows["stt_shadows"] = _value;
        else
            gutsData.shadows.Add("stt_shadows", _value);
        SaveData();
    }

    public bool GetShadows()
    {
        if (gutsData.shadows.ContainsKey("stt_shadows"))
            return gutsData.shadows["stt_shadows"];
        return true;
    }

    public void SetFog(bool _value)
    {
        if (gutsData.fog.ContainsKey("stt_fog"))
            gutsData.fog["stt_fog"] = _value;
        else
            gutsData.fog.Add("stt_fog", _value);
        SaveData();
    }

    public bool GetFog()
    {
        if (gutsData.fog.ContainsKey("stt_fog"))
            return gutsData.fog["stt_fog"];
        return true;
    }

    public void SetAspectRatio(AspectRatio _value)
    {
        if (gutsData.aspectratio.ContainsKey("stt_aspect"))
            gutsData.aspectratio["stt_aspect"] = _value;
        else
            gutsData.aspectratio.Add("stt_aspect", _value);
        SaveData();
    }

    public AspectRatio GetAspectRatio()
    {
        if (gutsData.aspectratio.ContainsKey("stt_aspect"))
            return gutsData.aspectratio["stt_aspect"];
        // With no saved ratio, one is derived from GetResolution. 2560x1080 (about 2.37) gives
        // 21:9, 1920x1080 (1.78) gives 16:9, 1920x1200 (1.6) gives 16:10, and 1024x768 (1.33)
        // falls through to 16:9.
        float _aspectValue = GetResolution().x / GetResolution().y;
        if (_aspectValue >= 2.3f)
            return AspectRatio.AR21_9;
        else if (_aspectValue >= 1.7f)
            return AspectRatio.AR16_9;
        else if (_aspectValue >= 1.6f)
            return AspectRatio.AR16_10;
        return AspectRatio.AR16_9;
    }

    public void SetResolution(Vector2 _resolution)
    {
        // Stored as a two-element float array, width then height.
        float[] _aux = new float[2];
        _aux[0] = _resolution.x;
        _aux[1] = _resolution.y;
        if (gutsData.resolution.ContainsKey("stt_resolution"))
            gutsData.resolution["stt_resolution"] = _aux;
        else
            gutsData.resolution.Add("stt_resolution", _aux);
        SaveData();
    }

    public Vector2 GetResolution()
    {
        if (gutsData.resolution.ContainsKey("stt_resolution"))
            return new Vector2(gutsData.resolution["stt_resolution"][0], gutsData.resolution["stt_resolution"][1]);
        // Without a saved value, this is the current screen resolution from
        // Screen.currentResolution.
        return new Vector2((float)Screen.currentResolution.width, (float)Screen.currentResolution.height);
    }

    public void SetGeneralQuality(QualitySettingsCustom _quality)
    {
        if (gutsData.generalquality.ContainsKey("stt_generalquality"))
            gutsData.generalquality["stt_generalquality"] = _quality;
        else
            gutsData.generalquality.Add("stt_generalquality", _quality);
        SaveData();
    }

    public QualitySettingsCustom GetGeneralQuality()
    {
        if (gutsData.generalquality.ContainsKey("stt_generalquality"))
            return gutsData.generalquality["stt_generalquality"];
        // General, texture and lighting quality all default to VeryHigh.
        return QualitySettingsCustom.VeryHigh;
    }

    public int GetGeneralQualityIndex()
    {
        // Maps VeryLow through VeryHigh to 0 through 4; any other value gives 0.
        int x = 0;
        switch (GetGeneralQuality())
        {
            case QualitySettingsCustom.VeryLow:
                x = 0;
                break;
            case QualitySettingsCustom.Low:
                x = 1;
                break;
            case QualitySettingsCustom.Medium:
                x = 2;
                break;
            case QualitySettingsCustom.High:
                x = 3;
                break;
            case QualitySettingsCustom.VeryHigh:
                x = 4;
                break;
        }
        return x;
    }

    public void SetTextureQuality(QualitySettingsCustom _quality)
    {
        if (gutsData.texturequality.ContainsKey("stt_texturequality"))
            gutsData.texturequality["stt_texturequality"] = _quality;
        else
            gutsData.texturequality.Add("stt_texturequality", _quality);
        SaveData();
    }

    public QualitySettingsCustom GetTextureQuality()
    {
        if (gutsData.texturequality.ContainsKey("stt_texturequality"))
            return gutsData.texturequality["stt_texturequality"];
        return QualitySettingsCustom.VeryHigh;
    }

    public void SetLightQuality(QualitySettingsCustom _quality)
    {
        if (gutsData.lightingquality.ContainsKey("stt_lightingquality"))
            gutsData.lightingquality["stt_lightingquality"] = _quality;
        else
            gutsData.lightingquality.Add("stt_lightingquality", _quality);
        SaveData();
    }

    public QualitySettingsCustom GetLightQuality()
    {
        if (gutsData.lightingquality.ContainsKey("stt_lightingquality"))
            return gutsData.lightingquality["stt_lightingquality"];
        return QualitySettingsCustom.VeryHigh;
    }

    public void SetAudioSettings(SettingsOption _option, int _value)//0 to 100 int
    {
        // Negative values become 0, while values above 100 are stored as given. The save runs even
        // when the option has no case.
        if (_value < 0)
            _value = 0;
        switch (_option)
        {
            case SettingsOption.MasterVolume:
                if (gutsData.masterVolume.ContainsKey("stt_volume_master"))
                    gutsData.masterVolume["stt_volume_master"] = _value;
                else
                    gutsData.masterVolume.Add("stt_volume_master", _value);
                break;
            case SettingsOption.MusicVolume:
                if (gutsData.musicVolume.ContainsKey("stt_volume_music"))
                    gutsData.musicVolume["stt_volume_music"] = _value;
                else
                    gutsData.musicVolume.Add("stt_volume_music", _value);
                break;
            case SettingsOption.AmbientVolume:
                if (gutsData.ambientVolume.ContainsKey("stt_volume_ambient"))
                    gutsData.ambientVolume["stt_volume_ambient"] = _value;
                else
                    gutsData.ambientVolume.Add("stt_volume_ambient", _value);
                break;
            case SettingsOption.AnnouncerVolume:
                if (gutsData.announcerVolume.ContainsKey("stt_volume_announcer"))
                    gutsData.announcerVolume["stt_volume_announcer"] = _value;
                else
                    gutsData.announcerVolume.Add("stt_volume_announcer", _value);
                break;
            case SettingsOption.VoiceVolume:
                if (gutsData.voiceVolume.ContainsKey("stt_volume_voice"))
                    gutsData.voiceVolume["stt_volume_voice"] = _value;
                else
                    gutsData.voiceVolume.Add("stt_volume_voice", _value);
                break;
            case SettingsOption.SFXVolume:
                if (gutsData.sfxVolume.ContainsKey("stt_volume_sfx"))
                    gutsData.sfxVolume["stt_volume_sfx"] = _value;
                else
                    gutsData.sfxVolume.Add("stt_volume_sfx", _value);
                break;
        }
        SaveData();
    }

    public int GetAudioSettings(SettingsOption _option)//0 to 100 int
    {
        // Music defaults to 80 and every other volume to 100; an option with no case also returns
        // 100.
        switch (_option)
        {
            case SettingsOption.MasterVolume:
                if (gutsData.masterVolume.ContainsKey("stt_volume_master"))
                    return gutsData.masterVolume["stt_volume_master"];
                return 100;
            case SettingsOption.MusicVolume:
                if (gutsData.musicVolume.ContainsKey("stt_volume_music"))
                    return gutsData.musicVolume["stt_volume_music"];
                return 80;
            case SettingsOption.AmbientVolume:
                if (gutsData.ambientVolume.ContainsKey("stt_volume_ambient"))
                    return gutsData.ambientVolume["stt_volume_ambient"];
                return 100;
            case SettingsOption.AnnouncerVolume:
                if (gutsData.announcerVolume.ContainsKey("stt_volume_announcer"))
                    return gutsData.announcerVolume["stt_volume_announcer"];
                return 100;
            case SettingsOption.VoiceVolume:
                if (gutsData.voiceVolume.ContainsKey("stt_volume_voice"))
                    return gutsData.voiceVolume["stt_volume_voice"];
                return 100;
            case SettingsOption.SFXVolume:
                if (gutsData.sfxVolume.ContainsKey("stt_volume_sfx"))
                    return gutsData.sfxVolume["stt_volume_sfx"];
                return 100;
        }
        return 100;
    }

    /// <summary>
    /// True only for the two online modes; local versus does not count.
    /// </summary>
    public bool IsMultiplayerMode { get { return gameMode == GameModeType.Multiplayer_OnlineNormal || gameMode == GameModeType.Multiplayer_OnlineRanked; } }

    /// <summary>
    /// Writes the whole in-memory save through the save manager. Call it after using the setters
    /// that do not save.
    /// </summary>
    public void SaveData()
    {
        saveLoadManager.Save(gutsData);
    }

    /// <summary>
    /// Returns the live object rather than a copy, so changes made through it are included in the
    /// next save.
    /// </summary>
    public GutsData GetData()
    {
        return gutsData;
    }
    #endregion

    public void GoToMultiplayerMode()
    {
        // Flags the multiplayer transition, ends any match and returns to the main menu.
        multiplayerTransition = true;
        ReadyNavigation();
        ChangeScene(Scenes.MainMenu);
    }

    #endregion
}
