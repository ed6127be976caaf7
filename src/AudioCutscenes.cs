/*
 * Plays cutscene and narration audio in answer to events from a StoryProgressionManager in story
 * scenes, or from an EndGameManager otherwise. Awake subscribes to that manager, and OnDestroy
 * unsubscribes, stops the current narration and unloads the loaded banks. Narration builds its
 * event and switch names from the player-one character, the voice-over ID and the scene kind. Its
 * end callback either starts the game after a delay or clears the judge's talking flag. A cutscene
 * loads its bank, then posts a play event; a later stop event uses the same character and index
 * naming.
 */
using UnityEngine;
using System.Text;


public class AudioCutscenes : AudioCutsceneController {
    /// <summary>
    /// Picks the manager in Awake; OnDestroy reads it again to unsubscribe, so it must not change
    /// in between.
    /// </summary>
    public bool isStoryScene = false;
    public Animator judgeAnim;
	
	private StoryProgressionManager storyProgressionManager;
    private EndGameManager endgamemanager;

	/// <summary>
	/// Holds only the most recently loaded bank name, which OnDestroy unloads.
	/// </summary>
	private string loadedBankNarration;
	private string loadedBankCutscene;

	/// <summary>
	/// Event name last posted by NarrationJudge, stopped in OnDestroy.
	/// </summary>
	private string actualNarration;

	private string _cutsceneEventGenerated = string.Empty;

	
	#region * UNITY_CALLBACKS
	// Use this for initialization
	private void Awake ()
	{

        if (isStoryScene)
        {
            // Requires StoryProgressionManager on this same GameObject.
            storyProgressionManager = gameObject.GetComponent<StoryProgressionManager>();
            // The intro-ending and outro-ending events both route to OnStopCutscene.
            storyProgressionManager.OnShowCutscene += OnStartCutscene;
            storyProgressionManager.OnEndingCutsceneIntro += OnStopCutscene;
            storyProgressionManager.OnEndingCutsceneOutro += OnStopCutscene;
            storyProgressionManager.OnNarrationStart += NarrationJudge;
        }
        else
        {
            endgamemanager = FindObjectOfType<EndGameManager>();
            endgamemanager.OnNarrationStart += NarrationJudge;
        }
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}

	private void OnDestroy()
	{
        if (isStoryScene)
        {
            storyProgressionManager.OnShowCutscene -= OnStartCutscene;
            storyProgressionManager.OnEndingCutsceneIntro -= OnStopCutscene;
            storyProgressionManager.OnEndingCutsceneOutro -= OnStopCutscene;
            storyProgressionManager.OnNarrationStart -= NarrationJudge;
        }
        else
        {
            endgamemanager.OnNarrationStart -= NarrationJudge;
        }

		// Stops the narration with a 1 ms sine fade.
		StopEvent(actualNarration,1); 

		if(!string.IsNullOrEmpty(loadedBankNarration)) {
			AkBankManager.UnloadBank(loadedBankNarration);
		}

		if(!string.IsNullOrEmpty(loadedBankCutscene)) {
			AkBankManager.UnloadBank(loadedBankCutscene);
		}
	}
	
	private void LoadNarrationSbs()
	{
		StringBuilder _addr = new StringBuilder();
		_addr.Append(narrationStorySoundbankConst);
		
		// Maps the character to a bank key; for example, Maromba gives
		// "sm_vo_narration_story_father". An unlisted character appends nothing, leaving just the
		// prefix.
		switch (Singleton<FlowControl>.instance.selectedCharP1)
		{
			case Characters.Jack:
				_addr.Append("jack");
			break;
			case Characters.Maromba:
				_addr.Append("father");
			break;
			case Characters.Svet:
				_addr.Append("svet");
			break;
			case Characters.Miranda:
				_addr.Append("miranda");
			break;
			case Characters.Risa:
				_addr.Append("risa");
			break;
			case Characters.Samuel:
				_addr.Append("samuel");
			break;
			case Characters.Shao:
				_addr.Append("dong");
			break;
			case Characters.Ana:
				_addr.Append("anita");
			break;
			case Characters.DBJudge:
				_addr.Append("judge");
                break;
            default:
			break;
		}
		
		
		loadedBankNarration = _addr.ToString();
		
		AkBankManager.LoadBank(loadedBankNarration, false, false);
		
	}
	
	private void NarrationJudge()
	{
        print("NarrationJudge");
		// The narration bank is loaded only in story mode; other modes rely on it already being
		// loaded.
		if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
		   LoadNarrationSbs();

		string _addr = string.Empty;
		StringBuilder play = new StringBuilder();
		play.Append(narrationStoryPlayEventConst);
		
		StringBuilder switchgroup = new StringBuilder();
		switchgroup.Append(narrationStorySwitchGroupConst);

		StringBuilder switchname = new StringBuilder();
		switchname.Append(narrationStoryConstant);
		
		// The keys here match those in LoadNarrationSbs, so the event belongs to the bank just
		// loaded.
		switch (Singleton<FlowControl>.instance.selectedCharP1)
		{
			case Characters.Jack:
				_addr = "jack";
			break;
			case Characters.Maromba:
				_addr = "father";
			break;
			case Characters.Svet:
				_addr = "svet";
			break;
			case Characters.Miranda:
				_addr = "miranda";
			break;
			case Characters.Risa:
				_addr = "risa";
			break;
			case Characters.Samuel:
				_addr = "samuel";
			break;
			case Characters.Shao:
				_addr = "dong";
			break;
			case Characters.Ana:
				_addr = "anita";
			break;
			case Characters.DBJudge:
				_addr = "judge";
                break;
            default:
			break;
		}
		
		play.Append(_addr);
		switchgroup.Append(_addr);
		
		// Jack, with a voice-over ID of 3 in a story scene, gives the event
		// "Play_judge_vo_narration_story_jack", the group "judge_vo_narration_story_jack" and the
		// switch "judge_vo_narration_story_3_01".
		switchname.Append(Singleton<FlowControl>.instance.storymodeVoiceOverID);
		switchname.Append("_");
		
		if(isStoryScene)
			switchname.Append("01");
		else
			switchname.Append("02");
		
		actualNarration = play.ToString();
		// EndingNarration runs when this event ends.
		PlaySwitchEvent(actualNarration,switchgroup.ToString(), switchname.ToString(), EndingNarration);
		// The talking flag is set only outside story scenes, and EndingNarration clears it there.
		if (!isStoryScene && judgeAnim!=null)
		{
			judgeAnim.SetBool("talking", true);
		}
	}
	
	/// <summary>
	/// Engine end-of-event callback; its arguments are not read.
	/// </summary>
	private void EndingNarration(object in_cookie, AkCallbackType in_type, object in_info)
	{
		if(isStoryScene)
        {
            if (storyProgressionManager != null)
                storyProgressionManager.StartGameDelayed();
        }
		else
		{
			if (judgeAnim!=null)
			{
				judgeAnim.SetBool("talking", false);
			}
		}
	}

	

	
	private void LoadCutscenesSbs(Characters _char, CutsceneType _type)
	{
		StringBuilder _addr = new StringBuilder();
		_addr.Append(cutsceneSoundbankConst);
		
		// Unlike the narration keys, Samuel maps to "sam" and Ana to "ana" here; Samuel with
		// Outro1 gives the bank "cs_char_sam_02".
		switch (_char)
		{
			case Characters.Jack:
				_addr.Append("jack");
			break;
			case Characters.Maromba:
				_addr.Append("father");
			break;
			case Characters.Svet:
				_addr.Append("svet");
			break;
			case Characters.Miranda:
				_addr.Append("miranda");
			break;
			case Characters.Risa:
				_addr.Append("risa");
			break;
			case Characters.Samuel:
				_addr.Append("sam");
			break;
			case Characters.Shao:
				_addr.Append("dong");
			break;
			case Characters.Ana:
				_addr.Append("ana");
			break;
			case Characters.DBJudge:
				_addr.Append("judge");
                break;
            default:
			break;
		}
		
		_addr.Append("_");
		_addr.Append(GetIndexByType(_type));
		loadedBankCutscene = _addr.ToString();
		
		AkBankManager.LoadBank(loadedBankCutscene, false, false);
		
	}
	
	/// <summary>
	/// Loads the bank, then posts "Play_cs_char_&lt;key&gt;_&lt;index&gt;" in the same call, using
	/// the same key and index as the bank.
	/// </summary>
	private void OnStartCutscene(Characters _char, CutsceneType _type)
	{
		print("OnStartCutscene ");
		LoadCutscenesSbs(_char, _type);
		StringBuilder _addr = new StringBuilder();
		_addr.Append(cutscenePlayEventConst);
		
		switch (_char)
		{
			case Characters.Jack:
				_addr.Append("jack");
			break;
			case Characters.Maromba:
				_addr.Append("father");
			break;
			case Characters.Svet:
				_addr.Append("svet");
			break;
			case Characters.Miranda:
				_addr.Append("miranda");
			break;
			case Characters.Risa:
				_addr.Append("risa");
			break;
			case Characters.Samuel:
				_addr.Append("sam");
			break;
			case Characters.Shao:
				_addr.Append("dong");
			break;
			case Characters.Ana:
				_addr.Append("ana");
			break;
			case Characters.DBJudge:
				_addr.Append("judge");
                break;
            default:
			break;
		}

		_addr.Append("_");
		_addr.Append(GetIndexByType(_type));

		PlayEvent(_addr.ToString());
	}

	/// <summary>
	/// Posts the matching "Stop_cs_char_" event and keeps its name; the cutscene bank stays loaded
	/// until OnDestroy.
	/// </summary>
	private void OnStopCutscene(Characters _char, CutsceneType _type)
	{
		StringBuilder _addr = new StringBuilder();
		_addr.Append(cutsceneStopEventConst);
		
		switch (_char)
		{
			case Characters.Jack:
				_addr.Append("jack");
			break;
			case Characters.Maromba:
				_addr.Append("father");
			break;
			case Characters.Svet:
				_addr.Append("svet");
			break;
			case Characters.Miranda:
				_addr.Append("miranda");
			break;
			case Characters.Risa:
				_addr.Append("risa");
			break;
			case Characters.Samuel:
				_addr.Append("sam");
			break;
			case Characters.Shao:
				_addr.Append("dong");
			break;
			case Characters.Ana:
				_addr.Append("ana");
			break;
			case Characters.DBJudge:
				_addr.Append("judge");
                break;
            default:
			break;
		}
		_addr.Append("_");
		_addr.Append(GetIndexByType(_type));
		
		_cutsceneEventGenerated = _addr.ToString();

		PlayEvent(_addr.ToString());
	}
	
	/// <summary>
	/// Intro and any unlisted type give "01", Outro1 gives "02" and Outro2 gives "03".
	/// </summary>
	private string GetIndexByType(CutsceneType _type)
	{
		string _idx= string.Empty;
		
		switch (_type)
		{
			case CutsceneType.Intro:
				_idx = "01";
			break;
			
			case CutsceneType.Outro1:
				_idx = "02";
			break;
			
			case CutsceneType.Outro2:
				_idx = "03";
			break;
			
			default:
				_idx = "01";
			break;
		}
		
		
		return _idx;
	}
	#endregion
}
