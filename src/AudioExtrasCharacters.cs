/*
 * Plays a character's voice lines from the character selection screen's LateralBar.
 * PlaySwitchEvent is inherited from AudioGameplayController. On Start the class finds the scene's
 * LateralBar, subscribes to its two events and loads the currently selected character's info. Each
 * later selection replaces that info, and each voice request maps a navigation index to a handler
 * that reads names from the info's audioAssetInfo.
 */
using UnityEngine;

/// <summary>
/// This script is linked with Character Selection menu.
/// Contains all audio functions call from LateralBar (scroll menu item navigation).
/// </summary>
public class AudioExtrasCharacters : AudioGameplayController {

    private LateralBar lateralBar;
    private GutsCharacterInfo _characterInfo;

    void Start()
    {
        // FindObjectOfType returns null when no active LateralBar exists, and then no events are
        // hooked and _characterInfo stays null.
        lateralBar = FindObjectOfType(typeof(LateralBar)) as LateralBar;
        if (lateralBar != null)
        {
            lateralBar.OnSelectCharacter += lateralBar_OnSelectCharacter;
            lateralBar.OnPlaySelectCharacterVoice += lateralBar_OnPlaySelectCharacterVoice;
            if (_characterInfo == null) SetCharacterInfo(lateralBar.GetSelectedCharacter());
        }

    }

    void lateralBar_OnPlaySelectCharacterVoice(int navigationIndex, Characters _char)
    {
        // Indices 0 to 6 each map to one handler, and any other index plays nothing.
        if (navigationIndex == 0) Intro();
        else if (navigationIndex == 1) SpecialAndGutsMove();
        else if (navigationIndex == 2) Taunt();
        else if (navigationIndex == 3) FullGutsBar();
        else if (navigationIndex == 4) PissedOff();
        else if (navigationIndex == 5) Win();
        else if (navigationIndex == 6) Lose();
    }

    void Intro()
    {
        // Expects _characterInfo to be set, since it dereferences it and its audioAssetInfo
        // directly.
        PlaySwitchEvent(_characterInfo.audioAssetInfo.voiceOverEventName, _characterInfo.audioAssetInfo.voiceOverGroupName, _characterInfo.audioAssetInfo.voiceOverStart);
    }
    void SpecialAndGutsMove()
    {
        
    }
    void Taunt()
    {

    }
    void FullGutsBar()
    {

    }
    void PissedOff()
    {

    }
    void Win()
    {

    }
    void Lose()
    {

    }
    private void SetCharacterInfo(Characters _char)
    {
        // Maps each Characters value to a fixed slot, so the order of lateralBar.characters must
        // match; for example Svet reads characters[2]. Any other value leaves _characterInfo
        // unchanged.
        switch (_char)
        {
            case Characters.Jack:
                _characterInfo = lateralBar.characters[0];
                break;
            case Characters.Maromba:
                _characterInfo = lateralBar.characters[1];
                break;
            case Characters.Svet:
                _characterInfo = lateralBar.characters[2];
                break;
            case Characters.Miranda:
                _characterInfo = lateralBar.characters[3];
                break;
            case Characters.Risa:
                _characterInfo = lateralBar.characters[4];
                break;
            case Characters.Samuel:
                _characterInfo = lateralBar.characters[5];
                break;
            case Characters.Shao:
                _characterInfo = lateralBar.characters[6];
                break;
            case Characters.Ana:
                _characterInfo = lateralBar.characters[7];
                break;
            case Characters.DBJudge:
                _characterInfo = lateralBar.characters[8];
                break;
            default:
                break;
        }
    }

    void OnDestroy()
    {
        if (lateralBar != null)
        {
            // Unsubscribing stops LateralBar's delegates from keeping this destroyed component
            // referenced and calling its handlers.
            lateralBar.OnSelectCharacter -= lateralBar_OnSelectCharacter;
            lateralBar.OnPlaySelectCharacterVoice -= lateralBar_OnPlaySelectCharacterVoice;
        }
    }

    void lateralBar_OnSelectCharacter(Characters _char, GameObject[] _skinList, GameObject[] _conceptList)
    {
        // The skin and concept lists are not used here.
        SetCharacterInfo(_char);
    }
}
