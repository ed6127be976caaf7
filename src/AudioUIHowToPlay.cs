/*
 * Plays menu sounds for the how-to-play screen. Awake takes the HowToPlayManager from the same
 * GameObject and plays one switch per page turn and another per window change; OnDestroy
 * unsubscribes them. When howtoplaypopup is set, this component neither loads nor unloads the menu
 * bank.
 */
using UnityEngine;

public class AudioUIHowToPlay : AudioUIController
{
    HowToPlayManager howToPlayManager;
    public bool howtoplaypopup;

    void Awake()
    {
        howToPlayManager = this.gameObject.GetComponent<HowToPlayManager>();

        if (!howtoplaypopup)
        {
            LoadSBs();
        }

        if (howToPlayManager != null)
        {
            howToPlayManager.OnNextPage += OnNextPage;
            howToPlayManager.OnNextWindow += OnNextWindow;
        }

    }

    void LoadSBs()
    {
        AkBankManager.LoadBank("ui_menu", false, false);
    }

    void OnNextPage()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, stageSelectSwitchName);
    }

    void OnNextWindow()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, wooshBasicMenuSwitchName);
    }

    void OnDestroy()
    {

        if (!howtoplaypopup)
        {
            AkBankManager.UnloadBank("ui_menu");
        }

        if (howToPlayManager != null)
        {
            howToPlayManager.OnNextPage -= OnNextPage;
            howToPlayManager.OnNextWindow -= OnNextWindow;
        }
    }
}
