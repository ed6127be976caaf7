/*
 * Mirrors StageSelectManager navigation onto stage, preset and custom option buttons, remembering
 * the previous index of each group so a change can unhighlight it. Stage and preset changes
 * refresh an info panel Animator with hazard and object levels read from the StagesPanel table. In
 * online modes a 20-second countdown confirms the stage when it runs out. A sort panel shows both
 * players' stage, preset and intervention picks, with nicknames from MatchmakingController. Awake
 * subscribes to manager and matchmaking events, and OnDestroy detaches handlers.
 */
using UnityEngine;

public class UI_StageSelectScreen : MonoBehaviour {

    /// <summary>
    /// Pairs a custom category button with its option buttons; customSelectObject is indexed by the
    /// custom category index.
    /// </summary>
    [System.Serializable]
    public class CustomSelectObject {
        public UI_StageSelectItem customCategory;
        public UI_StageSelectItem[] customOptionItems;
    }
    public UI_StageSelectItem[] stageSelectItems;
    public UI_StageSelectItem[] presetSelectItems;
    public CustomSelectObject[] customSelectObject;
    public StageSelectManager stageSelectManager;

    public GameObject[] presetsText;
    /// <summary>
    /// Previously highlighted index per group, all starting at 0; lastCustomOptionIndex keeps one
    /// per custom category.
    /// </summary>
    private int lastStageIndex;
    private int lastPresetIndex;
    private int lastCustomCategoryIndex;
    private int[] lastCustomOptionIndex;

    public Animator infoPanelAnim;
    /// <summary>
    /// g2upanel builds its table key from this field, not from its stage argument, so it must be
    /// set before SetPanelInfos runs.
    /// </summary>
    private Stages _actualStage;

    public UILabel interventionToggle;

    [Header("Stage select online")]
    public GameObject stageSelectTimer;
    public UILabel stageTimerLabel;
    public Animator sortStageAnim;
    public GameObject sortStageAGO;
    public UISprite[] stagesSprites;
    public UILabel[] stagesPressets;
    public UILabel[] namesInStage;
    public UILabel[] stagesIntervention;
    private LanguageManager lang;
    /// <summary>
    /// Set to true once the sort panel opens; Update stops the countdown while it is set.
    /// </summary>
    private bool sortingStage;

    /// <summary>
    /// Hashed info panel and sort panel parameters; in g2upanel each integer level is paired with
    /// its matching call trigger.
    /// </summary>
    private int a_intro = Animator.StringToHash("intro");
    private int a_hazard = Animator.StringToHash("hazard");
    private int a_hazardcall = Animator.StringToHash("hazardcall");
    private int a_intervention = Animator.StringToHash("intervention");
    private int a_interventioncall = Animator.StringToHash("interventioncall");
    private int a_obj = Animator.StringToHash("obj");
    private int a_objcall = Animator.StringToHash("objcall");
    private int a_Open = Animator.StringToHash("Open");
    private int a_StagePlayer1 = Animator.StringToHash("StagePlayer1");
    private int a_StagePlayer2 = Animator.StringToHash("StagePlayer2");
    private int a_Close = Animator.StringToHash("Close");

    //Stage sprites
    private readonly string s_lastresort = "igm_scenario1";
    /// <summary>
    /// Sprite names for the sort panel, chosen by GetStageSprite.
    /// </summary>
    private readonly string s_troning = "igm_scenario2";
    private readonly string s_goryland = "igm_scenario3";
    private readonly string s_vipgig = "igm_scenario4";
    private readonly string s_crimson = "igm_scenariosoon";
    //Changing Inter/Hazard presets by online stage selection
    private readonly string s_hard = "diff_1";
    /// <summary>
    /// Language keys for the preset names and panel captions, looked up through lang.UIGetRow.
    /// </summary>
    private readonly string s_medium = "diff_2";
    private readonly string s_easy = "diff_3";
    private readonly string s_intervention = "diff_info3";
    private readonly string s_hazards = "diff_info1";

    /// <summary>
    /// Keys for the localized enable and disable text.
    /// </summary>
    private readonly string on = "set15";//ENABLE
    private readonly string off = "set16";//DISABLE

    void Awake() {

        if (stageSelectManager != null) {
            stageSelectManager.OnChangeSelected += OnChangeSelected;
            stageSelectManager.OnSelectButton += OnSelectButton;
            stageSelectManager.OnEnterScreen += OnEnterScreen;
            stageSelectManager.OnExitScreen += OnExitScreen;
            stageSelectManager.OnSwapScreen += OnSwapScreen;

            stageSelectManager.OnSwapIntervention += StageSelectManager_OnSwapIntervention;

            stageSelectManager.OnStageSelectOnline += OpenSortStage;
        } else {
            print("No Manager in UI_StageSelectScreen");
        }

        // Sized from the manager's customLevel array, one slot per custom category.
        lastCustomOptionIndex = new int[stageSelectManager.customLevel.Length];
        lang = new LanguageManager();
        // Refills the nicknames whenever opponent info arrives, including after the sort panel has
        // opened.
        MatchmakingController.Instance.OnReceivedOponnentInfo += FillOnlineInfos;
    }

    /// <summary>
    /// Redraws the panel for the remembered preset before relabelling the intervention toggle.
    /// </summary>
    void StageSelectManager_OnSwapIntervention(bool value, Stages stage) {
        SetPanelInfos(lastPresetIndex, stage);

        if (value) {
            interventionToggle.text = lang.UIGetRow(on)._TEXT;
        } else {
            interventionToggle.text = lang.UIGetRow(off)._TEXT;
        }
    }

    public void OnChangeSelected(StageNavigationType _navigationType, int _index, int _subIndex, Stages stage) {
        if (_navigationType == StageNavigationType.Stages) {
            // Turning off the old item before lighting the new one keeps it lit when the index
            // repeats.
            stageSelectItems[lastStageIndex].Highlight(false);
            stageSelectItems[_index].Highlight(true);
            lastStageIndex = _index;
            _actualStage = stage;
            SetPanelInfos(lastPresetIndex, stage);
        } else if (_navigationType == StageNavigationType.PresetOptions) {
            presetSelectItems[lastPresetIndex].Highlight(false);
            presetSelectItems[_index].Highlight(true);
            lastPresetIndex = _index;
            SetPanelInfos(lastPresetIndex, stage);

        } else if (_navigationType == StageNavigationType.CustomCategories) {
            customSelectObject[lastCustomCategoryIndex].customCategory.Highlight(false);
            customSelectObject[_index].customCategory.Highlight(true);
            lastCustomCategoryIndex = _index;
        } else if (_navigationType == StageNavigationType.CustomOptions) {
            // Only categories 0 and 1 have option buttons to move; for 2 and 3 the sub index is
            // just remembered. For example, in category 1 going from option 0 to option 2
            // unhighlights customOptionItems[0] and highlights customOptionItems[2].
            if (_index == 0 || _index == 1) {
                customSelectObject[_index].customOptionItems[lastCustomOptionIndex[_index]].Highlight(false);
                customSelectObject[_index].customOptionItems[_subIndex].Highlight(true);
                lastCustomOptionIndex[_index] = _subIndex;
                print(lastCustomOptionIndex[_index]);
            } else if (_index == 2) {
                lastCustomOptionIndex[_index] = _subIndex;
            } else if (_index == 3) {
                lastCustomOptionIndex[_index] = _subIndex;
            }


        }
    }

    /// <summary>
    /// Presses the stage button at _index whatever the navigation type.
    /// </summary>
    public void OnSelectButton(StageNavigationType _navigationType, int _index, int _subIndex, Stages stage) {
        if (stageSelectItems != null) {
            stageSelectItems[_index].Select();
        }
    }

    public void OnEnterScreen(StageNavigationType _navigationType, int _index, int _subIndex, Stages stage) {
        _actualStage = stage;
        infoPanelAnim.SetTrigger(a_intro);
        SetPanelInfos(lastPresetIndex, stage);
        // Here _index picks the preset button, while the stage button lit again is the one in
        // lastStageIndex.
        presetSelectItems[lastPresetIndex].Highlight(false);
        presetSelectItems[_index].Highlight(true);
        if (stageSelectItems != null) {
            stageSelectItems[lastStageIndex].Highlight(true);
        }

        //Timer
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
            Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked) {
            // Only the online normal and ranked modes run the countdown.
            OpenStageSelectTimer();
        }
    }

    /// <summary>
    /// Arms the countdown at 20 seconds; the label shows whole seconds, so 19.7 reads "19".
    /// </summary>
    private void OpenStageSelectTimer() {    
        timerDown = true;
        _timer = 20;
        stageSelectTimer.SetActive(true);
        stageTimerLabel.text = ((int)_timer).ToString();
    }

    public void OpenSortStage(int _value1, int _value2, bool _isP1Choosed, int _presset1, int _presset2, bool _enableInterventionP1, bool _enableInterventionP2) {
        sortingStage = true;
        sortStageAGO.SetActive(true);
        sortStageAnim.SetTrigger(a_Open);
        if (_isP1Choosed) {
            // After 2 seconds the animator plays the chosen player's stage; Invoke finds the
            // method by name, so renaming SortStageP1 or SortStageP2 breaks it without a compile
            // error.
            Invoke("SortStageP1", 2);
        } else {
            Invoke("SortStageP2", 2);
        }

        string[] inter = new string[2];
        // Intervention reads as enabled only when the player turned it on and the preset is not 2,
        // the index mapped to s_easy; enabled with preset 2 shows the disable text.
        if (_enableInterventionP1 && _presset1 != 2) {
            inter[0] = lang.UIGetRow(on)._TEXT;
        } else {
            inter[0] = lang.UIGetRow(off)._TEXT;
        }

        if (_enableInterventionP2 && _presset2 != 2) {
            inter[1] = lang.UIGetRow(on)._TEXT;
        } else {
            inter[1] = lang.UIGetRow(off)._TEXT;
        }

        // Slot 0 gets _value1, _presset1 and inter[0], slot 1 gets the second set, and each
        // caption is joined to its localized value with a space.
        stagesSprites[0].spriteName = GetStageSprite(_value1);
        stagesPressets[0].text = lang.UIGetRow(s_hazards)._TEXT + " " + lang.UIGetRow(GetStagePressetText(_presset1))._TEXT;
        stagesIntervention[0].text = lang.UIGetRow(s_intervention)._TEXT + " " + inter[0];
        stagesSprites[1].spriteName = GetStageSprite(_value2);
        stagesPressets[1].text = lang.UIGetRow(s_hazards)._TEXT + " " + lang.UIGetRow(GetStagePressetText(_presset2))._TEXT;
        stagesIntervention[1].text = lang.UIGetRow(s_intervention)._TEXT + " " + inter[1];

        FillOnlineInfos();
    }

    void FillOnlineInfos() {
        if (MatchmakingController.Instance != null) {
            if (MatchmakingController.Instance.mySelf != null) {
                // A client writes its own nickname to slot 0 and the opponent's to slot 1;
                // otherwise the slots swap.
                namesInStage[MatchmakingController.Instance.isClient ? 0 : 1].text = MatchmakingController.Instance.mySelf.nickName;
            }
            if (MatchmakingController.Instance.opponent != null) {
                namesInStage[!MatchmakingController.Instance.isClient ? 0 : 1].text = MatchmakingController.Instance.opponent.nickName;
            }
        }
    }

    /// <summary>
    /// Maps 0, 1 and 2 to the hard, medium and easy keys; any other index returns an empty string.
    /// </summary>
    private string GetStagePressetText(int _index) {
        string toReturn = string.Empty;
        if (_index == 0) {
            toReturn = s_hard;
        } else if (_index == 1) {
            toReturn = s_medium;
        } else if (_index == 2) {
            toReturn = s_easy;
        }
        return toReturn;
    }

    /// <summary>
    /// The order differs from the field order: 1 gives s_goryland and 4 gives s_troning, and other
    /// indices give an empty sprite name.
    /// </summary>
    private string GetStageSprite(int _index) {
        string toReturn = string.Empty;
        if (_index == 0) {
            toReturn = s_lastresort;
        } else if (_index == 1) {
            toReturn = s_goryland;
        } else if (_index == 2) {
            toReturn = s_vipgig;
        } else if (_index == 3) {
            toReturn = s_crimson;
        } else if (_index == 4) {
            toReturn = s_troning;
        }
        return toReturn;
    }

    void SortStageP1() {
        sortStageAnim.SetTrigger(a_StagePlayer1);
    }

    void SortStageP2() {
        sortStageAnim.SetTrigger(a_StagePlayer2);
    }

    public void OnExitScreen(StageNavigationType _navigationType, int _index, int _subIndex) {

    }

    public void OnSwapScreen(StageNavigationType _navigationType, int _index, int _subIndex) {
    }

    /// <summary>
    /// Hides every preset text so g2upanel can show exactly one.
    /// </summary>
    void DisablePresets() {
        for (int i = 0; i < presetsText.Length; ++i) {
            presetsText[i].SetActive(false);
        }
    }

    void SetPanelInfos(int _index, Stages stage) {
        g2upanel(_index, stage);
    }

    /// <summary>
    /// The row key is the stage enum's name, an underscore and the preset index, so preset 1 reads
    /// row "&lt;name&gt;_1"; its hazard and object cells must parse as integers or int.Parse
    /// throws.
    /// </summary>
    private void g2upanel(int _index, Stages stage) {
        DisablePresets();
        int hazardValue = int.Parse(Google2u.StagesPanel.Instance.GetRow(_actualStage + "_" + _index)._HAZARDS);
        int objectsValue = int.Parse(Google2u.StagesPanel.Instance.GetRow(_actualStage + "_" + _index)._OBJECTS);
        int interValue;

        // With intervention enabled the preset's own text shows; otherwise presetsText[2] shows
        // whatever the preset.
        if (stageSelectManager.enableIntervention) {
            interValue = _index;
            presetsText[_index].SetActive(true);
        } else {
            interValue = _index;
            presetsText[2].SetActive(true);
        }

        infoPanelAnim.SetInteger(a_hazard, hazardValue);
        infoPanelAnim.SetTrigger(a_hazardcall);
        infoPanelAnim.SetInteger(a_obj, objectsValue);
        infoPanelAnim.SetTrigger(a_objcall);
    }

    /// <summary>
    /// In online modes it asks the manager to check the selection and logs the result; in every
    /// mode it stops the countdown.
    /// </summary>
    void TimeOut() {
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
            Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked) {
            bool isClientCaused = stageSelectManager.CheckSelection();
            Debug.Log("Player caused timeout = " + isClientCaused);
        }

        timerDown = false;
        Debug.Log("Timeout!");
    }


    /// <summary>
    /// Seconds left; OpenStageSelectTimer resets it to 20, and timerDown arms it.
    /// </summary>
    private float _timer = 20f;
    private bool timerDown = false;

    void Update() {
        // The countdown only runs while an opponent exists and is not reported at stage selection.
        if (MatchmakingController.Instance.opponent == null || MatchmakingController.Instance.opponent.isAtStageSelection()) {
            return;
        }

        if (timerDown && !sortingStage) {
            _timer -= Time.deltaTime;
            stageTimerLabel.text = ((int)_timer).ToString();
            // Below zero the manager confirms the stage; the manager test is Unity's object check,
            // false when unassigned or destroyed.
            if (_timer < 0 && stageSelectManager) {
                stageSelectManager.ConfirmStage();
            }
        }
    }

    void OnDestroy() {
        if (MatchmakingController.Instance) {
            MatchmakingController.Instance.OnReceivedOponnentInfo -= FillOnlineInfos;
        }

        if (stageSelectManager != null) {
            stageSelectManager.OnChangeSelected -= OnChangeSelected;
            stageSelectManager.OnSelectButton -= OnSelectButton;
            stageSelectManager.OnEnterScreen -= OnEnterScreen;
            stageSelectManager.OnExitScreen -= OnExitScreen;
            stageSelectManager.OnSwapIntervention -= StageSelectManager_OnSwapIntervention;

            stageSelectManager.OnStageSelectOnline -= OpenSortStage;
        } else {
            print("No Manager in UI_StageSelectScreen");
        }
    }
}
