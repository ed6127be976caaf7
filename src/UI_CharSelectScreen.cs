/*
 * Presents the character-select screen by reacting to events raised by the scene's
 * CharSelectManager. It subscribes in Awake and unsubscribes in OnDestroy. The normal and
 * story-mode layouts each have their own tile array, stats panels and info Animator, and every
 * handler picks the set that matches FlowControl's current game mode. lastIndex remembers each
 * player's previously highlighted tile, so moving a cursor first unhighlights the old tile and
 * then highlights the new one. The class also shows the AI difficulty and skin labels and the
 * player 2 press-start prompt, and in online modes runs a 20-second countdown that asks the
 * manager to check the selection when it runs out.
 */
using UnityEngine;

public class UI_CharSelectScreen : MonoBehaviour {


	/// <summary>
	/// Indexed by the tile index the manager reports. Story mode reads storyCharSelectItems with
	/// the same index instead.
	/// </summary>
	[Header ("Char Select Items for each Character")]
	public UI_CharSelectItem[]	charSelectItems;

	/// <summary>
	/// Slot 0 is player 1's panel and slot 1 is player 2's. ObtainCharStats indexes this array
	/// directly by player number.
	/// </summary>
	[Space (10)]
	[Header ("Char Select Stats for P1 and P2")]
	public UI_CharSelectStats[]	charSelectStats;

	[Header ("Char Select Info Animator")]
	public Animator				charSelectinfoAnim;

	[Header ("STORY MODE Char Select Items for each Character")]
	public UI_CharSelectItem[]	storyCharSelectItems;

	[Header ("STORY MODE Char Select Stats for P1")]
	[Space (10)]
	public UI_CharSelectStats[]	storyCharSelectStats;

	/// <summary>
	/// Source of every event handled here. It is found once in Awake, and if it is missing no
	/// handler is ever subscribed.
	/// </summary>
	private CharSelectManager charSelectManager;

	[Header ("Story Mode Info Animator")]
	[Space (10)]
	public Animator				storyCharSelectinfoAnim;

	/// <summary>
	/// ResetBtns hides all three lock overlays whenever the screen resets.
	/// </summary>
	[Header ("Lockers")]
	public GameObject			p1lock;
	public GameObject			p2lock;

	public GameObject			p1lockStory;

	/// <summary>
	/// Prompt shown in local versus until a second player joins. ObtainCharStats and
	/// CloseP2PressDelay hide it again.
	/// </summary>
	[Header ("Player 2 press start")]
	[Space (10)]
	public GameObject			p2pressstart;

	/// <summary>
	/// Countdown widgets used only in the online modes; Update refreshes the label.
	/// </summary>
	[Header ("Char select online")]
	public GameObject			charSelectTimer;
	public UILabel				charTimerLabel;

	[Header ("Difficulty")]
	public UILabel				difficultyLabel;
	public GameObject			subtitleContainer;
	public GameObject			difficultyContainer;
	public UITable				difficultyTable;

	public UILabel				difficultyLabelStoryMode;
	public GameObject			subtitleContainerStoryMode;
	public GameObject			difficultyContainerStoryMode;

	LanguageManager 			lang;

	/// <summary>
	/// Localisation keys for LanguageManager.UIGetRow. easy, medium and hard label the matching
	/// AIDifficultyLevel values, and custom labels a skin that is not an alternative.
	/// </summary>
	readonly string veryeasy 	= string.Empty;
	readonly string easy 		= "extra50";
	readonly string medium 		= "extra51";
	readonly string hard 		= "extra52";
	readonly string veryhard 	= string.Empty;
	readonly string custom		= "btn_nav5";

	[Header ("Skins p1")]
	public GameObject			p1SkinContainer;
	public UILabel				p1SkinLabel;
	public UI_ColorChangeSupport p1SkinColor;

	public GameObject			p1SkinContainerStoryMode;
	public UILabel				p1SkinLabelStoryModel;
	public UI_ColorChangeSupport p1SkinColorStoryMode;

	[Header ("Skins p2")]
	public GameObject			p2SkinContainer;
	public UILabel				p2SkinLabel;
	public UI_ColorChangeSupport p2SkinColor;

	/// <summary>
	/// Seconds left in the online countdown. OpenCharSelectTimer resets it to 20, and the label
	/// shows it truncated to whole seconds.
	/// </summary>
	public float				_timer = 20.0f;
	/// <summary>
	/// True while the countdown runs. TimeOut clears it, so the timeout fires once each time the
	/// timer opens.
	/// </summary>
	private bool				timerDown;


	private int a_p1InfoIntro 		= Animator.StringToHash ("P1_Intro");
	private int a_p2InfoIntro 		= Animator.StringToHash ("P2_Intro");
	private int a_p1InfoSelected	= Animator.StringToHash ("P1_LetsDance");
	private int a_p2InfoSelected	= Animator.StringToHash ("P2_LetsDance");
	private int a_p1InfoReset 		= Animator.StringToHash ("P1_Reset");
	private int a_p2InfoReset 		= Animator.StringToHash ("P2_Reset");
	private int a_p2StartOut		= Animator.StringToHash ("P2_PressStartOut");


	private int _statsIndex = -1;
	private int _oldIndex = -1;

	/// <summary>
	/// Previously highlighted tile for players 0 and 1. The enter, setup and close handlers reset
	/// it to tile 0 for player 0 and to the last selectable for player 1.
	/// </summary>
	private int[] lastIndex = new int[2];

	void Awake () {

		// Handlers are reached only through these subscriptions. OnDestroy removes them so the
		// manager does not call into a destroyed screen.
		charSelectManager = FindObjectOfType<CharSelectManager> ();

		if (charSelectManager != null) {

			charSelectManager.OnChangeSelected			+= OnChangeSelected;
			charSelectManager.OnSelectButton 			+= OnSelectButton;
			charSelectManager.OnDeselectButton 			+= OnDeselectButton;
			charSelectManager.OnEnterScreen 			+= OnEnterScreen;
			charSelectManager.OnExitScreen 				+= OnExitScreen;
			charSelectManager.OnReturnScreen 			+= OnReturnScreen;
			charSelectManager.OnSetupScreen 			+= OnSetupScreen;
			charSelectManager.OnCloseScreen 			+= OnCloseScreen;

			charSelectManager.OnUpdateData				+= ObtainCharStats;
			charSelectManager.OnChangeDifficulty		+= charSelectManager_OnChangeDifficulty;
			charSelectManager.OnChangeSkin				+= SetSkin;

		} else {
			print ("No Manager in UI_CharSelectScreen");
		}

		lang = new LanguageManager ();

	}

	/// <summary>
	/// Swaps the subtitle for the difficulty block of the current single-player layout. In other
	/// modes no container changes and the label step below writes nothing.
	/// </summary>
	void charSelectManager_OnChangeDifficulty (AIDifficultyLevel difficulty)
	{
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA) {
			subtitleContainerStoryMode.SetActive (false);
			difficultyContainerStoryMode.SetActive (false);
			subtitleContainer.SetActive (false);
			difficultyContainer.SetActive (true);
			// Reposition lays the table out again now that difficultyContainer is active.
			difficultyTable.Reposition ();
		} else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			subtitleContainer.SetActive (false);
			difficultyContainer.SetActive (false);
			subtitleContainerStoryMode.SetActive (false);
			difficultyContainerStoryMode.SetActive (true);
		}

		string _diffString = string.Empty;
		// Difficulty levels other than Easy, Normal and Hard leave the label text empty.
		switch (difficulty) {
		case AIDifficultyLevel.Easy :
			_diffString = lang.UIGetRow (easy)._TEXT;
			break;
		case AIDifficultyLevel.Normal :
			_diffString = lang.UIGetRow (medium)._TEXT;
			break;
		case AIDifficultyLevel.Hard:
			_diffString = lang.UIGetRow (hard)._TEXT;
			break;
		default:
			break;
		}

		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA) {
			difficultyLabel.text = _diffString;
		} else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			difficultyLabelStoryMode.text = _diffString;
		}

	}

	/// <summary>
	/// Picks player 0's or another player's intro trigger, decides which stats panels are visible
	/// for the mode, and fills the reporting player's panel.
	/// </summary>
	void ObtainCharStats (int _player, GutsCharacterInfo _charInfo, int _index) {

		int _id = 0;
		if (_player == 0) {
			_id = a_p1InfoIntro;
		} else {
			_id = a_p2InfoIntro;
		}

		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			CloseP2PressDelay ();
			charSelectStats [1].gameObject.SetActive (false);
			if (_charInfo != null) {
				storyCharSelectStats [0].UpdateStats (_charInfo.characterName, _charInfo.multiplierRating,
					_charInfo.uPointSlotsRating, _charInfo.uPointGainRating, _charInfo.uPointStartRating);
				storyCharSelectStats [0].UpdateStoryModeCompletion (_charInfo);
			}
			storyCharSelectinfoAnim.SetTrigger (_id);
		} else {

			if( Singleton<FlowControl>.instance.gutsPlayerManager.hasPlayer01)
			{
				charSelectStats [0].gameObject.SetActive (true);
			} else {
				charSelectStats [0].gameObject.SetActive (false);
			}

			// Local versus shows P2's panel once a second player has joined. If the press-start
			// prompt is visible, its out animation plays and the prompt is hidden one second later
			// through Invoke. Without a second player, the prompt is shown instead.
			if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus) {
				if (Singleton<FlowControl>.instance.gutsPlayerManager.hasPlayer02==true) {
					charSelectStats [1].gameObject.SetActive (true);
					if (p2pressstart.activeSelf) {
						charSelectinfoAnim.SetTrigger (a_p2StartOut);
						Invoke ("CloseP2PressDelay", 1f);
					}
				} else {
					charSelectStats [1].gameObject.SetActive (false);
					p2pressstart.SetActive (true);
				}
			}else if (Singleton<FlowControl>.instance.GetGeneralGameType () != GeneralGameType.Online) {
				CloseP2PressDelay ();
				if (_player == 0 || (_player == 1 && !charSelectManager.isReadyP1)) {
					charSelectStats [1].gameObject.SetActive (false);
				} else {
					charSelectStats [1].gameObject.SetActive (true);
				}
			}else if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online) {

				CloseP2PressDelay ();
				charSelectStats [1].gameObject.SetActive (true);
			}

			// Stats are written only into an active panel, so a hidden panel keeps its old values.
			if (_charInfo != null && charSelectStats [_player].gameObject.activeSelf) {
				charSelectStats [_player].UpdateStats (_charInfo.characterName, _charInfo.multiplierRating,
					_charInfo.uPointSlotsRating, _charInfo.uPointGainRating, _charInfo.uPointStartRating);
			}
			charSelectinfoAnim.SetTrigger (_id);

		}
	}

	private void CloseP2PressDelay () {
		print ("CloseP2PressDelay");
		p2pressstart.SetActive (false);
	}

	/// <summary>
	/// Unhighlights the tile stored for this player, highlights the new tile and records it. For
	/// example, P1 moving from tile 0 to tile 2 calls Highlight(0,false,0) and then
	/// Highlight(0,true,2), and lastIndex[0] becomes 2. Reselecting the same tile ends highlighted,
	/// because the true call comes last.
	/// </summary>
	public void OnChangeSelected (int _player, int _index) {
		
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			_oldIndex = _index;
			storyCharSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			storyCharSelectItems[_index].Highlight(_player, true, _index);

			lastIndex [_player] = _index;
		} else {
		
			_oldIndex = _index;
			charSelectItems[lastIndex[_player]].Highlight (_player, false, lastIndex[_player]);
			charSelectItems[_index].Highlight (_player, true, _index);
			lastIndex [_player] = _index;
		}
	}

	/// <summary>
	/// Averages the four limb multipliers and grades the result against the A, B and C thresholds
	/// from the rating table, checking from A down. With thresholds of, say, 2, 1.4 and 1, an
	/// average of 1.5 gives B. Anything below C still returns C.
	/// </summary>
	private Rating CalculateMultiplierAverage(GutsCharacterInfo _charInfo) {
		float _average = (_charInfo.gutsMultiplierArmRight + _charInfo.gutsMultiplierArmLeft + _charInfo.gutsMultiplierLegRight + _charInfo.gutsMultiplierLegLeft) / 4f;
		
		float _multiA = Google2u.G2U_Data_Rating.Instance.GetRow ("A")._Multiplier_Threshold;
		float _multiB = Google2u.G2U_Data_Rating.Instance.GetRow ("B")._Multiplier_Threshold;
		float _multiC = Google2u.G2U_Data_Rating.Instance.GetRow ("C")._Multiplier_Threshold;
		
		if(_average >= _multiA) {
			return Rating.A;
		}else if(_average >= _multiB) {
			return Rating.B;
		}else if(_average >= _multiC) {
			return Rating.C;
		}
		return Rating.C;
	}

	/// <summary>
	/// Hides the lock overlays. For both players it then deselects every tile and fires that
	/// player's reset trigger once per tile. The tile count comes from storyCharSelectItems in
	/// either mode, so charSelectItems needs at least that many entries.
	/// </summary>
	private void ResetBtns () {
		p1lock.SetActive (false);
		p1lockStory.SetActive (false);
		p2lock.SetActive (false);

		int _info = 0;

		for (int p = 0; p < 2; p++) {
			for (int i = 0; i < storyCharSelectItems.Length; i++) {
				
				if (p == 0) 
				{
					_info = a_p1InfoReset;
				}
				else
				{
					_info = a_p2InfoReset;
				}

				if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
					storyCharSelectItems [i].Deselect (p);
					storyCharSelectinfoAnim.SetTrigger (_info);
				} else {
					charSelectItems [i].Deselect (p);
					charSelectinfoAnim.SetTrigger (_info);
				}
			}
		}
	}

	/// <summary>
	/// Plays the tile's pressed trigger and the player's LetsDance trigger. In the normal layout, a
	/// pending reset trigger is cleared first so it cannot fire after the selection animation.
	/// </summary>
	public void OnSelectButton (int _player, int _index, Characters chars) {

		_statsIndex = -1;


		int _info = 0;
		int _infoReset = 0;
		if (_player == 0) {
			_info = a_p1InfoSelected;
			_infoReset = a_p1InfoReset;
		} else{
			_info = a_p2InfoSelected;
			_infoReset = a_p2InfoReset;
		}

		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			storyCharSelectItems[_index].Select(_player);
			storyCharSelectinfoAnim.SetTrigger (_info);
			
		}else
		{
			charSelectItems[_index].Select(_player);
			
			charSelectinfoAnim.ResetTrigger (_infoReset);
			charSelectinfoAnim.SetTrigger (_info);
		}
	}

	/// <summary>
	/// Returns the tile to Normal and fires the player's reset trigger. Outside local versus,
	/// player 2's stats panel is also hidden, whichever player deselected.
	/// </summary>
	public void OnDeselectButton (int _player, int _index) {

		int _info = 0;
		if (_player == 0) {
			_info = a_p1InfoReset;
		}else{
			_info = a_p2InfoReset;
		}

		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			storyCharSelectItems[_index].Deselect(_player);
			storyCharSelectinfoAnim.SetTrigger (_info);


		}else
		{
			charSelectItems[_index].Deselect(_player);
			charSelectinfoAnim.SetTrigger (_info);
			if (Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_LocalVersus) {
				charSelectStats [1].gameObject.SetActive (false);
			}
		}

		_statsIndex = -1;
	}

	/// <summary>
	/// Resets the entering player's lastIndex to its start tile before highlighting, so the
	/// unhighlight lands on the start tile rather than on a tile left from an earlier visit.
	/// </summary>
	public void OnEnterScreen (int _player, int _index) {

		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			if(_player == 0)
			{
				lastIndex [0] = 0;
			}else if(_player == 1)
			{
				lastIndex [1] = charSelectManager.charSelectSelectables.Length - 1;
			}
		}else
		{
			if(_player==0)
			{
				lastIndex [0] = 0;
			}else if(_player == 1)
			{
				lastIndex [1] = charSelectManager.charSelectSelectables.Length - 1;
			}
		}

		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			//highlight items
			storyCharSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			storyCharSelectItems[_index].Highlight(_player, true, _index);
			
		}else
		{
			//highlight items
			charSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			charSelectItems[_index].Highlight(_player, true, _index);
		}

		// Online modes restart the 20-second countdown on every entry.
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal
		    || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked) {
			OpenCharSelectTimer ();
		}
	}

	private void OpenCharSelectTimer () {
		timerDown = true;
		_timer = 20.0f;
		charSelectTimer.SetActive (true);
		charTimerLabel.text = ((int)_timer).ToString ();
	}


	/// <summary>
	/// ResetBtns runs first so every tile and info panel starts from its reset state before the
	/// returning player's cursor is restored.
	/// </summary>
	public void OnReturnScreen (int _player, int _index) {
		ResetBtns ();
	
		int _infoReset = 0;
		if (_player == 0) {
			_infoReset = a_p1InfoReset;
		} else {
			_infoReset = a_p2InfoReset;
		}


		// Local versus restores the cursor on _index and returns the tile to Normal for either
		// player. The other branches do this only for player 0 and simply clear player 1's
		// highlight.
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus) {
			charSelectItems [lastIndex [_player]].Highlight (_player, false, lastIndex [_player]);
			charSelectItems [_index].Highlight (_player, true, _index);
			charSelectItems [_index].Deselect (_player);
		} else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			storyCharSelectinfoAnim.SetTrigger (_infoReset);
			if (_player == 0) {
				storyCharSelectItems [_index].Highlight (_player, true, _index);
				storyCharSelectItems [_index].Deselect (_player);
			} else {
				storyCharSelectItems [_index].Highlight (_player, false, _index);
			}
		} else {
			charSelectinfoAnim.SetTrigger (_infoReset);
			if (_player == 0) {
				charSelectItems [lastIndex [_player]].Highlight (_player, false, lastIndex [_player]);
				charSelectItems [_index].Highlight (_player, true, _index);
				charSelectItems [_index].Deselect (_player);
			} else {
				charSelectItems [_index].Highlight (_player, false, _index);
			}
		}

		// Outside the single-player modes, both layouts swap the difficulty block back for the
		// subtitles.
		if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_IA
		    && Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_StoryMode) {
			subtitleContainer.SetActive (true);
			difficultyContainer.SetActive (false);
			subtitleContainerStoryMode.SetActive (true);
			difficultyContainerStoryMode.SetActive (false);
			difficultyTable.Reposition ();
		}
		
	}

	/// <summary>
	/// Resets all tiles and drops this player's highlight on _index, leaving lastIndex unchanged.
	/// </summary>
	public void OnExitScreen (int _player, int _index) {
		ResetBtns ();

		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			storyCharSelectItems[_index].Highlight(_player, false, _index);
		}else
		{
			charSelectItems[_index].Highlight(_player, false, _index);
		}
	}

	/// <summary>
	/// Clears every cursor icon on the normal tiles and puts lastIndex back to the start tiles, so
	/// the next opening begins from tile 0 for player 0 and the last selectable for player 1.
	/// </summary>
	public void OnCloseScreen (int _player, int _index) {
		ResetBtns();
		for (int i = 0; i < charSelectItems.Length; i++) {
			charSelectItems[i].Reset();
		}
		lastIndex[0] 	= 0;
		lastIndex[1] 	= charSelectManager.charSelectSelectables.Length-1;

		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			storyCharSelectItems[_index].Highlight(_player, false, _index);
		}else{
			charSelectItems[_index].Highlight(_player, false, _index);
		}
	}

	/// <summary>
	/// Same highlight setup as OnEnterScreen without starting the countdown, followed by the same
	/// subtitle restore as OnReturnScreen.
	/// </summary>
	void OnSetupScreen (int _player, int _index)
	{
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			if(_player == 0)
			{
				lastIndex [0] = 0;
			}else if(_player == 1)
			{
				lastIndex [1] = charSelectManager.charSelectSelectables.Length - 1;
			}
		}else
		{
			if(_player==0)
			{
				lastIndex [0] = 0;
			}else if(_player == 1)
			{
				lastIndex [1] = charSelectManager.charSelectSelectables.Length - 1;
			}
		}
		
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) {
			//highlight items
			storyCharSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			storyCharSelectItems[_index].Highlight(_player, true, _index);
			
		}else
		{
			//highlight items
			charSelectItems[lastIndex[_player]].Highlight(_player, false, lastIndex[_player]);
			charSelectItems[_index].Highlight(_player, true, _index);
		}


		if (Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_IA
		    && Singleton<FlowControl>.instance.gameMode != GameModeType.SinglePlayer_StoryMode) {
			subtitleContainer.SetActive (true);
			difficultyContainer.SetActive (false);
			subtitleContainerStoryMode.SetActive (true);
			difficultyContainerStoryMode.SetActive (false);
			difficultyTable.Reposition ();
		}

	}

	/// <summary>
	/// Shows the skin colour and name. An alternative skin shows its own name; otherwise the
	/// localised custom label is used. Player 1's block is hidden online except in story mode, and
	/// player 2's block is hidden online and against the AI.
	/// </summary>
	void SetSkin (int _player, string _skinName, bool _isAlternative, Color _skinColor) {

		if (_player == 0) {
			if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode) { 
				
				p1SkinContainerStoryMode.SetActive(true);
				p1SkinColorStoryMode.color = _skinColor;
				if (_isAlternative) {
					p1SkinLabelStoryModel.text = _skinName;
				}else
				{
					p1SkinLabelStoryModel.text = lang.UIGetRow(custom)._TEXT;
				}

			}else
			{
				if (Singleton<FlowControl>.instance.GetGeneralGameType () == GeneralGameType.Online) {
					p1SkinContainer.SetActive (false);
				} else {
					p1SkinContainer.SetActive (true);
					p1SkinColor.color = _skinColor;
					if (_isAlternative) {
						p1SkinLabel.text = _skinName;
					} else {
						p1SkinLabel.text = lang.UIGetRow (custom)._TEXT;	
					}
				}


			}
		} else {
			if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA
				|| Singleton<FlowControl>.instance.GetGeneralGameType () == GeneralGameType.Online)
			{
				p2SkinContainer.SetActive(false);
			}else
			{
				p2SkinContainer.SetActive(true);
				p2SkinColor.color = _skinColor;
				if (_isAlternative) {
					p2SkinLabel.text = _skinName;
				}else
				{
					p2SkinLabel.text = lang.UIGetRow(custom)._TEXT;
				}
			}
		}

	}

	/// <summary>
	/// Stops the countdown and, in the online modes, asks the manager to check the selections. The
	/// returned flag is only logged.
	/// </summary>
	private void TimeOut () {
		print ("TimeOUT");
		timerDown = false;
		if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal
		    || Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked) {
			bool _isTimeout = charSelectManager.CheckSelection ();
			Debug.Log ("Player caused timeout = " + _isTimeout);
		}
	}

	// Update is called once per frame
	void Update () {
		// Once both players are ready, the countdown stops advancing.
		if (charSelectManager != null && charSelectManager.isReadyP1 && charSelectManager.isReadyP2) {
			return;
		}

		// The countdown only advances while the matched opponent is also at character selection.
		// Because (int) truncates toward zero, the label reads 0 from 0.99 s down to just below
		// zero, which is the frame where TimeOut fires.
		if(MatchmakingController.Instance.opponent != null
		   && MatchmakingController.Instance.opponent.isAtCharSelection()) {
			if (timerDown) {

				_timer -= Time.deltaTime;
				charTimerLabel.text = ((int)_timer).ToString ();

				if (_timer < 0f) {
					TimeOut ();
				}

			}
		}
	}

	/// <summary>
	/// Removes the same eleven handlers that Awake added.
	/// </summary>
	void OnDestroy () {
		if (charSelectManager != null) {

			charSelectManager.OnChangeSelected			-= OnChangeSelected;
			charSelectManager.OnSelectButton 			-= OnSelectButton;
			charSelectManager.OnDeselectButton 			-= OnDeselectButton;
			charSelectManager.OnEnterScreen 			-= OnEnterScreen;
			charSelectManager.OnExitScreen 				-= OnExitScreen;
			charSelectManager.OnReturnScreen 			-= OnReturnScreen;
			charSelectManager.OnSetupScreen 			-= OnSetupScreen;
			charSelectManager.OnCloseScreen 			-= OnCloseScreen;
			charSelectManager.OnUpdateData				-= ObtainCharStats;
			charSelectManager.OnChangeDifficulty		-= charSelectManager_OnChangeDifficulty;
			charSelectManager.OnChangeSkin				-= SetSkin;

		} else {
			print ("No Manager in UI_CharSelectScreen");
		}
	}

}
