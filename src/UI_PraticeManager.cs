/*
 * Updates the practice-menu rows in itens from events raised by a PraticeManager on the same
 * object. Hover moves the highlight from the remembered oldIndex to the new row, and on/off
 * options show localized On or Off text. The dummy-behaviour option shows the localized name of
 * the chosen state. currentState keeps that state's key, so row 0 can be rewritten with it when
 * the screen exits.
 */
using UnityEngine;
using I2.Loc;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UI_PraticeManager : MonoBehaviour {

    public UI_PraticeItem[] itens;

    PraticeManager praticeManager;
    LanguageManager lang;
    int oldIndex = 0;
    /// <summary>
    /// Key of the last chosen dummy state, starting as stand.
    /// </summary>
    string currentState;

    /// <summary>
    /// Keys passed to LanguageManager.UIGetRow; the text that is shown comes from that table.
    /// </summary>
    readonly string on = "set15";
    readonly string off = "set16";
    readonly string defend = "pause57";
    readonly string stand = "pause58";
    readonly string jump = "pause59";
    readonly string crouch = "pause60";
    readonly string cpu = "pause63";

    // Use this for initialization
    void Start()
    {
        lang = new LanguageManager();
        praticeManager = GetComponent<PraticeManager>();
        praticeManager.OnChangeValue += PraticeManager_OnChangeValue;
        praticeManager.OnChangeStance += PraticeManager_OnChangeStance;
        praticeManager.OnHover += PraticeManager_OnHover;
        praticeManager.OnChangeValueBehaviour += PraticeManager_OnChangeValueBehaviour;
        praticeManager.OnExitScreen += PraticeManager_OnExitScreen;
        currentState = stand;
    }

    private void PraticeManager_OnExitScreen(int _index)
    {
        // Moves the highlight back to row 0 and writes the current dummy state's text into row 0.
        itens[oldIndex].HighLighted(false);
        oldIndex = 0;
        itens[0].UpdateValue(lang.UIGetRow(currentState)._TEXT);
    }

    private void PraticeManager_OnChangeValueBehaviour(int _index, DummyStates _dummyStates)
    {
        string _info = string.Empty;
        // Maps each state to its key; for example, Crouch looks up "pause60". An unlisted value
        // writes an empty string to the row and leaves currentState unchanged.
        switch (_dummyStates)
        {
            case DummyStates.Stand:
                _info = lang.UIGetRow(stand)._TEXT;
                currentState = stand;
                break;
            case DummyStates.Defend:
                _info = lang.UIGetRow(defend)._TEXT;
                currentState = defend;
                break;
            case DummyStates.Jump:
                _info = lang.UIGetRow(jump)._TEXT;
                currentState = jump;
                break;
            case DummyStates.CPU:
                _info = lang.UIGetRow(cpu)._TEXT;
                currentState = cpu;
                break;
            case DummyStates.Crouch:
                _info = lang.UIGetRow(crouch)._TEXT;
                currentState = crouch;
                break;
            default:
                break;
        }
        itens[_index].UpdateValue(_info);
    }

    private void PraticeManager_OnHover(int _index)
    {
        itens[oldIndex].HighLighted(false);
        oldIndex = _index;
        itens[_index].HighLighted(true);
    }

    private void PraticeManager_OnChangeStance(bool _isHeal, Limbs _limbs)
    {
        
    }

    private void PraticeManager_OnChangeValue(int _index, bool _info)
    {
        string _text = string.Empty;
        // true shows the set15 text and false shows the set16 text.
        if (_info)
        {
            _text = lang.UIGetRow(on)._TEXT;
        } else
        {
            _text = lang.UIGetRow(off)._TEXT;
        }
        itens[_index].UpdateValue(_text);
    }

    private void OnDestroy()
    {
        // Detaches the value, stance, hover and behaviour handlers attached in Start.
        praticeManager.OnChangeValue -= PraticeManager_OnChangeValue;
        praticeManager.OnChangeStance -= PraticeManager_OnChangeStance;
        praticeManager.OnHover -= PraticeManager_OnHover;
        praticeManager.OnChangeValueBehaviour -= PraticeManager_OnChangeValueBehaviour;
    }
}
