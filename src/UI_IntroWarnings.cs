/*
 * Drives the intro-screen animators from IntroWarningsManager events. Awake subscribes to the
 * manager on the same GameObject. Selected states open settings, show the demo or tutorial popups,
 * or close settings and start the intro video 1.5 seconds later. Hover and value events update the
 * matching settingsItems entries, and OnDestroy removes every handler.
 */
using UnityEngine;

public class UI_IntroWarnings : VideoController {

    /// <summary>
    /// Intro Flux animator
    /// </summary>
    [Header("Intro Flux")]
    public Animator introanim;

    /// <summary>
    /// Settings animator
    /// </summary>
    [Header("Settings")]
    public Animator settingsanim;

    [Header("Demo Popup")]
    public Animator demoAnimator;

    /// <summary>
    /// Popup menu
    /// </summary>
    [Header("Popup")]
    public UI_WarningSettingsItem[] settingsItems;

    private IntroWarningsManager introManager;

    //ANIMATOR HASHES
    private int a_SettingsOpen = Animator.StringToHash("SettingsOpen");
    private int a_SettingsClose = Animator.StringToHash("SettingsClose");
    private int a_Tutorial = Animator.StringToHash("Tutorial");
    private int a_FluxIntro = Animator.StringToHash("FluxIntro");
    private int a_VinhetaOthers = Animator.StringToHash("VinhetaOthers");
    private int a_In = Animator.StringToHash("In");
    private int a_Close = Animator.StringToHash("Close");

    /// <summary>
    /// Both start at 1, so the first hover un-highlights item 1 whatever the new index is.
    /// </summary>
    private int actualIndex = 1;
    private int oldIndex = 1;

    void Awake()
    {
        // The manager must be on this same GameObject; GetComponent returns it for the
        // subscriptions below.
        introManager = GetComponent<IntroWarningsManager>();
        introManager.OnChangeValues += new IntroWarningsManager.SettingsHandler(introManager_OnChangeValues);
        introManager.OnHover += new IntroWarningsManager.SettingsHoverHandler(introManager_OnHover);
        introManager.OnSelected += new IntroWarningsManager.SettingsFlowHandler(introManager_OnSelected);
        introManager.OnVignette += StartVignette;
    }
  
    void OpenFluxIntro()
    {
        PlayVideo("Videos/Menu/video_vinhetaFlux.usm", false);
    }

    void StartVignette()
    {
        settingsanim.SetTrigger(a_VinhetaOthers);
    }

    void OpenSettings()
    {
        settingsanim.SetTrigger(a_SettingsOpen);
    }

    void CloseSettings()
    {
        //close only if it's open
        if (!Singleton<FlowControl>.instance.GetUnlockableData("ulk_FirstTimePlayed"))
        {
            settingsanim.SetTrigger(a_SettingsClose);
        }
    }

    void CloseDemoPopup()
    {
        if(Singleton<FlowControl>.instance.showDemoPlayedPopup)
        demoAnimator.SetTrigger(a_Close);

    }

    void ShowTutorialPopup()
    {
        // The base class's crimoviemanager is deactivated before the popup trigger fires.
        crimoviemanager.gameObject.SetActive(false);
        settingsanim.SetTrigger(a_Tutorial);
    }

    void ShowDemoPopup()
    {
        crimoviemanager.gameObject.SetActive(false);
        demoAnimator.SetTrigger(a_In);
    }

    void introManager_OnSelected(IntroState _introState)
    {
        switch (_introState)
        {
            case IntroState.settings :
                OpenSettings();
                break;

            case IntroState.fluxIntro :
                // Settings close first, and the video starts 1.5 seconds later by a name-based
                // Invoke.
                CloseSettings();
                Invoke("OpenFluxIntro", 1.5f);
                break;
            case IntroState.demoPopup :
                ShowDemoPopup();
                break;
            case IntroState.tutorialPopup:
                // The demo popup is closed only when FlowControl's showDemoPlayedPopup is set; the
                // tutorial trigger fires either way.
                CloseDemoPopup();
                ShowTutorialPopup();
                break;

        }

    }

    void introManager_OnHover(int _index, SettingsType _type)
    {
        // Hovering the same index twice turns it off and then on again, so it stays highlighted.
        oldIndex = actualIndex;
        actualIndex = _index;
        settingsItems[oldIndex].Highlight(false);
        settingsItems[_index].Highlight(true);
    }

    void introManager_OnChangeValues(int _index, SettingsType _type, string _uiValue)
    {
        settingsItems[_index].UpdateValues(_uiValue);
    }

    void OnDestroy()
    {
        // Removal with new delegate instances still works, because delegates compare equal when
        // target and method match.
        introManager.OnChangeValues -= new IntroWarningsManager.SettingsHandler(introManager_OnChangeValues);
        introManager.OnHover -= new IntroWarningsManager.SettingsHoverHandler(introManager_OnHover);
        introManager.OnSelected -= new IntroWarningsManager.SettingsFlowHandler(introManager_OnSelected);
        introManager.OnVignette -= StartVignette;
    }
}
