/*
 * Holds name prefixes for the cutscene and story-narration soundbanks, events and switches.
 * Subclasses append a character key and a cutscene index to them to form full names.
 */
using UnityEngine;


public class AudioCutsceneController : AudioController {

	#region * FIELDS

    protected const string cutsceneSoundbankConst = "cs_char_";
	protected const string cutscenePlayEventConst = "Play_cs_char_";
	protected const string cutsceneStopEventConst = "Stop_cs_char_";
	
	
	protected const string narrationStorySoundbankConst = "sm_vo_narration_story_";
	protected const string narrationStoryPlayEventConst = "Play_judge_vo_narration_story_";
	protected const string narrationStorySwitchGroupConst = "judge_vo_narration_story_";
	protected const string narrationStoryConstant = "judge_vo_narration_story_";

	#endregion

	#region * UNITY_CALLBACKS

	#endregion
	
	#region * METHODS

	#endregion
}
