/*
 * Plays online-menu sounds from the events of the first OnlineMenuManager found in the scene.
 * Matchmaking events (searching, cancelling, match found, found then cancelled) use the online
 * menu event and switch group and play with no check. Navigation events go through Back, Pressed
 * and Hover, which use the general menu event and stay silent until GeneralManager.initialized is
 * true. OnDestroy removes the same handlers that Awake adds.
 */
using UnityEngine;

public class AudioUIOnline : AudioUIController
{
    OnlineMenuManager onlineMenuManager;
    GeneralManager generalManager;

    // Use this for initialization
    void Awake()
    {
        onlineMenuManager = FindObjectOfType<OnlineMenuManager>();
        // Back, Pressed and Hover read this without a null check, so a GeneralManager must be
        // present whenever a navigation event fires.
        generalManager = FindObjectOfType<GeneralManager>();

        if (onlineMenuManager != null) {
            onlineMenuManager.OnChangeSelected += OnChangeSelected;
            onlineMenuManager.OnSelectButton += OnSelectButton;
            onlineMenuManager.OnExitScreen += OnExitScreen;
            onlineMenuManager.OnCloseProfiler += OnlineMenuManager_OnCloseProfiler;

            onlineMenuManager.OnLookingMatch += OnlineMenuManager_OnLookingMatch;
            onlineMenuManager.OnCancelLookingMatch += OnlineMenuManager_OnCancelLookingMatch;

            onlineMenuManager.OnFoundMatchPopup += OnlineMenuManager_OnFoundMatchPopup;
            onlineMenuManager.OnFoundCancel += OnlineMenuManager_OnFoundCancel;
        }
    }

    void OnlineMenuManager_OnFoundMatchPopup()
    {
        PlaySwitchEvent(menuOnlineAudioEvent, menuOnlineSwitchGroup, matchfoundStartSwitchName);
    }

    /// <summary>
    /// isFriendly is ignored, so every kind of search plays the same start sound.
    /// </summary>
    void OnlineMenuManager_OnLookingMatch(bool isFriendly)
    {
        PlaySwitchEvent(menuOnlineAudioEvent, menuOnlineSwitchGroup, lookingmatchStartSwitchName);
    }

    /// <summary>
    /// A found match that is then cancelled and a search cancelled by the player share the
    /// match-not-found switch.
    /// </summary>
    void OnlineMenuManager_OnFoundCancel()
    {
        PlaySwitchEvent(menuOnlineAudioEvent, menuOnlineSwitchGroup, matchNotfoundStartSwitchName);
    }

    void OnlineMenuManager_OnCancelLookingMatch()
    {
        PlaySwitchEvent(menuOnlineAudioEvent, menuOnlineSwitchGroup, matchNotfoundStartSwitchName);
    }

    /// <summary>
    /// Closing the profile view plays the same back sound as leaving the screen; the navigation
    /// index is unused.
    /// </summary>
    void OnlineMenuManager_OnCloseProfiler(int navigationIndex)
    {
        Back();
    }

    void OnExitScreen(int navigationIndex)
    {
        Back();
    }

    void OnSelectButton(int navigationIndex)
    {
        Pressed();
    }

    /// <summary>
    /// Navigation index is ignored; any change of highlighted item plays the select sound.
    /// </summary>
    void OnChangeSelected(int navigationIndex)
    {
        if (!generalManager.initialized)
            return;

        Hover();
    }

    void Back ()
    {
        if (!generalManager.initialized)
            return;

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, backMenuSwitchName);
    }

    void Pressed()
    {
        if (!generalManager.initialized)
            return;

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
    }

    void Hover()
    {
        if (!generalManager.initialized)
            return;

        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
    }

    void OnDestroy()
    {
        if (onlineMenuManager != null)
        {
            onlineMenuManager.OnChangeSelected -= OnChangeSelected;
            onlineMenuManager.OnSelectButton -= OnSelectButton;
            onlineMenuManager.OnExitScreen -= OnExitScreen;
            onlineMenuManager.OnCloseProfiler -= OnlineMenuManager_OnCloseProfiler;

            onlineMenuManager.OnLookingMatch -= OnlineMenuManager_OnLookingMatch;
            onlineMenuManager.OnCancelLookingMatch -= OnlineMenuManager_OnCancelLookingMatch;

            onlineMenuManager.OnFoundMatchPopup -= OnlineMenuManager_OnFoundMatchPopup;
            onlineMenuManager.OnFoundCancel -= OnlineMenuManager_OnFoundCancel;
        }
    }
}
