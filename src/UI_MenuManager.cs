/*
 * Runs the shared header and footer of the menu screens. Awake subscribes to events from the main
 * menu, spin-off, character-select and stage-select managers and to FlowControl's state changes,
 * and OnDestroy unsubscribes the same set. The handlers set footer descriptions, header titles
 * chosen by FlowControl's game mode, the back button, and the versus or single top buttons. They
 * also trigger the header animations for intro, return and online matches, and Start plays a fake
 * loading animation while Update refreshes the clock every frame.
 */
using System;
using UnityEngine;

public class UI_MenuManager : MonoBehaviour
{


    [Header("FOOTER DESCRIPTIONS")]
    public UILabel descriptionLabel;
    public GameObject descriptionContainer;

    public MainMenuManager mainmenumanager;
    public SpinOffManager spinoff;


    [Header("HEADER TITLES")]
    public UILabel stageSelectTitle;
    public UILabel charSelectTitle;
    public CharSelectManager charselectmanager;
    public StageSelectManager stageselectmanager;

    [Header("BACK BUTTON")]
    public GameObject backbtn;


    [Header("TOP BUTTONS")]
    public GameObject versusButtons;
    public GameObject[] singleButtons;

    [Header("TIME OF THE DAY")]
    public UILabel clockLabel;






    [Header("INTRO")]
    public Animator intronAnim;
    public Animator fakeLoadingAnim;
    public Animator headerAnim;
    public GameObject[] introObjs;
    public GameObject fakeLoadingObj;

    /// <summary>
    /// Created in Awake and used by every text lookup, so no handler may run before Awake.
    /// </summary>
    LanguageManager lang;
    /// <summary>
    /// Set by ShowUIOnlineMatch so that CloseUIOnlineMatch plays the online out-animations only
    /// when their in-animations were played.
    /// </summary>
    bool _isOnlineMatch;


    #region OPTIMIZACIÓN DE ANIMATOR X NOMBRE DE ANIM

    readonly int a_introTrigger = Animator.StringToHash("started_pressed");
    readonly int a_showIntro = Animator.StringToHash("showintro");
    readonly int a_loadingOff = Animator.StringToHash("loading_off");
    readonly int a_uion = Animator.StringToHash("interface_on");
    readonly int a_uioff = Animator.StringToHash("interface_off");

    readonly int a_onlineNav_in = Animator.StringToHash("onlineNav_in");
    readonly int a_onlineNav_out = Animator.StringToHash("onlineNav_out");
    readonly int a_onlinePlayer1_in = Animator.StringToHash("onlinePlayer1_in");
    readonly int a_onlinePlayer1_out = Animator.StringToHash("onlinePlayer1_out");
    readonly int a_onlinePlayer2_in = Animator.StringToHash("onlinePlayer2_in");
    readonly int a_onlinePlayer2_out = Animator.StringToHash("onlinePlayer2_out");


    #endregion


    /// <summary>
    /// Trigger names used by OpenFakeLoading: IntroMenu for the first entry into the menu,
    /// GameplayMenu for later ones.
    /// </summary>
    readonly int a_introMenu = Animator.StringToHash("IntroMenu");
    readonly int a_gameplayMenu = Animator.StringToHash("GameplayMenu");




    void Awake()
    {
        lang = new LanguageManager();


        // Several handlers are overloaded. For each +=, C# binds the overload whose parameters
        // match that event's delegate, so ShowBackBtn and HideVersusButtons reach different
        // overloads from different managers.
        mainmenumanager.OnDescriptionChange += SetDescriptions;
        mainmenumanager.OnExitScreen += DisableDescriptions;

        spinoff.OnDescriptionChange += SetDescriptions;
        spinoff.OnSelectButton += DisableDescriptions;


        charselectmanager.OnTitleChange += SetHeaderTitleSCharSelect;
        stageselectmanager.OnTitleChange += SetHeaderTitleStage;



        mainmenumanager.OnExitScreen += ShowBackBtn;
        mainmenumanager.OnEnterScreen += CloseBackBtn;
        charselectmanager.OnEnterScreen += ShowBackBtn;
        stageselectmanager.OnEnterScreen += ShowBackBtn;



        // FlowControl.instance is checked here, but Start and most handlers read it without a
        // check, so the instance has to exist while this menu runs.
        if (FlowControl.instance != null)
        {
            FlowControl.instance.OnNewState += ShowIntro;
        }

        charselectmanager.OnReturnScreen += ShowVersusButtons;
        charselectmanager.OnSetupScreen += ShowVersusButtons;

        charselectmanager.OnStageSelect += HideVersusButtons;
        mainmenumanager.OnEnterScreen += HideVersusButtons;
        spinoff.OnEnterScreen += HideVersusButtons;

        // The clock is filled once in Awake so the label is already correct on the first rendered
        // frame, before Update runs.
        UpdateClock();

    }

    void Start() {
		// introPassed lives on the shared FlowControl instance, so only the first Start that finds
		// it false plays the intro path. On that path the fake loading opens with type 0,
		// CloseFakeLoading runs after 2 s and schedules IntroAnim 1 s later, so the intro trigger
		// fires about 3 s after Start. Every later Start only opens type 1.
		if (!FlowControl.instance.introPassed) {
			FlowControl.instance.introPassed = true;
			OpenFakeLoading (0);
			// Invoke finds the method by its string name, so renaming CloseFakeLoading or
			// IntroAnim silently stops the timed calls.
			Invoke ("CloseFakeLoading", 2f);
		} else {
			OpenFakeLoading (1);
		}

	}




    void UpdateClock()
    {
        // ToShortTimeString formats with the current culture, so the clock shows hours and minutes
        // in the local format.
        clockLabel.text = System.DateTime.Now.ToShortTimeString();
    }

    void Update()
    {
        UpdateClock();

    }

    /// <summary>
    /// The parameters are unused and exist only to match the event. Outside local versus mode
    /// nothing changes, so the single buttons stay as they are.
    /// </summary>
    void ShowVersusButtons(int player, int navigationIndex)
    {
        if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
        {
            versusButtons.SetActive(true);

            for (int i = 0; i < singleButtons.Length; i++)
            {
                singleButtons[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// HideVersusButtons is defined twice with the same body because the events that call it pass
    /// different arguments.
    /// </summary>
    void HideVersusButtons()
    {
        versusButtons.SetActive(false);
        for (int i = 0; i < singleButtons.Length; i++)
        {
            singleButtons[i].SetActive(true);
        }
    }

    void HideVersusButtons(int index)
    {
        versusButtons.SetActive(false);
        for (int i = 0; i < singleButtons.Length; i++)
        {
            singleButtons[i].SetActive(true);
        }
    }


    public void ShowBackBtn(int _index)
    {
        backbtn.SetActive(true);
    }
    /// <summary>
    /// In local versus the back button is not turned on here, though an earlier call may already
    /// have shown it. Both online modes also switch the header to the online-match layout.
    /// </summary>
    public void ShowBackBtn(int player, int navigationIndex)
    {
        if (FlowControl.instance.gameMode != GameModeType.Multiplayer_LocalVersus)
        {
            backbtn.SetActive(true);
        }

        if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
            FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
            ShowUIOnlineMatch();
    }

    public void ShowBackBtn(StageNavigationType navigationType,
        int navigationIndex, int subNavigationIndex, Stages stage)
    {
        backbtn.SetActive(true);
    }

    /// <summary>
    /// Leaving for the main menu also undoes the online header. That call does nothing if no online
    /// layout was shown.
    /// </summary>
    public void CloseBackBtn(int _index)
    {
        backbtn.SetActive(false);

        CloseUIOnlineMatch();
    }

    /// <summary>
    /// _text is a row key into the language table, not the text to display. The container is turned
    /// on the first time a description arrives.
    /// </summary>
    public void SetDescriptions(string _text)
    {
        if (!descriptionContainer.activeSelf)
        {
            descriptionContainer.SetActive(true);
        }

        descriptionLabel.text = lang.UIGetRow(_text)._TEXT;
    }

    public void DisableDescriptions(int _index)
    {
        // The Unity object test is false for a missing or destroyed container, so this handler
        // does nothing in either case.
        if (descriptionContainer && descriptionContainer.activeSelf)
        {
            descriptionContainer.SetActive(false);
        }

    }

    /// <summary>
    /// Picks the title row from the game mode. In local versus the special mode replaces the plain
    /// versus title, for example FullChaos gives "btn_fullchaos". A mode with no branch leaves the
    /// previous title in place.
    /// </summary>
    public void SetHeaderTitleStage()
    {
        if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA)
        {
            stageSelectTitle.text = lang.UIGetRow("title_single")._TEXT;
        }
        else if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
        {
            if (FlowControl.instance.specialMode == SpecialModes.FullChaos)

                stageSelectTitle.text = lang.UIGetRow("btn_fullchaos")._TEXT;

            else if (FlowControl.instance.specialMode == SpecialModes.OneHitDismember)

                stageSelectTitle.text = lang.UIGetRow("btn_1hit")._TEXT;

            else
                stageSelectTitle.text = lang.UIGetRow("title_versus")._TEXT;

        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            stageSelectTitle.text = lang.UIGetRow("title_storymode")._TEXT;
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_GutsWarmUp)
        {
            stageSelectTitle.text = lang.UIGetRow("title_warm")._TEXT;
        }
        else if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
            FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            stageSelectTitle.text = lang.UIGetRow("title_online")._TEXT;
        }

    }

    /// <summary>
    /// Same mapping as SetHeaderTitleStage, applied to the character-select title.
    /// </summary>
    public void SetHeaderTitleSCharSelect()
    {
        if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA)
        {
            charSelectTitle.text = lang.UIGetRow("title_single")._TEXT;
        }
        else if (FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
        {
            if (FlowControl.instance.specialMode == SpecialModes.FullChaos)

                charSelectTitle.text = lang.UIGetRow("btn_fullchaos")._TEXT;

            else if (FlowControl.instance.specialMode == SpecialModes.OneHitDismember)

                charSelectTitle.text = lang.UIGetRow("btn_1hit")._TEXT;

            else
                charSelectTitle.text = lang.UIGetRow("title_versus")._TEXT;


        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            charSelectTitle.text = lang.UIGetRow("title_storymode")._TEXT;
        }
        else if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_GutsWarmUp)
        {
            charSelectTitle.text = lang.UIGetRow("title_warm")._TEXT;
        }
        else if (FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
            FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            charSelectTitle.text = lang.UIGetRow("title_online")._TEXT;
        }

    }

    /// <summary>
    /// Outside online modes the header is always turned on. The MainMenu state also fires the intro
    /// trigger, and the four return states hide the intro objects. Any other state only affects the
    /// header.
    /// </summary>
    void ShowIntro(MenuStates stateType)
    {

        print("ShowIntro " + stateType);

        if (FlowControl.instance.gameMode != GameModeType.Multiplayer_OnlineNormal &&
            FlowControl.instance.gameMode != GameModeType.Multiplayer_OnlineRanked)
            ShowUI();

        if (stateType == MenuStates.MainMenu)
        {
            intronAnim.SetTrigger(a_introTrigger);

        }
        else if (stateType == MenuStates.ReturnSingle ||
                (stateType == MenuStates.ReturnStage) ||
                (stateType == MenuStates.ReturnVersus) ||
                (stateType == MenuStates.ReturnMenu))
        {
            ReturnGameplay();

        }


    }
    void IntroAnim()
    {
        intronAnim.SetTrigger(a_showIntro);
    }


    /// <summary>
    /// Type 0 is the first entry into the menu and type 1 any later entry. Other values trigger
    /// nothing.
    /// </summary>
    void OpenFakeLoading(int type)
    {
        if (type == 0)
            fakeLoadingAnim.SetTrigger(a_introMenu);
        else if (type == 1)
            fakeLoadingAnim.SetTrigger(a_gameplayMenu);
    }

    void CloseFakeLoading()
    {
        Invoke("IntroAnim", 1);
    }

    /// <summary>
    /// ShowUI runs again here, so the header is switched on even in online modes, where ShowIntro
    /// skips it.
    /// </summary>
    void ReturnGameplay()
    {
        ShowUI();
        for (int i = 0; i < introObjs.Length; i++)
        {
            introObjs[i].SetActive(false);
        }
    }

    public void ShowUI()
    {
        headerAnim.SetTrigger(a_uion);
    }
    /// <summary>
    /// interface_on is reset first so that a trigger still pending from ShowUI cannot fire after
    /// interface_off and bring the plain header back.
    /// </summary>
    public void ShowUIOnlineMatch()
    {
        headerAnim.ResetTrigger(a_uion);
        headerAnim.SetTrigger(a_uioff);
        headerAnim.SetTrigger(a_onlinePlayer1_in);
        headerAnim.SetTrigger(a_onlineNav_in);
        headerAnim.SetTrigger(a_onlinePlayer2_in);
        _isOnlineMatch = true;
    }

    /// <summary>
    /// After the out-animations, ShowUI restores the normal header.
    /// </summary>
    public void CloseUIOnlineMatch()
    {
        if (_isOnlineMatch)
        {
            headerAnim.SetTrigger(a_onlinePlayer1_out);
            headerAnim.SetTrigger(a_onlineNav_out);
            headerAnim.SetTrigger(a_onlinePlayer2_out);
            _isOnlineMatch = false;
            ShowUI();
        }
    }

    /// <summary>
    /// Removes exactly the subscriptions made in Awake, so the managers stop calling into this
    /// destroyed component.
    /// </summary>
    void OnDestroy()
    {
        mainmenumanager.OnDescriptionChange -= SetDescriptions;
        mainmenumanager.OnExitScreen -= DisableDescriptions;

        spinoff.OnDescriptionChange -= SetDescriptions;
        spinoff.OnSelectButton -= DisableDescriptions;


        charselectmanager.OnTitleChange -= SetHeaderTitleSCharSelect;
        stageselectmanager.OnTitleChange -= SetHeaderTitleStage;



        mainmenumanager.OnExitScreen -= ShowBackBtn;
        mainmenumanager.OnEnterScreen -= CloseBackBtn;
        charselectmanager.OnEnterScreen -= ShowBackBtn;
        stageselectmanager.OnEnterScreen -= ShowBackBtn;



        if (FlowControl.instance != null)
        {
            FlowControl.instance.OnNewState -= ShowIntro;
        }

        charselectmanager.OnReturnScreen -= ShowVersusButtons;
        charselectmanager.OnSetupScreen -= ShowVersusButtons;

        charselectmanager.OnStageSelect -= HideVersusButtons;
        mainmenumanager.OnEnterScreen -= HideVersusButtons;
        spinoff.OnEnterScreen -= HideVersusButtons;
    }


}
