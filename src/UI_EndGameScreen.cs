/*
 * Presents the end-of-match screen by reacting to events raised by the scene's EndGameManager:
 * Start subscribes the eight handlers and OnDestroy removes them. OnSetup must run before any
 * selection event, because it fills endGameItems, which the highlight, select and deselect
 * handlers index by player and item. OnShowInterface and OnHideInterface pick the left or right
 * stat panel from the fighter's mirror value, fill it with match statistics and localized text
 * cached in Start, and fire the panel's Animator trigger. Navigation hints are hidden per game
 * type: single player, online host or client, or local versus.
 */
using UnityEngine;

public class UI_EndGameScreen : MonoBehaviour 
{
	private EndGameManager endGameManager = null;

	public UI_EndGameItem[] p1EndGameItems = null;
	public UI_EndGameItem[] p2EndGameItems = null;

	public UI_EndGameItem[] p1StoryModeWinItems = null;
	public UI_EndGameItem[] p1StoryModeLoseItems = null;

	[Header("Navigation")]
	public GameObject[] navigationLeftItems = null;
	public GameObject[] navigationRightItems = null;

	[Header("Online")]
	public UILabel[] onlineInfos = null;

	[Header("End Splash")]
	public GameObject endSplash = null;

	[Header("Panels")]
	public GameObject winnerEndGamePanel = null;
	public GameObject loserEndGamePanel = null;
	public GameObject studioPanel = null;

	[Header("Character Infos Winner")][Space(15)]
	public UILabel characterName = null;
	public UILabel characterUsername = null;
	public UILabel characterComment = null;
	public UILabel successfulGutsMoves = null;
	public UILabel bloodshed = null;
	public UILabel consecutiveWins = null;
	public UILabel longestCombo = null;

	[Header("Character Infos Loser")][Space(15)]
	public UILabel loserCharacterName = null;
	public UILabel loserCharacterUsername = null;
	public UILabel loserCharacterComment = null;
	public UILabel loserSuccessfulGutsMoves = null;
	public UILabel loserBloodshed = null;
	public UILabel loserConsecutiveWins = null;
	public UILabel loserLongestCombo = null;

	[Header("Studio Infos")][Space(15)]
	public UILabel studioWinsPlayer = null;
	public UILabel studioCharacterName = null;

	[Header("Navigation Groups")][Space(15)]
	public GameObject p1Group = null;
	public GameObject p2Group = null;
	public GameObject p1StoryWinGroup = null;
	public GameObject p1StoryLoseGroup = null;

	[Space(15)]
	[Header("Studio Animators")]
	public Animator studioAnimator = null;
	Animator hostAnimator = null;

	[Header("Host")][Space(15)]
	public GameObject hostObject = null;

	public Transform startGameTransform = null;
	public Transform versusModeTransform = null;
	public Transform endGameTransform = null;

	/// <summary>
	/// Row 0 holds player 1's items and row 1 player 2's. The rows stay null until OnSetup runs,
	/// and in story mode only row 0 is filled.
	/// </summary>
	public UI_EndGameItem[][] endGameItems = new UI_EndGameItem[2][];
	/// <summary>
	/// Per-player index of the item last highlighted, so OnChangeSelected can turn it off before
	/// highlighting the new one.
	/// </summary>
	private int[] lastIndex = new int[2];

	/// <summary>
	/// Trigger hashes for this object's Animator; ActivatePanel uses the online pair instead of the
	/// plain pair when the game type is Online.
	/// </summary>
	private int a_endp1 = Animator.StringToHash("endp1");
	private int a_endp2 = Animator.StringToHash("endp2");
	private int a_onlineendp1 = Animator.StringToHash("onlineendp1");
	private int a_onlineendp2 = Animator.StringToHash("onlineendp2");

	private Animator endanim = null;

	private readonly string s_player = "endgame";
	private readonly string s_win = "endgame_result1";
	private readonly string s_lose = "endgame_result2";
	private readonly string s_nocombos = "endgame2";

	/// <summary>
	/// Localized texts loaded once in Start and reused for every name and combo label.
	/// </summary>
	private string playerStr = "", winStr="", loseStr="", nocomboStr="";
	private LanguageManager lang = null;

	/// <summary>
	/// Set by OnSetup and read by UpdateStudioInterface to choose the win or lose group in story
	/// mode.
	/// </summary>
	private bool storyModeWin = false;

	void Awake()
	{
		// endanim is this object's own Animator and receives the panel triggers in ActivatePanel.
		endanim = GetComponent<Animator>();
	}

	void Start()
	{
		//add events
		endGameManager = GameObject.FindObjectOfType<EndGameManager>();

		// FindObjectOfType returns the first EndGameManager in the scene, and if none exists these
		// subscriptions throw. OnDestroy removes the same handlers so the manager keeps no
		// reference to a destroyed screen.
		endGameManager.OnShowInterface += OnShowInterface;
		endGameManager.OnHideInterface += OnHideInterface;
		endGameManager.OnSplash += OnSplash;
		endGameManager.OnChangeSelected += OnChangeSelected;
		endGameManager.OnSelectButton += OnSelectButton;
		endGameManager.OnDeselectButton += OnDeselectButton;
		endGameManager.OnEnterScreen += OnEnterScreen;
		endGameManager.OnSetup += OnSetup;

		if(hostObject != null){
			hostAnimator = hostObject.GetComponent<Animator>();
		}

		lang = new LanguageManager();
		playerStr = lang.UIGetRow(s_player)._TEXT;
		winStr = lang.UIGetRow(s_win)._TEXT;
		loseStr = lang.UIGetRow(s_lose)._TEXT;
		nocomboStr = lang.UIGetRow(s_nocombos)._TEXT;
	}

	void OnDestroy()
	{
		//remove events
		endGameManager.OnShowInterface -= OnShowInterface;
		endGameManager.OnHideInterface -= OnHideInterface;
		endGameManager.OnSplash -= OnSplash;
		endGameManager.OnChangeSelected -= OnChangeSelected;
		endGameManager.OnSelectButton -= OnSelectButton;
		endGameManager.OnDeselectButton -= OnDeselectButton;
		endGameManager.OnEnterScreen -= OnEnterScreen;
		endGameManager.OnSetup -= OnSetup;
	}

	/// <summary>
	/// Copies the relevant item arrays into endGameItems for this match. Story mode fills only row
	/// 0, from the win or lose list according to _win, so player-2 events would hit a null row.
	/// </summary>
	void OnSetup(GameModeType _gameMode, bool _win){
		storyModeWin = _win;

		if(_gameMode == GameModeType.SinglePlayer_StoryMode){	
			
			if(_win){
				endGameItems[0] = new UI_EndGameItem[p1StoryModeWinItems.Length];

				for(int i = 0; i < p1StoryModeWinItems.Length; i++){
					endGameItems[0][i] = p1StoryModeWinItems[i];
				}
			}else{
				endGameItems[0] = new UI_EndGameItem[p1StoryModeLoseItems.Length];
				
				for(int i = 0; i < p1StoryModeLoseItems.Length; i++){
					endGameItems[0][i] = p1StoryModeLoseItems[i];
				}
			}
		}else{
			// Versus modes fill both rows with one loop sized by p1EndGameItems, so p2EndGameItems
			// needs at least as many entries.
			endGameItems[0] = new UI_EndGameItem[p1EndGameItems.Length];
			endGameItems[1] = new UI_EndGameItem[p2EndGameItems.Length];

			for(int i = 0; i < p1EndGameItems.Length; i++){
				endGameItems[0][i] = p1EndGameItems[i];
				endGameItems[1][i] = p2EndGameItems[i];
			}
		}
	}

	void OnSplash(bool _activate)
	{
		endSplash.SetActive(_activate);
	}

	//evento para dibujar la interfaz
	void OnShowInterface(EndGameState _endGameState, ControlsScript _controlsScript)
	{
		// Navigation hints are trimmed before any panel is shown. When playing online, the
		// opponent's current navigation is set to EndGame.
		SetupNavigationItems();

		if(Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){
			if(MatchmakingController.Instance.mySelf != null){
			}

			if(MatchmakingController.Instance.opponent != null){
				MatchmakingController.Instance.opponent.currentNavigation = MainNavigation.EndGame;
			}
		}

		// On the winner camera, mirror -1 fills the left labels and shows panel 1. Any other
		// mirror fills the right labels and shows panel 2.
		if(_endGameState == EndGameState.WinnerCamera)
		{
			if(_controlsScript.mirror == -1){
				UpdateData(true,_controlsScript,-1);
				ActivatePanel(1);
			}
			else{
				UpdateData(true,_controlsScript,1);
				ActivatePanel(2);
			}
		}
		else if(_endGameState == EndGameState.LoserCamera)
		{
			// On the loser camera the panel keyed to this mirror is hidden first, then the
			// opposite one is filled and shown. Mirror -1 hides panel 1 and shows panel 2;
			// otherwise panel 2 is hidden and panel 1 shown.
			if(_controlsScript.mirror == -1){
				DeactivatePanel(1);
			}
			else{
				DeactivatePanel(2);
			}

			if(_controlsScript.mirror == -1){
				UpdateData(false,_controlsScript,-1);
				ActivatePanel(2);
			}
			else{
				UpdateData(false,_controlsScript,1);
				ActivatePanel(1);
			}
		}
	}
	//evento para borrar la interfaz
	void OnHideInterface(EndGameState _endGameState, ControlsScript _controlsScript)
	{
		// Hides the same panel that OnShowInterface would show for this state and mirror, so the
		// two methods must stay in step.
		if(_endGameState == EndGameState.WinnerCamera)
		{
			if(_controlsScript.mirror == -1){
				DeactivatePanel(1);
			}
			else{
				DeactivatePanel(2);
			}
		}
		else if(_endGameState == EndGameState.LoserCamera)
		{
			if(_controlsScript.mirror == -1){
				DeactivatePanel(2);
			}
			else{
				DeactivatePanel(1);
			}
		}
	}

	//update studio navigation groups
	void UpdateStudioInterface()
	{
		// Only turns groups on, never off. Local versus shows both player groups, versus the AI
		// shows only player 1's, and story mode shows the win or lose group chosen by
		// storyModeWin; other modes change nothing.
		if(Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus){
			p1Group.SetActive(true);
			p2Group.SetActive(true);
		}
		else if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA){
			p1Group.SetActive(true);
		}
		else if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode){
			
			if(storyModeWin){
				p1StoryWinGroup.SetActive(true);
			}else{
				p1StoryLoseGroup.SetActive(true);
			}

		}
	}

	/// <summary>
	/// The first label set (characterName and its siblings) belongs to panel 1 and the
	/// loser-prefixed set to panel 2, whoever won. A winner with mirror -1 or a loser with mirror 1
	/// fills the first set, and mirror values other than -1 and 1 fill nothing. When player 2 wins,
	/// the name is the localized player text, 2 and the win text joined by spaces.
	/// </summary>
	void UpdateData(bool winner,ControlsScript _controlsScript,int mirror)
	{
		if(winner)
		{
			if(mirror==-1){
				characterName.text = playerStr+" "+_controlsScript.playerNum+" "+winStr;
				CheckOnlineNames(characterUsername,_controlsScript.playerNum);
				CheckLocalVersusNavigationItems(navigationLeftItems,_controlsScript);
				characterComment.text = _controlsScript.myInfo.characterPhrase;
				successfulGutsMoves.text = _controlsScript.gutsMovesConnected+" / "+_controlsScript.gutsMovesTotal;
				bloodshed.text = _controlsScript.bloodLost+" L";
				consecutiveWins.text = Singleton<FlowControl>.instance.GetPlayerConsecutiveVictory(_controlsScript.playerNum).ToString("00");

				// A longest combo of 0 or 1 hits counts as no combo and shows the localized
				// no-combo text instead of the number. Consecutive wins use format 00, so 3 shows
				// as 03.
				if( _controlsScript.comboHitsMax <= 1 ){
					longestCombo.text = nocomboStr;
				}
				else{
					longestCombo.text = _controlsScript.comboHitsMax.ToString();
				}
			}
			else if(mirror == 1){
				loserCharacterName.text = playerStr+" "+_controlsScript.playerNum+" "+winStr;
				CheckOnlineNames(loserCharacterUsername,_controlsScript.playerNum);
				CheckLocalVersusNavigationItems(navigationRightItems,_controlsScript);
				loserCharacterComment.text = _controlsScript.myInfo.characterPhrase;
				loserSuccessfulGutsMoves.text = _controlsScript.gutsMovesConnected+" / "+_controlsScript.gutsMovesTotal;
				loserBloodshed.text = _controlsScript.bloodLost+" L";
				loserConsecutiveWins.text = Singleton<FlowControl>.instance.GetPlayerConsecutiveVictory(_controlsScript.playerNum).ToString("00");

				if(_controlsScript.comboHitsMax <= 1){
					loserLongestCombo.text = nocomboStr;
				}
				else{
					loserLongestCombo.text = _controlsScript.comboHitsMax.ToString();
				}
			}
		}
		else
		{
			if(mirror == -1){
				loserCharacterName.text = playerStr+" "+_controlsScript.playerNum+" "+loseStr;
				CheckOnlineNames(loserCharacterUsername,_controlsScript.playerNum);
				CheckLocalVersusNavigationItems(navigationRightItems,_controlsScript);
				loserCharacterComment.text = _controlsScript.myInfo.characterPhrase;
				loserSuccessfulGutsMoves.text = _controlsScript.gutsMovesConnected+" / "+_controlsScript.gutsMovesTotal;
				loserBloodshed.text = _controlsScript.bloodLost+" L";
				loserConsecutiveWins.text = Singleton<FlowControl>.instance.GetPlayerConsecutiveVictory(_controlsScript.playerNum).ToString("00");

				if(_controlsScript.comboHitsMax <= 1){
					loserLongestCombo.text = nocomboStr;
				}
				else{
					loserLongestCombo.text = _controlsScript.comboHitsMax.ToString();
				}
			}
			else if(mirror == 1){
				characterName.text = playerStr+" "+_controlsScript.playerNum+" "+loseStr;
				CheckOnlineNames(characterUsername,_controlsScript.playerNum);
				CheckLocalVersusNavigationItems(navigationLeftItems,_controlsScript);
				characterComment.text = _controlsScript.myInfo.characterPhrase;
				successfulGutsMoves.text = _controlsScript.gutsMovesConnected+" / "+_controlsScript.gutsMovesTotal;
				bloodshed.text = _controlsScript.bloodLost+" L";
				consecutiveWins.text = Singleton<FlowControl>.instance.GetPlayerConsecutiveVictory(_controlsScript.playerNum).ToString("00");

				if(_controlsScript.comboHitsMax <= 1){
					longestCombo.text = nocomboStr;
				}
				else{
					longestCombo.text = _controlsScript.comboHitsMax.ToString();
				}
			}
		}
	}

	/// <summary>
	/// Outside online play the label is left untouched. Online, the host is player 1 and the client
	/// player 2, so a client sees the opponent's nickname for player 1 and its own for player 2,
	/// and the host sees the reverse. Other player numbers leave the text as it is.
	/// </summary>
	void CheckOnlineNames(UILabel labelRef,int playerNum)
	{
		if(Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){

			labelRef.gameObject.SetActive(true);
			if(MatchmakingController.Instance.isClient && playerNum == 1){
				labelRef.text = MatchmakingController.Instance.opponent.nickName;
			}
			else if(MatchmakingController.Instance.isClient && playerNum == 2){
				labelRef.text = MatchmakingController.Instance.mySelf.nickName;
			}
			else if(!MatchmakingController.Instance.isClient && playerNum == 2){
				labelRef.text = MatchmakingController.Instance.opponent.nickName;
			}
			else if(!MatchmakingController.Instance.isClient && playerNum == 1){
				labelRef.text = MatchmakingController.Instance.mySelf.nickName;
			}
		}
	}

	/// <summary>
	/// Acts only in local versus: element 0 is shown for player 1 and element 1 for any other
	/// player number, so the array needs two entries.
	/// </summary>
	void CheckLocalVersusNavigationItems(GameObject[] _itemArray,ControlsScript _ctrlScript)
	{
		if(Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.LocalVersus){
			
			if(_ctrlScript.playerNum == 1){
				_itemArray[0].SetActive(true);
				_itemArray[1].SetActive(false);
			}
			else{
				_itemArray[0].SetActive(false);
				_itemArray[1].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Only hides hints and never shows them again. Single player hides element 1 on both sides;
	/// online hides element 0 for a client and element 1 for the host.
	/// </summary>
	void SetupNavigationItems()
	{
		if(Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.SinglePlayer){

			navigationLeftItems[1].SetActive(false);
			navigationRightItems[1].SetActive(false);
		}
		else if(Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){

			navigationLeftItems[(MatchmakingController.Instance.isClient)?0:1].SetActive(false);
			navigationRightItems[(MatchmakingController.Instance.isClient)?0:1].SetActive(false);
		}
	}

	/// <summary>
	/// Fills the studio labels from the fighter's info, taking the player number from myInfo rather
	/// than from the ControlsScript itself.
	/// </summary>
	void UpdateStudioPanel(ControlsScript _controlsScript)
	{
		studioCharacterName.text = _controlsScript.myInfo.characterName;
		studioWinsPlayer.text = playerStr+" "+_controlsScript.myInfo.playerNum+" "+winStr;
	}

	void ActivateStudioPanel()
	{
		studioPanel.SetActive(true);
	}

	/// <summary>
	/// 1 shows the winner panel and 2 the loser panel, each firing its online or offline trigger on
	/// endanim; other values do nothing.
	/// </summary>
	void ActivatePanel(int winner)
	{
		if(winner == 1){
			winnerEndGamePanel.SetActive(true);

			if(Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){
				endanim.SetTrigger(a_onlineendp1);
			}else{
				endanim.SetTrigger(a_endp1);
			}
		}
		else if(winner == 2){
			loserEndGamePanel.SetActive(true);

			if(Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){
				endanim.SetTrigger(a_onlineendp2);
			}else{
				endanim.SetTrigger(a_endp2);
			}
		}
	}

	void DeactivatePanel(int winner)
	{
		if(winner == 1){
			winnerEndGamePanel.SetActive(false);
		}
		else if(winner == 2){
			loserEndGamePanel.SetActive(false);
		}
	}

	/// <summary>
	/// Moves the highlight. With lastIndex[0] at 0 and _index 2, item 0 is unhighlighted, item 2 is
	/// highlighted and 2 is stored. Both indices must be within the player's row.
	/// </summary>
	public void OnChangeSelected(int _player, int _index)
	{
		endGameItems[_player][lastIndex[_player]].Highlight(false);
		endGameItems[_player][_index].Highlight(true);
		lastIndex[_player] = _index;
	}

	public void OnSelectButton(int _player, int _index)
	{
		endGameItems[_player][_index].Select();
	}

	public void OnDeselectButton(int _player, int _index)
	{
		endGameItems[_player][_index].Deselect();
	}

	/// <summary>
	/// Resets the remembered index to 0 whatever _index is, so the next OnChangeSelected
	/// unhighlights item 0 rather than _index.
	/// </summary>
	public void OnEnterScreen(int _player, int _index)
	{
		lastIndex[_player] = 0;
		endGameItems[_player][_index].Highlight(true);
	}
}
