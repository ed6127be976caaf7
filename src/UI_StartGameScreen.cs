/*
 * Drives the pre-match intro screen: it listens to StartGameManager events and, for each, toggles
 * panels and fires Animator triggers. Player intro panels are filled from a per-character data
 * table, with text resolved through a LanguageManager. One of four panel variants is rolled once
 * in Awake and shared by both players, and it decides which phrase, info rows and icon appear. The
 * stage intro shows the current stage's name and hides navigation hints according to game mode.
 * The online waiting view shows a randomly picked loading limb.
 */
using UnityEngine;

public class UI_StartGameScreen : MonoBehaviour {

	private StartGameManager startGameManager;
	private Animator startanim;
	/// <summary>
	/// Trigger names are hashed once here, so each SetTrigger call passes an int instead of hashing
	/// a string.
	/// </summary>
	private int a_introp1 = Animator.StringToHash("introp1");
	private int a_introp2 = Animator.StringToHash("introp2");
	private int a_introstage = Animator.StringToHash("introstage");
	private int a_showonline = Animator.StringToHash("in");
	private int a_hideonline = Animator.StringToHash("out");
	private int a_onlineintrop1 = Animator.StringToHash("onlineintrop1");
	private int a_onlineintrop2 = Animator.StringToHash("onlineintrop2");

	[Header("Navigation Items")]
	public GameObject[] navigationStageItems;
	public GameObject[] navigationLeftItems;
	public GameObject[] navigationRightItems;

	[Header("Online")]
	public UILabel[] onlineInfos;

	[Header("Panels")]
	public GameObject vignettePanel;
	public GameObject vignetteTransition;
	public GameObject stageIntroPanel;
	public UILabel stageName;
    public GameObject p1StartGamePanel;
    public GameObject p2StartGamePanel;
    public GameObject getReadyPanel;	
	
	[Header("Character Infos P1")]
    [Space(15)]
    public UILabel p1CharacterName;
    public UILabel p1Username;
    public UILabel p1Phrase;    
    public UILabel p1CharacterHeight;
    public UILabel p1CharacterWeight;
    public UILabel p1CharacterInformation1Title;
    public UILabel p1CharacterInformation2Title;
    public UILabel p1CharacterInformation1Content;
    public UILabel p1CharacterInformation2Content;
    /// <summary>
    /// Indexed by icon kind: 0 is the rival icon for variant 2, 1 is the flag icon for variant 1,
    /// and 2 is the weapon icon for variants 3 and 4.
    /// </summary>
    public UISprite[] p1Icon;

	[Header("Character Infos P2")]
    [Space(15)]
    public UILabel p2CharacterName;
    public UILabel p2Username;
    public UILabel p2Phrase;
    public UILabel p2CharacterHeight;
    public UILabel p2CharacterWeight;
    public UILabel p2CharacterInformation1Title;
    public UILabel p2CharacterInformation2Title;
    public UILabel p2CharacterInformation1Content;
    public UILabel p2CharacterInformation2Content;
    /// <summary>
    /// Same slot layout as p1Icon.
    /// </summary>
    public UISprite[] p2Icon;

	[Header("Online Waiting")]
	public GameObject[] loadingLimbs;
	/// <summary>
	/// Index of the limb most recently activated by LoadRandomLimb.
	/// </summary>
	private int currentRandomLimb=0;
    private LanguageManager lang;
	// Flags
	private const string prefixFlag = "flags_";
	private const string prefixRival = "rival_";

	// Weapon
	private const string sufixWeapon1 = "_weapon1";
	private const string sufixWeapon2 = "_weapon2";
	/// <summary>
	/// Intro panel variant from 1 to 4, rolled in Awake; the Get methods branch on it, and the
	/// intro text methods treat any value other than 1 to 3 as variant 4.
	/// </summary>
	private int _randomPanel=1;

   	// Stage Names
	private readonly string lastResortName = "scenario1";
	private readonly string troningName = "scenario2";
	private readonly string goryland = "scenario3";
	private readonly string vipgig = "scenario4";
	private readonly string crimsonstreet = "scenario5";

	void Awake() {
		startanim = GetComponent<Animator>();
		SetLanguageManager();

		// Integer Random.Range excludes its upper bound, so this yields 1, 2, 3 or 4, and both
		// players' panels use that same variant.
		_randomPanel = UnityEngine.Random.Range(1,5);

		// A StartGameManager must already be in the scene, because the handlers are attached to it
		// directly without a null check.
		startGameManager = FindObjectOfType<StartGameManager>();
		startGameManager.OnShowInterface += OnShowInterface;
		startGameManager.OnHideInterface += OnHideInterface;
		startGameManager.OnShowVignette += OnShowVignette;
		startGameManager.OnHideVignette += OnHideVignette;
		startGameManager.OnShowStageIntro += OnShowStageIntro;
		startGameManager.OnHideStageIntro += OnHideStageIntro;
		startGameManager.OnShowGetReady += OnShowGetReady;
		startGameManager.OnShowOnlineWaiting += OnShowOnlineWaiting;
		startGameManager.OnHideOnlineWaiting += OnHideOnlineWaiting;
	}
	
	void SetLanguageManager()
	{
		// Creates the manager only when none exists, so repeated calls keep the same instance.
		if(lang == null)
			lang = new LanguageManager();
	}

	void Start() {
		
	}
    /// <summary>
    /// Detaches the handlers so the manager stops calling into this component once it is destroyed.
    /// </summary>
    void OnDestroy() {
        startGameManager.OnShowInterface -= OnShowInterface;
        startGameManager.OnHideInterface -= OnHideInterface;
		startGameManager.OnShowVignette -= OnShowVignette;
        startGameManager.OnHideVignette -= OnHideVignette;
        startGameManager.OnShowStageIntro -= OnShowStageIntro;
        startGameManager.OnHideStageIntro -= OnHideStageIntro;
		startGameManager.OnShowOnlineWaiting -= OnShowOnlineWaiting;
		startGameManager.OnHideOnlineWaiting -= OnHideOnlineWaiting;
    }

	void LoadRandomLimb(){

		if(loadingLimbs.Length > 0){
			// Picks an index among at most the first nine limbs. For example, with 12 entries
			// Range(0, 9) gives 0 to 8, and with 4 entries it gives 0 to 3.
			currentRandomLimb = UnityEngine.Random.Range(0, Mathf.Min(9, loadingLimbs.Length));
			// A null slot is skipped, so that call shows no limb.
			if(loadingLimbs[currentRandomLimb] != null){
				loadingLimbs[currentRandomLimb].SetActive(true);
			}
		}

	}

	void OnShowOnlineWaiting(){

		// Without an Animator, neither the trigger fires nor a limb is shown.
		if(startanim!=null){
			startanim.SetTrigger(a_showonline);
			LoadRandomLimb();
		}

	}

	void OnHideOnlineWaiting(){

		if(startanim!=null){
			startanim.SetTrigger(a_hideonline);
		}
	}

	void SetupNavigationItems(){

		// Each mode hides a fixed set of hints. For example, in Training slot 1 of all three
		// arrays is hidden, while in LocalVersus the right array loses slot 0 instead.
		if( Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.LocalVersus){
			navigationStageItems[1].SetActive(false);
			navigationLeftItems[1].SetActive(false);
			navigationRightItems[0].SetActive(false);
		}else if( Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Training){
			navigationStageItems[1].SetActive(false);
			navigationLeftItems[1].SetActive(false);
			navigationRightItems[1].SetActive(false);
		}else if( Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){
			// Online play hides slot 0 on the client and slot 1 on the host; any other mode leaves
			// all items as they are.
			navigationStageItems[ MatchmakingController.Instance.isClient ? 0 : 1].SetActive(false);
			navigationLeftItems[MatchmakingController.Instance.isClient ? 0 : 1].SetActive(false);
			navigationRightItems[MatchmakingController.Instance.isClient ? 0 : 1].SetActive(false);

		}
	}
	
	/// <summary>
	/// Fills the data first, so the panel already has its text when it is shown and animated.
	/// </summary>
	void OnShowInterface(int _player, GutsCharacterInfo _characterInfo) {
		UpdateData(_player, _characterInfo);

		if( Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){

			// Index selection mirrors each side. On the host, its own nickname goes to label 0 and
			// the opponent's to label 1; on the client the two are swapped. A label stays
			// unchanged when its player data is null.
			onlineInfos[0].gameObject.SetActive(true);
			onlineInfos[1].gameObject.SetActive(true);

			if(MatchmakingController.Instance != null){
				if(MatchmakingController.Instance.mySelf != null){
					onlineInfos[!MatchmakingController.Instance.isClient ? 0 : 1].text = MatchmakingController.Instance.mySelf.nickName;
				}

				if(MatchmakingController.Instance.opponent != null){
					onlineInfos[ MatchmakingController.Instance.isClient ? 0 : 1 ].text = MatchmakingController.Instance.opponent.nickName;
				}
			}
		}

		// Showing player 2 also hides player 1's panel, so only one intro panel is visible at a
		// time.
		if(_player == 1){
			ActivatePanel(1);
		}

		if(_player == 2){
			DeactivatePanel(1);
			ActivatePanel(2);
		}
	}
	
	void OnHideInterface(int _player, GutsCharacterInfo _characterInfo) {
		// Chooses the panel to hide by the info's playerNum.
		DeactivatePanel(_characterInfo.playerNum);
	}

	void UpdateData(int _player, GutsCharacterInfo _characterInfo) {

		// The string form of the character ID is the row key for every table lookup below.
		string _charectID = _characterInfo.characterID.ToString();

		// Branches on the playerNum inside the info rather than on the _player argument; any other
		// value fills nothing.
		if(_characterInfo.playerNum == 1) {
			p1CharacterName.text = _characterInfo.characterName;

			string getphrase = this.GetIntroPhrase(_charectID);
			p1Phrase.text = getphrase;
			// The chosen phrase is stored on the character info as well as shown on the label.
			_characterInfo.characterPhrase = getphrase;
			p1CharacterHeight.text = this.GetIntroHeight(_charectID);
			p1CharacterWeight.text = this.GetIntroWeight(_charectID);
            p1CharacterInformation1Title.text = this.GetIntroInformation1(_charectID)[0];
            p1CharacterInformation1Content.text = this.GetIntroInformation1(_charectID)[1];
            // GetIntroInformation2 also sets the player's icon sprite as a side effect, which is
            // why it needs the player number.
            p1CharacterInformation2Title.text = this.GetIntroInformation2(_charectID, (int)_characterInfo.playerNum)[0];
            p1CharacterInformation2Content.text = this.GetIntroInformation2(_charectID, (int)_characterInfo.playerNum)[1];
		} else if(_characterInfo.playerNum == 2) {
			p2CharacterName.text = _characterInfo.characterName;

			string getphrase = this.GetIntroPhrase(_charectID);
			p2Phrase.text = getphrase;
			_characterInfo.characterPhrase = getphrase;
			_characterInfo.characterPhrase = this.GetIntroPhrase(_charectID);
			p2CharacterHeight.text = this.GetIntroHeight(_charectID);
			p2CharacterWeight.text = this.GetIntroWeight(_charectID);
            p2CharacterInformation1Title.text = this.GetIntroInformation1(_charectID)[0];
            p2CharacterInformation1Content.text = this.GetIntroInformation1(_charectID)[1];
            p2CharacterInformation2Title.text = this.GetIntroInformation2(_charectID, (int)_characterInfo.playerNum)[0];
            p2CharacterInformation2Content.text = this.GetIntroInformation2(_charectID, (int)_characterInfo.playerNum)[1];
		}        
	}

    /// <summary>
    /// The phrase column, PHRASE1 to PHRASE4, follows _randomPanel. The column value is a key that
    /// lang turns into the displayed text.
    /// </summary>
    string GetIntroPhrase(string _id) {        
        string _sPhrase = string.Empty;
		if(_randomPanel==1)
        	_sPhrase = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PHRASE1)._TEXT;		
		else if(_randomPanel==2)
			_sPhrase = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PHRASE2)._TEXT;
		else if(_randomPanel==3)
			_sPhrase = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PHRASE3)._TEXT;
		else 
			_sPhrase = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PHRASE4)._TEXT;

		return _sPhrase;
    }
	
	/// <summary>
	/// Returns the title in slot 0 and the content in slot 1. For example, variant 3 gives the
	/// PANEL3INFO1 title with the POPULARITY content.
	/// </summary>
	string[] GetIntroInformation1(string _id) {
		string[] _data = new string[2];

		if(_randomPanel==1){
			_data[0] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PANEL1INFO1)._TEXT;
			_data[1] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._AGE)._TEXT;
		}else if(_randomPanel==2){
			_data[0] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PANEL2INFO1)._TEXT;
			_data[1] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._OCCUPATION)._TEXT;
		}else if(_randomPanel==3){
			_data[0] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PANEL3INFO1)._TEXT;
			_data[1] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._POPULARITY)._TEXT;
		}else {
			_data[0] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PANEL4INFO1)._TEXT;
			_data[1] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._OCCUPATION)._TEXT;
		}

		return _data;
	}
	
	/// <summary>
	/// Besides returning title and content, picks this player's icon slot for the variant and sets
	/// its sprite. For example, variant 1 for player 2 uses p2Icon[1] with a flag sprite.
	/// </summary>
	string[] GetIntroInformation2(string _id, int _player) {
		string[] _data = new string[2];
		UISprite _icon;

		if(_randomPanel==1){
			_data[0] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PANEL1INFO2)._TEXT;
			_data[1] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._COUNTRY)._TEXT;

			if(_player == 1)
				_icon = p1Icon[1];
			else
				_icon = p2Icon[1];
		}else if(_randomPanel == 2){
			_data[0] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PANEL2INFO2)._TEXT;
			_data[1] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._RIVAL)._TEXT;

			if(_player == 1)
				_icon = p1Icon[0];
			else
				_icon = p2Icon[0];

		}else if(_randomPanel == 3){
			_data[0] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PANEL3INFO2)._TEXT;
			_data[1] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._WEAPON1)._TEXT;

			if(_player == 1)
				_icon = p1Icon[2];
			else
				_icon = p2Icon[2];
		}else {
			_data[0] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._PANEL4INFO2)._TEXT;
			_data[1] = lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._WEAPON2)._TEXT;

			if(_player == 1)
				_icon = p1Icon[2];
			else
				_icon = p2Icon[2];
		}
		
		// The icon is set after the branch, so each variant ends with exactly one icon activated
		// and named.
		SetIcon(_icon, GetSpriteName(_id, _randomPanel));
		
		return _data;
	}

	string GetIntroHeight(string _id){
		return lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._HEIGHT)._TEXT;
	}

	string GetIntroWeight(string _id){
		return lang.UIGetRow(Google2u.IntroPanel.Instance.GetRow(_id)._WEIGHT)._TEXT;
	}
	
	/* Icon Set */	
	void SetIcon(UISprite _sprite, string _spritename) {
		_sprite.gameObject.SetActive(true);
		_sprite.spriteName = _spritename;
	}
	
	/// <summary>
	/// Builds the sprite name from table columns: variants 1 and 2 add a prefix, and variants 3 and
	/// 4 add a suffix. For example, variant 3 yields the weapon icon value followed by _weapon1.
	/// Any other ID returns an empty string.
	/// </summary>
	string GetSpriteName(string _chars, int _panelID) {
		string _spriteName = string.Empty;

		if(_panelID == 1)
			_spriteName = prefixFlag + Google2u.IntroPanel.Instance.GetRow(_chars)._FLAGICON;
		else if(_panelID == 2)
			_spriteName = prefixRival + Google2u.IntroPanel.Instance.GetRow(_chars)._RIVALICON;
		else if(_panelID == 3)
			_spriteName = Google2u.IntroPanel.Instance.GetRow(_chars)._WEAPONICON + sufixWeapon1;
		else if(_panelID == 4)
			_spriteName = Google2u.IntroPanel.Instance.GetRow(_chars)._WEAPONICON + sufixWeapon2;
		
		return _spriteName;
	}	
		
    /// <summary>
    /// Online play uses its own intro triggers, and other modes use introp1 or introp2. Player
    /// numbers other than 1 or 2 do nothing.
    /// </summary>
    void ActivatePanel(int playerNum) {

		if(playerNum == 1){
            p1StartGamePanel.SetActive(true);
			if( Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){
				startanim.SetTrigger(a_onlineintrop1);
			}else{
				startanim.SetTrigger(a_introp1);
			}

		}else if(playerNum == 2){
            p2StartGamePanel.SetActive(true);
			if( Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online){
				startanim.SetTrigger(a_onlineintrop2);
			}else{
				startanim.SetTrigger(a_introp2);
			}

		}
    }
    
	void DeactivatePanel(int playerNum) {
		if(playerNum == 1){
			p1StartGamePanel.SetActive(false);
		}else if(playerNum == 2){
			p2StartGamePanel.SetActive(false);
		}
	}

	void OnShowVignette() {
		vignettePanel.SetActive(true);
	}
		
	void OnHideVignette() {
		// Invoke calls the method by name after 0.1 seconds, so renaming HideVignetteInvoke would
		// silently stop the vignette from hiding.
		Invoke("HideVignetteInvoke", 0.1f);
	}
	
	void HideVignetteInvoke() {
		vignettePanel.SetActive(false);
	}

	void OnShowStageIntro() {

		// Navigation items are set up again each time the stage intro is shown.
		SetupNavigationItems();

		stageIntroPanel.SetActive(true);

        string _sStageName = string.Empty;

        // The tutorial stage reuses the training key, and unlisted stages leave the label empty.
        switch(Singleton<FlowControl>.instance.currentStage) {
            case Stages.LastResort:
                _sStageName = lang.UIGetRow(lastResortName)._TEXT;
                break;
            case Stages.TroningStage:
                _sStageName = lang.UIGetRow(troningName)._TEXT;
                break;
            case Stages.TutorialStage:
                _sStageName = lang.UIGetRow(troningName)._TEXT;
                break;
            case Stages.Goryland:
                _sStageName = lang.UIGetRow(goryland)._TEXT;
                break;
            case Stages.VIPGig:
                _sStageName = lang.UIGetRow(vipgig)._TEXT;
                break;
            case Stages.CrimsonStreet:
                _sStageName = lang.UIGetRow(crimsonstreet)._TEXT;
                break;
            default:
                break;
        }
        
        stageName.text = _sStageName;

		// Starts the stage intro animation and enables the transition vignette, which
		// OnHideStageIntro turns off again.
		startanim.SetTrigger(a_introstage);
		vignetteTransition.SetActive(true);
	}

	void OnHideStageIntro() {
		stageIntroPanel.SetActive(false);
		vignetteTransition.SetActive(false);
	}

    void OnShowGetReady()
    {
        // A missing panel reference is reported to the console instead of throwing.
        if(getReadyPanel != null){
            getReadyPanel.SetActive(true);
        }else{
            print("No Get Ready Panel Reference!");
        }
    }
}
