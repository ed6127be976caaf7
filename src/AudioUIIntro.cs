/*
 * Plays the intro screen audio. On Start it takes the IntroManager from the same GameObject, hooks
 * its press event to an action click, plays the host logo line, and by method name schedules the
 * smash effect 4.4 seconds later.
 */
using UnityEngine;

public class AudioUIIntro : AudioUIController
{
    public IntroManager introManager;

    void Start()
    {
        introManager = GetComponent<IntroManager>();
        introManager.OnPress += IntroManager_OnPress;

        PlayGutsIntro();

    }

    void IntroManager_OnPress()
    {
        Click();
    }

    void Click()
    {
        // Click
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
    }

    void PlayGutsIntro()
    {
        // Host
        PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostChooseLogo);
        Invoke("DelayedIntroAudio", 4.4f);
    }

    void DelayedIntroAudio() // Por el switch de delay del SFX de intro
    {
        // Guts SFX Entry
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, introGutsSmashSwitchName);
    }



    void OnDestroy()
    {

        introManager.OnPress -= IntroManager_OnPress;
    }

}
