using UnityEngine;
using UFE3D;

/// <summary>
/// Writes FlowControl settings in Awake, so they take effect before any Start reads them.
/// </summary>
public class DebugActionsStory : MonoBehaviour {
	
	[Header("Set Game Mode Type")]
	public bool forceStoryMode;
	
	[Header("Overrides")]
	public bool overrideStorySection;
	public int storySection;
	public bool overrideChosenChar;
	public Characters chosenChar;
	
	// Use this for initialization
	void Awake () {
	
		//Set gamemode to StoryMode
		if( forceStoryMode == true) {
			Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_StoryMode;
		}
		
		//Set Story Mode Section
		if( overrideStorySection == true ) {
			Singleton<FlowControl>.instance.storyModeSection = storySection;
		}
		
		//Set Chosen Char
		if(	overrideChosenChar == true ) {
			Singleton<FlowControl>.instance.selectedCharP1 = chosenChar;
		}
	}
	
	void Update () {
	}
}
