/*
 * Manages a stage's hazards during a match: it turns on one of three hazard groups, gives the AI a
 * normalized distance to the nearest eligible hazard, and manages the on-screen hazard indicators
 * and the hazard sound banks. Awake subscribes to the UFE game-begin, opponent-added and round-end
 * events, so Initialize runs when a match begins and the banks are unloaded when each round ends.
 * Initialize reads the hazard level, activates the matching group, collects its HazardScript
 * children, creates the indicators, and then initializes each hazard. Sound banks are loaded on
 * demand through LoadHazardsSB and tracked by per-bank flags. WriteClassSerializedData copies this
 * runtime state into a snapshot for the game-state collector.
 */
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Implements the game-state snapshot interface through WriteClassSerializedData. Every other
/// member is driven by the UFE events wired in Awake or by calls from outside.
/// </summary>
public class HazardsManager : MonoBehaviour,IPrivateSerliazedClass<SerializedDataHazardsManager>
{
    /// <summary>
    /// Found once in Awake. It is the source of player transforms, the shared random generator and
    /// the event subscriptions that OnDestroy removes.
    /// </summary>
    UFE ufe;
    /// <summary>
    /// Must be set before Awake, because the indicator list is only created there. GetHazards reads
    /// it again to decide whether indicators are built.
    /// </summary>
    [Header("Options")]
    public bool hazardIndicatorsActive;

    [Header("References")]
    public GameObject easyHazards;
    public GameObject mediumHazards;
    public GameObject hardHazards;

    /// <summary>
    /// Stays null when the hazard level is None. Initialize and GetNeariestHazardPlayer both check
    /// for that case.
    /// </summary>
    HazardScript[] stageHazards;
    Transform player1;
    Transform player2;

    Vector3 currentNearestHazardPos;
    /// <summary>
    /// Set only by GetNeariestHazardPlayer. GetCurrentNearestHazardGeographicCategory reads it.
    /// </summary>
    HazardScript currentNearestHazard;
    [SerializeField]GameObject hazardIndicatorPrefab;
    [SerializeField] Transform hazardIndicatorUIParent;
    /// <summary>
    /// Indicator instances created by CreateHazardIndicators. The list is null when indicators are
    /// disabled, and the pause, resume and settings methods check for that.
    /// </summary>
    List<GameObject> hazardIndicatorList;
    /// <summary>
    /// The two offsets and the radius are not used here. They are only passed to each indicator
    /// controller along with the camera rect limits.
    /// </summary>
    [Header("Hazard Indicators Config")]
    [Range(0,0.4f)]
    [SerializeField] float camLimitX_Offset;
    [Range(0, 0.4f)]
    [SerializeField] float camLimitY_Offset;
    [Range(0,1000)]
    [SerializeField] float maxRadiusFromCenter;

    /// <summary>
    /// True once any bank load has been requested since the last unload. UnloadBank does nothing
    /// while it is false.
    /// </summary>
    bool _active;
    /// <summary>
    /// The indicator visibility to restore on resume. It is set from the settings, from the first
    /// indicator's state on pause, or by ToggleHazardIndicator.
    /// </summary>
    bool _actualPauseState;

    /// <summary>
    /// Each plain field is recorded under its own name through collector.HashAndCollect. Object
    /// references go through ClassSerializer.Serialize, and the array and list go through
    /// SerializeArray, which writes into data by ref. The name is copied as it is, without being
    /// collected.
    /// </summary>
    public void WriteClassSerializedData(ref SerializedDataHazardsManager data, GameStateCollector collector)
    {
        HazardsManager thiz = this;

        data.hazardIndicatorsActive = collector.HashAndCollect<bool>("hazardIndicatorsActive", this.hazardIndicatorsActive);
        data.currentNearestHazardPos = collector.HashAndCollect<UnityEngine.Vector3>("currentNearestHazardPos", this.currentNearestHazardPos);
        data.camLimitX_Offset = collector.HashAndCollect<float>("camLimitX_Offset", this.camLimitX_Offset);
        data.camLimitY_Offset = collector.HashAndCollect<float>("camLimitY_Offset", this.camLimitY_Offset);
        data.indicatorMinDistance = collector.HashAndCollect<float>("indicatorMinDistance", this.indicatorMinDistance);
        data.indicatorMaxDistance = collector.HashAndCollect<float>("indicatorMaxDistance", this.indicatorMaxDistance);
        data.arrowMinDistance = collector.HashAndCollect<float>("arrowMinDistance", this.arrowMinDistance);
        data.maxRadiusFromCenter = collector.HashAndCollect<float>("maxRadiusFromCenter", this.maxRadiusFromCenter);
        data._actualPauseState = collector.HashAndCollect<bool>("_actualPauseState", this._actualPauseState);
        data.sawSB = collector.HashAndCollect<bool>("sawSB", this.sawSB);
        data.didloSB = collector.HashAndCollect<bool>("didloSB", this.didloSB);
        data.saw2SB = collector.HashAndCollect<bool>("saw2SB", this.saw2SB);
        data.vikingSB = collector.HashAndCollect<bool>("vikingSB", this.vikingSB);
        data.rollerCoasterSB = collector.HashAndCollect<bool>("rollerCoasterSB", this.rollerCoasterSB);
        data.hatSB = collector.HashAndCollect<bool>("hatSB", this.hatSB);
        data.laserSB = collector.HashAndCollect<bool>("laserSB", this.laserSB);
        data.sidefireSB = collector.HashAndCollect<bool>("sidefireSB", this.sidefireSB);
        data.sawCarSB = collector.HashAndCollect<bool>("sawCarSB", this.sawCarSB);
        data.sideCarSB = collector.HashAndCollect<bool>("sideCarSB", this.sideCarSB);
        data.shockBallSB = collector.HashAndCollect<bool>("shockBallSB", this.shockBallSB);
        data.useGUILayout = collector.HashAndCollect<bool>("useGUILayout", this.useGUILayout);
        data.enabled = collector.HashAndCollect<bool>("enabled", this.enabled);
        data.isActiveAndEnabled = collector.HashAndCollect<bool>("isActiveAndEnabled", this.isActiveAndEnabled);
        data.name = gameObject.name;
        data.easyHazards = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.GameObject>("easyHazards", this.easyHazards,collector);
        data.mediumHazards = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.GameObject>("mediumHazards", this.mediumHazards, collector);
        data.hardHazards = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.GameObject>("hardHazards", this.hardHazards, collector);
        data.player1 = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.Transform>("player1", this.player1, collector);
        data.player2 = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.Transform>("player2", this.player2, collector);
        data.currentNearestHazard = Assets.Scripts.GameState.ClassSerializer.Serialize<HazardScript>("currentNearestHazard", this.currentNearestHazard, collector);
        data.hazardIndicatorPrefab = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.GameObject>("hazardIndicatorPrefab", this.hazardIndicatorPrefab, collector);
        data.hazardIndicatorUIParent = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.Transform>("hazardIndicatorUIParent", this.hazardIndicatorUIParent, collector);
        data.transform = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.Transform>("transform", this.transform, collector);
        data.gameObject = Assets.Scripts.GameState.ClassSerializer.Serialize<UnityEngine.GameObject>("gameObject", this.gameObject, collector);
        Assets.Scripts.GameState.ClassSerializer.SerializeArray<HazardScript>("stageHazards", ref data.stageHazards, this.stageHazards, collector);
        Assets.Scripts.GameState.ClassSerializer.SerializeArray<GameObject>("hazardIndicatorList", ref data.hazardIndicatorList, this.hazardIndicatorList, collector);
    }



    #region Sounds
    /// <summary>
    /// One flag per sound bank, set when LoadHazardsSB loads the bank. It keeps each bank from
    /// loading twice until UnloadBank clears all the flags.
    /// </summary>
    bool sawSB;
    bool didloSB;
    bool saw2SB;
    bool vikingSB;
    bool rollerCoasterSB;
    bool hatSB;
    bool laserSB;
    bool sidefireSB;

    bool sawCarSB;
    bool sideCarSB;
    bool shockBallSB;
    #endregion

    /// <summary>
    /// Defaults for the indicator distance settings. They are passed unchanged to each indicator
    /// controller.
    /// </summary>
    [Range(0, 50)]
    [SerializeField] float indicatorMinDistance = 3f;
    [Range(0, 50)]
    [SerializeField] float indicatorMaxDistance = 12f;
    [Range(0, 5)]
    [SerializeField] float arrowMinDistance = 2f;

    private void Awake()
    {
        // Event handlers are attached to the first UFE found. OnDestroy detaches them so a
        // destroyed manager is not called again.
        ufe = FindObjectOfType<UFE>();
        if(hazardIndicatorsActive)
            hazardIndicatorList = new List<GameObject>();

        ufe.OnGameBegin += Initialize;
        ufe.OnOpponentAdded += OpponentAdded;
        ufe.OnRoundEnds += UnloadBanks;
    }

    /// <summary>
    /// Called through OnGameBegin. The character and stage arguments are ignored, and the hazard
    /// level is read from FlowControl instead. Each hazard's own Initialize runs only after the
    /// group is active and its indicators have been created.
    /// </summary>
    public void Initialize(GutsCharacterInfo _player1, GutsCharacterInfo _player2, StageInfo _stage)
    {
        player1 = ufe.GetPlayer1ControlsScript().gameObject.transform;
        player2 = ufe.GetPlayer2ControlsScript().gameObject.transform;
        switch (Singleton<FlowControl>.instance.hazardLevel)
        {
            // With None, no group is activated and stageHazards keeps its previous value, which is
            // null on the first match.
            case HazardLevel.None:
                break;
            case HazardLevel.Easy:
                InitializeEasy();
                break;
            case HazardLevel.Medium:
                InitializeMedium();
                break;
            case HazardLevel.Hard:
                InitializeHard();
                break;
            default:
                break;
        }

        if (stageHazards == null)
            return;

        for (int i = 0; i < stageHazards.Length; i++)
        {
            stageHazards[i].Initialize();
        }
    }
    /// <summary>
    /// Returns the distance to the nearest eligible hazard divided by the round's maxDistance,
    /// clamped to 0..1. For example, a distance of 3 with a maxDistance of 12 gives 0.25. It
    /// returns 1.1, which is above any clamped value, when there are no hazards or none qualify. A
    /// player number of 1 selects player1, and any other value selects player2.
    /// </summary>
    public float GetNeariestHazardPlayer(int _playerNum)
    {
        Transform targetPlayer = null;
        if (_playerNum == 1)
            targetPlayer = player1;
        else
            targetPlayer = player2;

        if (stageHazards != null && stageHazards.Length > 0)
        {
            float distance = float.MaxValue;
            bool isAnyHazardActive = false;
            for (int i = 0; i < stageHazards.Length; i++)
            {
                // Only hazards flagged for AI detection count. A TimedActivation hazard also
                // counts only after it has prepared, while every other type counts as soon as it
                // is detectable.
                if (stageHazards[i].hazardInfo.detectedByAI)
                {
                    if (stageHazards[i].hazardInfo.hazardType != HazardType.TimedActivation ||
                        stageHazards[i].hazardInfo.hazardType == HazardType.TimedActivation && stageHazards[i].hasPrepared)
                    {
                        isAnyHazardActive = true;
                        // The distance is measured to the fixed follow transform when one is set,
                        // and otherwise to the hazard's own position.
                        if (stageHazards[i].hazardInfo.indicatorFollowFixedTransform != null)
                            currentNearestHazardPos = stageHazards[i].hazardInfo.indicatorFollowFixedTransform.position;
                        else
                            currentNearestHazardPos = stageHazards[i].transform.position;

                        float calcDistance = Vector3.Distance(currentNearestHazardPos, targetPlayer.position);
                        // The strict comparison keeps the first hazard found when two are at equal
                        // distance.
                        if (distance > calcDistance)
                        {
                            currentNearestHazard = stageHazards[i];
                            distance = calcDistance;
                        }
                    }
                }
            }
            if (isAnyHazardActive)
                return Mathf.Clamp01(distance / UFE.config.roundOptions.maxDistance);
            return 1.1f;
        }
        return 1.1f;
    }

    /// <summary>
    /// Returns the category's enum value as a float. It returns 0 when no nearest hazard has been
    /// found yet.
    /// </summary>
    public float GetCurrentNearestHazardGeographicCategory()
    {
        if(currentNearestHazard != null)
            return (int)currentNearestHazard.hazardInfo.geographicCategory;
        return 0;
    }
    /// <summary>
    /// Replaces player2 with the transform of the newly added opponent, so distances for player 2
    /// follow that character.
    /// </summary>
    private void OpponentAdded(ControlsScript _controlsScript)
    {
        player2 = _controlsScript.transform;
    }

    void InitializeEasy()
    {
        // The group is activated before its hazards are collected. GetComponentsInChildren by
        // default skips inactive objects, so collecting first would miss them.
        easyHazards.SetActive(true);
        GetHazards(easyHazards.transform);
        SettingsHazardIndicator();
    }
    void InitializeMedium()
    {
        mediumHazards.SetActive(true);
        GetHazards(mediumHazards.transform);
        SettingsHazardIndicator();
    }
    void InitializeHard()
    {
        hardHazards.SetActive(true);
        GetHazards(hardHazards.transform);
        SettingsHazardIndicator();
    }
    void GetHazards(Transform _hazards)
    {
        // The order of this array sets the order of the indicators and of the per-hazard
        // Initialize calls.
        stageHazards = _hazards.GetComponentsInChildren<HazardScript>();
        // This log also calls ufe.Random.Next(), so removing it changes how many values are drawn
        // from that generator.
        FrameLog.LogFormat(LogType.Log, "GetHazards {0} {1}", _hazards, ufe.Random.Next());
        foreach (var h in stageHazards)
        {
            FrameLog.Log(h.ToString());
        }

        if (hazardIndicatorsActive)
            CreateHazardIndicators();
    }

    void CreateHazardIndicators()
    {
        // The main camera's viewport rect gives the normalized right and top edges that each
        // indicator uses as its screen limits.
        var camera = UnityEngine.Camera.main;
        float posXLimit = camera.rect.xMax;
        float posYLimit = camera.rect.yMax;


        for (int i = 0;i < stageHazards.Length; i++)
        {
            // Hazards marked deactivateIndicator get no indicator, so the list can be shorter than
            // stageHazards.
            if (!stageHazards[i].hazardInfo.deactivateIndicator) { 
                var hi = Instantiate(hazardIndicatorPrefab,hazardIndicatorUIParent);
                // Resets the scale after parenting to the UI container, so every indicator starts
                // at unit scale.
                hi.transform.localScale = new Vector3(1, 1, 1);
                bool justHaveDanger = stageHazards[i].hazardInfo.hazardType == HazardType.TimedActivation ? true:false;
                
                hi.GetComponent<UI_HazardIndicatorController>().Initialize(ufe, stageHazards[i],posXLimit, camLimitX_Offset, posYLimit, camLimitY_Offset, indicatorMinDistance, indicatorMaxDistance, arrowMinDistance, maxRadiusFromCenter);
                // The list was created in Awake under the same hazardIndicatorsActive check that
                // led to this call.
                hazardIndicatorList.Add(hi);
            }
        }
    }

    /// <summary>
    /// Shows or hides every indicator according to the FlowControl setting. That setting also
    /// becomes the state that ONResume restores.
    /// </summary>
    void SettingsHazardIndicator()
    {
        _actualPauseState = Singleton<FlowControl>.instance.GetHazardIndicator();
        if (hazardIndicatorList == null)
            return;
        for (int i = 0; i < hazardIndicatorList.Count; i++)
        {
            hazardIndicatorList[i].SetActive(Singleton<FlowControl>.instance.GetHazardIndicator());
        }
    }

    /// <summary>
    /// Flips only the stored state. The indicators change on the next ONResume, or on the next
    /// pause and resume pair.
    /// </summary>
    public void ToggleHazardIndicator()
    {
        _actualPauseState = !_actualPauseState;
    }

    /// <summary>
    /// Takes the first indicator's visibility as the state for all of them, then hides every
    /// indicator. ONResume relies on this value, so the two calls are expected in pause-then-resume
    /// order.
    /// </summary>
    public void ONPause()
    {
        if (hazardIndicatorList != null && hazardIndicatorList.Count > 0)
        {
            _actualPauseState = hazardIndicatorList[0].activeSelf;
            for (int i = 0; i < hazardIndicatorList.Count; i++)
            {
                hazardIndicatorList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Applies the stored state to every indicator, including any change made by
    /// ToggleHazardIndicator while paused.
    /// </summary>
    public void ONResume()
    {
        if (hazardIndicatorList != null && hazardIndicatorList.Count > 0)
        {
            for (int i = 0; i < hazardIndicatorList.Count; i++)
            {
                hazardIndicatorList[i].SetActive(_actualPauseState);
            }
        }
    }

    /// <summary>
    /// Sets _active for any ID, so the next UnloadBank runs. Each case loads its bank only if that
    /// bank's flag is clear. IDs without a case load nothing.
    /// </summary>
    public void LoadHazardsSB(HazardIDS _hazardType)
    {
        _active = true;

        switch (_hazardType)
        {
            case HazardIDS.Saw1:
                if (!sawSB)
                {
                    sawSB = true;
                    AkBankManager.LoadBank("gp_hazard_saw", false, false);
                }
                break;
            case HazardIDS.Rolodrill:
                if (!didloSB)
                {
                    didloSB = true;
                    AkBankManager.LoadBank("gp_hazard_dildo", false, false);
                }
                break;                
            case HazardIDS.Saw2:
                if (!saw2SB)
                {
                    saw2SB = true;
                    AkBankManager.LoadBank("gp_hazard_saw_children", false, false);
                }
                break;
            case HazardIDS.Viking:
                if (!vikingSB)
                {
                    vikingSB = true;
                    AkBankManager.LoadBank("gp_hazard_viking", false, false);
                }
                break;
            case HazardIDS.Rollercoaster:
                if (!rollerCoasterSB)
                {
                    rollerCoasterSB = true;
                    AkBankManager.LoadBank("gp_hazard_rollercoaster", false, false);
                }
                break;
            case HazardIDS.Hat:
                if (!hatSB)
                {
                    hatSB = true;
                    AkBankManager.LoadBank("gp_hazard_lawrance_hat", false, false);
                }
                break;
            case HazardIDS.Laser:
                if (!laserSB)
                {
                    laserSB = true;
                    AkBankManager.LoadBank("gp_hazard_laser", false, false);
                }
                break;
            case HazardIDS.Sidefire:
                if (!sidefireSB)
                {
                    sidefireSB = true;
                    AkBankManager.LoadBank("gp_hazard_fire", false, false);
                }
                break;
            case HazardIDS.SawCar:
                if (!sawCarSB)
                {
                    sawCarSB = true;
                    AkBankManager.LoadBank("gp_hazard_crimson_saw", false, false);
                }
                break;
            case HazardIDS.SideCar:
                if (!sideCarSB)
                {
                    sideCarSB = true;
                    AkBankManager.LoadBank("gp_hazard_crimson_car", false, false);
                }
                break;
            case HazardIDS.ShockBall:
                if (!shockBallSB)
                {
                    shockBallSB = true;
                    AkBankManager.LoadBank("gp_hazard_crimson_ball", false, false);
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Both the round-end handler and OnDestroy call this. The _active guard makes a second call
    /// without a new load do nothing.
    /// </summary>
    void UnloadBank()
    {
        if (!_active)
            return;

        _active = false;
        // Only banks whose flag is set are unloaded. The flags are then cleared so banks can load again.
        if (sawSB)
        {
            AkBankManager.UnloadBank("gp_hazard_saw");
        }
        if (didloSB)
        {
            AkBankManager.UnloadBank("gp_hazard_dildo");
        }
        if (saw2SB)
        {
            AkBankManager.UnloadBank("gp_hazard_saw_children");
        }
        if (vikingSB)
        {
            AkBankManager.UnloadBank("gp_hazard_viking");
        }
        if (rollerCoasterSB)
        {
            AkBankManager.UnloadBank("gp_hazard_rollercoaster");
        }
        if (hatSB)
        {
            AkBankManager.UnloadBank("gp_hazard_lawrance_hat");
        }
        if (laserSB)
        {
            AkBankManager.UnloadBank("gp_hazard_laser");
        }
        if (sidefireSB)
        {
            AkBankManager.UnloadBank("gp_hazard_fire");
        }
        if (sawCarSB)
        {
            AkBankManager.UnloadBank("gp_hazard_crimson_saw");
        }
        if (sideCarSB)
        {
            AkBankManager.UnloadBank("gp_hazard_crimson_car");
        }
        if (shockBallSB)
        {
            AkBankManager.UnloadBank("gp_hazard_crimson_ball");
        }
        sawSB = didloSB = saw2SB = vikingSB = rollerCoasterSB = hatSB = laserSB = sidefireSB = sawCarSB = sideCarSB = shockBallSB = false;
    }

    /// <summary>
    /// Adapts UnloadBank to the OnRoundEnds signature. The winner and loser are not used.
    /// </summary>
    void UnloadBanks(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        UnloadBank();
    }
    /// <summary>
    /// Detaches from the UFE events before unloading, so no round-end event can reach this
    /// destroyed component.
    /// </summary>
    void OnDestroy()
    {
        ufe.OnRoundEnds -= UnloadBanks;
        ufe.OnGameBegin -= Initialize;
        ufe.OnOpponentAdded -= OpponentAdded;
        UnloadBank();
    }
}
