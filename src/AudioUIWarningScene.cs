/*
 * Plays warning-screen sounds for the IntroWarningsManager on the same GameObject, which must be
 * present because Awake and OnDestroy use it unchecked. Hover, value changes and confirm each map
 * to a menu switch sound. Selection plays only in the Warning state, and the intro flux sound
 * starts 1.5 seconds after its event.
 */
using UnityEngine;
public class AudioUIWarningScene : AudioUIController
{
    IntroWarningsManager warning;

    // Use this for initialization
    void Awake()
    {
        warning = GetComponent<IntroWarningsManager>();
        warning.OnPlayChangeValues += Warning_OnChangeValues;
        warning.OnPlayHover += Warning_OnHover;
        warning.OnPlaySelected += Warning_OnSelected;
        warning.OnPlayIntroFlux += Warning_OnPlayIntroFlux;
        warning.OnPlayConfirm += Warning_OnPlayConfirm;
    }

    void Warning_OnPlayConfirm()
    {
        PlaySelected();
    }

    void Warning_OnPlayIntroFlux()
    {
        print("Warning_OnPlayIntroFlux");
        // Invoke finds PlayIntroFlux by name string, so renaming that method silences the delayed
        // sound without a compile error.
        Invoke("PlayIntroFlux", 1.5f);
    }

    /// <summary>
    /// Selections in any other intro state make no sound.
    /// </summary>
    void Warning_OnSelected(IntroState _introState)
    {
        if (_introState == IntroState.Warning)
        {
            PlaySelected();
        }
    }

    void Warning_OnHover()
    {
        PlayChangeSelect();
    }

    void Warning_OnChangeValues()
    {
        PlayUpdateValue();
    }

    void PlayChangeSelect()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, selectMenuSwitchName);
    }

    /// <summary>
    /// Value changes reuse the character-select switch rather than a dedicated one.
    /// </summary>
    void PlayUpdateValue()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, charSelectSwitchName);
    }

    void PlaySelected()
    {
        PlaySwitchEvent(menuAudioEvent, menuSwitchGroup, actionMenuSwitchName);
    }

    void PlayIntroFlux()
    {
        PlayEvent("Play_ui_intro_flux");
    }

    void OnDestroy()
    {
        warning.OnPlayChangeValues -= Warning_OnChangeValues;
        warning.OnPlayHover -= Warning_OnHover;
        warning.OnPlaySelected -= Warning_OnSelected;
        warning.OnPlayIntroFlux -= Warning_OnPlayIntroFlux;
        warning.OnPlayConfirm -= Warning_OnPlayConfirm;
    }
}
