/*
 * Exercises cutscene narration audio. Awake prints the processor type. NarrationJudge loads a
 * narration sound bank, builds event, switch-group and switch names in string builders, and prints
 * them. It then plays a switch event using fixed string literals, so the built names appear only
 * in the log.
 */
using System.Text;
using UnityEngine;

public class TestIxvovik : AudioCutsceneController
{
    void Awake() 
    {
        print(SystemInfo.processorType);
    }
    void Start()
    {
        
    }
    
    void LoadNarrationSbs()
    {
        StringBuilder _sn = new StringBuilder();
        _sn.Append(narrationStorySoundbankConst);

        _sn.Append("father");

        print("AkBankManager.LoadBank" + _sn);
        // The bank name is a literal; the builder above is used only in the print.
        AkBankManager.LoadBank("sm_vo_narration_story_father", false, false);
    }

    void NarrationJudge()
    {
        print("NarrationJudge");
        LoadNarrationSbs();

        string _name = string.Empty;

        StringBuilder _strEventlocal = new StringBuilder();
        _strEventlocal.Append(narrationStoryPlayEventConst);

        StringBuilder _strGroup = new StringBuilder();
        _strGroup.Append("judge_vo_narration_story_");

        StringBuilder _strGroupName = new StringBuilder();
        _strGroupName.Append("judge_vo_narration_story_");

        // The character name is fixed here, so the event and group builders end with "father".
        _name = "father";

        _strEventlocal.Append(_name);
        _strGroup.Append(_name);

        // The switch name becomes judge_vo_narration_story_02_02, with an underscore appended
        // between the two "02" parts.
        _strGroupName.Append("02");

        _strGroupName.Append("_");
        _strGroupName.Append("02");

        print("_strEvent.ToString() " + _strEventlocal);
        print("_strGroup.ToString() " + _strGroup);
        print("_strGroupName.ToString() " + _strGroupName);

        PlaySwitchEvent("Play_judge_vo_narration_story_father", "judge_vo_narration_story_father", "judge_vo_narration_story_02_02");
    }
}
