/*
 * Plays main menu sounds from MainMenuManager events, which Awake hooks and OnDestroy unhooks. A
 * hover click plays only when the highlighted index changes. Choosing an entry plays an action
 * click followed by the host line for that menu type. Start passes index 0 to OnEnterScreen.
 */
using UnityEngine;

public class AudioUIMainMenu : AudioUIController
{
    public MainMenuManager mainMenuManager;
    /// <summary>
    /// Starts at -1 so the first hover sounds for any other index. Example: reported indices 2, 2,
    /// 3 give a click for the first 2 and for 3 only.
    /// </summary>
    int _oldIndex = -1;

    void Awake()
    {
        // There is no scene lookup here, so a manager left unassigned in the inspector leaves
        // every handler unhooked.
        if (mainMenuManager != null)
        {
            mainMenuManager.OnChangeSelected += OnChangeSelected;
            mainMenuManager.OnSelectButton += OnSelectButton;
            mainMenuManager.OnEnterScreen += OnEnterScreen;
            mainMenuManager.OnExitScreen += OnExitScreen;
        }
    }

    void Start()
    {
        // Host Menu Welcome
        OnEnterScreen(0);
    }

    public void OnChangeSelected(int _index)
    {
        if (_index != _oldIndex)
        {
            _oldIndex = _index;

            // Hover
            PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
        }

    }

    void DelayedWoosh()
    {
    }

    /// <summary>
    /// The action click always plays first. GutsWarmUp and GutsChallenges share the same host line,
    /// and Exit, like any type not listed, gets only the click.
    /// </summary>
    public void OnSelectButton(int _index, MainMenuManager.MainMenuSelectables menuType)
    {
        // Select
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);

        switch (menuType)
        {

            case MainMenuManager.MainMenuSelectables.Online:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostOnline);
                break;

            case MainMenuManager.MainMenuSelectables.Versus:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostChooseLocalVersus);
                break;


            case MainMenuManager.MainMenuSelectables.Story:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostStoryMode);
                break;


            case MainMenuManager.MainMenuSelectables.GutsWarmUp:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostGutsWarmup);
                break;

            case MainMenuManager.MainMenuSelectables.Vip:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostChooseVip);
                break;

            case MainMenuManager.MainMenuSelectables.SoloShow:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostSoloShow);
                break;

            case MainMenuManager.MainMenuSelectables.GutsChallenges:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostGutsWarmup);
                break;

            case MainMenuManager.MainMenuSelectables.Options:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostOptions);
                break;

            case MainMenuManager.MainMenuSelectables.SpinOff:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostGutsSpinoffs);
                break;

            case MainMenuManager.MainMenuSelectables.HowToPlay:
                // Host
                PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostChooseHowToPlay);
                break;

            case MainMenuManager.MainMenuSelectables.Exit:
                break;

        }
    }

    public void OnEnterScreen(int _index)
    {

    }

    public void OnExitScreen(int _index)
    {

    }

    /// <summary>
    /// Unhooks the same four handlers, only if the manager reference is still set.
    /// </summary>
    void OnDestroy()
    {
        if (mainMenuManager != null)
        {
            mainMenuManager.OnChangeSelected -= OnChangeSelected;
            mainMenuManager.OnSelectButton -= OnSelectButton;
            mainMenuManager.OnEnterScreen -= OnEnterScreen;
            mainMenuManager.OnExitScreen -= OnExitScreen;
        }
    }
}
