/*
 * Drives the visual side of a lateral-bar menu of extras. It subscribes to events raised by the
 * LateralBar component on the same GameObject and turns each one into Highlight, Select, Lock and
 * Unlock calls on UI_LateralBarItems, SetTrigger calls on several Animators, and label or texture
 * updates. Each navigation level keeps three things: its own item array, an "old index" of the
 * last highlighted item, and a bool array of lock flags. The change, enter and exit handlers move
 * the highlight between the stored index and the new one. Multi-step transitions are chained with
 * Invoke and CancelInvoke by method name. OnDestroy removes exactly the handlers Start adds.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
/// <summary>
/// Has no state of its own beyond these fields. Every behaviour runs from a LateralBar event, from
/// Update, or from an Invoke timer scheduled by one of those.
/// </summary>
public class UI_lateralBar : MonoBehaviour {
	/// <summary>
	/// These inspector-assigned item arrays are indexed directly with the navigationIndex that
	/// LateralBar sends. Element order must therefore match LateralBar's navigation order for each
	/// level.
	/// </summary>
	public UI_LateralBarItems[] itemsMainNavegation;
	public UI_LateralBarItems[] itemsCharsNavegation;
	public UI_LateralBarItems[] itemsCharsSubMenu;
	/// <summary>
	/// Not serialized. Rebuilt in LateralBar_OnSelectCharacter from the GameObjects that event
	/// passes, so it stays null until a character has been selected. Skin and concept events
	/// therefore depend on that event having fired first.
	/// </summary>
	UI_LateralBarItems[] itemsSkinList;
	UI_LateralBarItems[] itemsCharacterConceptList;
	public UI_LateralBarItems[] itemsCharacterAudio;
	public UI_LateralBarItems[] itemsCharacterStory;
	public UI_LateralBarItems[] itemsMusic;
	public UI_LateralBarItems[] itemsOthers;
	public UI_LateralBarItems[] itemsGutsTeam;
	public UI_LateralBarItems[] itemsStage;
	/// <summary>
	/// Filled only in the Stages case of the two-argument select handler, from
	/// lateralBar.contentStagesSubMenu. Stage concept events depend on that selection having
	/// happened.
	/// </summary>
	UI_LateralBarItems[] itemsStageConcepts;


	public Animator mainAnim;

	LateralBar lateralBar;
	/// <summary>
	/// One remembered index per level, so the next change can unhighlight the previous item. All
	/// start at 0, and the two-argument exit handler resets the left level's index to 0.
	/// </summary>
	int oldIndexMainNavegation;
	int oldIndexCharsNavegation;
	int oldIndexSubMenu;
	int oldIndexSkinList;
	int oldIndexCharacterConceptList;
	int oldIndexCharacterAudio;
	int oldIndexCharacterStory;
	int oldIndexMusic;
	int oldIndexOthers;
	int oldIndexGutsTeam;
	int oldIndexStage;
	int oldIndexStageConcepts;

	/// <summary>
	/// Rewritten every frame by UpdateClock.
	/// </summary>
	public UILabel timer;

	/// <summary>
	/// Every label in this array receives the same character name string.
	/// </summary>
	[Header("Skins")] public UILabel[] characterName;



	/// <summary>
	/// A true flag makes enter and change handlers use HighlightBlocked instead of Highlight.
	/// OnLock sets a flag to true when its _result is false, and a successful OnBuy clears it. Each
	/// select-button handler replaces the array for its list with a fresh all-false one.
	/// </summary>
	bool[] isLockedSkins;
	bool[] isLockedConcepts;
	bool[] isLockedCharacterAudio;
	bool[] isLockedCharacterStory;
	bool[] isLockedMusic;
	bool[] isLockedOthers;
	bool[] isLockedGutsTeam;
	bool[] isLockedStageConcepts;

	/// <summary>
	/// Shared by the character concept, Others and stage concept full-screen views. Only the
	/// texture changes between them.
	/// </summary>
	[Header("Full Screen 2d")] public Animator fullScreenAnim;
	public UILabel fullScreenPriceLabel;
	/// <summary>
	/// Receives the texture loaded by OpenFullScreenImage. It keeps the previous texture when no
	/// case matches.
	/// </summary>
	public UITexture texture;


	/// <summary>
	/// A separate full-screen view for the guts team list. It has its own animator, texture and
	/// three text labels.
	/// </summary>
	[Header("Guts Team")] public Animator gutsTeamAnim;
	public UILabel gutsTeamPriceLabel;
	public UITexture gutsTeamtexture;
	public UILabel gutsTeamNameLabel;
	public UILabel gutsTeamNicknameLabel;
	public UILabel gutsTeamOccupation;

	/// <summary>
	/// Created in Start. Used for every UIGetRow text lookup: popup text and guts team name,
	/// nickname and occupation.
	/// </summary>
	LanguageManager lang;


	/// <summary>
	/// All of these labels show the same stage name.
	/// </summary>
	[Header("Stages")] public UILabel[] stageLabels;


	/// <summary>
	/// Displays "count / total", written by UpdateAchievCount.
	/// </summary>
	[Header("Achievements")] public UILabel achievCountLabel;

	[Header("Popups")] public Animator popupanim;
	public UILabel popupTextLabel;

	/// <summary>
	/// Trigger hashes are computed once per instance and passed to SetTrigger. Each string must
	/// match a parameter name in the Animator controller driven by mainAnim, or the trigger
	/// silently does nothing.
	/// </summary>
	int a_mainUp = Animator.StringToHash("mainUp");
	int a_mainDown = Animator.StringToHash("mainDown");
	int a_charPortraitUp = Animator.StringToHash("charPortraitUp");
	int a_charPortraitDown = Animator.StringToHash("charPortraitDown");
	int a_charAchievementsUp = Animator.StringToHash("charAchievementsUp");
	int a_charAchievementsDown = Animator.StringToHash("charAchievementsDown");
	int a_charConceptUp = Animator.StringToHash("charConceptUp");
	int a_charConceptDown = Animator.StringToHash("charConceptDown");
	int a_charSkinUp = Animator.StringToHash("charSkinUp");
	int a_charSkinDown = Animator.StringToHash("charSkinDown");
	int a_charVoiceUp = Animator.StringToHash("charVoiceUp");
	int a_charVoiceDown = Animator.StringToHash("charVoiceDown");
	int a_charStoryUp = Animator.StringToHash("charStoryUp");
	int a_charStoryDown = Animator.StringToHash("charStoryDown");
	int a_charStagePortraitUp = Animator.StringToHash("charStagePortraitUp");
	int a_charStagePortraitDown = Animator.StringToHash("charStagePortraitDown");
	int a_MusicUp = Animator.StringToHash("MusicUp");
	int a_MusicDown = Animator.StringToHash("MusicDown");
	int a_OthersUp = Animator.StringToHash("OthersUp");
	int a_OthersDown = Animator.StringToHash("OthersDown");
	int a_charStageConceptUp = Animator.StringToHash("charStageConceptUp");
	int a_charStageConceptDown = Animator.StringToHash("charStageConceptDown");


	/// <summary>
	/// Loading and character-bar triggers, fired from the chained Invoke steps of the character
	/// submenu transition.
	/// </summary>
	int a_loadingIn = Animator.StringToHash("loadingIn");
	int a_loadingOut = Animator.StringToHash("loadingOut");
	int a_charBarUp = Animator.StringToHash("charBarUp");
	int a_charBarDown = Animator.StringToHash("charBarDown");
	int a_gustTeamUp = Animator.StringToHash("gustTeamUp");
	int a_gustTeamDown = Animator.StringToHash("gustTeamDown");
	int a_charLoadingIn = Animator.StringToHash("charLoadingIn");
	int a_charLoadingDown = Animator.StringToHash("charLoadingDown");

	/// <summary>
	/// These short names (In, Out, navIn, navOut, InLocked, OutLocked, unlocked, nomoney) are fired
	/// on both fullScreenAnim and gutsTeamAnim. Both controllers need the same parameter names.
	/// </summary>
	int a_ConceptFullIn = Animator.StringToHash("In");
	int a_ConceptFullOut = Animator.StringToHash("Out");

	int a_ConceptFullnavIn = Animator.StringToHash("navIn");
	int a_ConceptFullnavOut = Animator.StringToHash("navOut");

	int a_ConceptFullInLocked = Animator.StringToHash("InLocked");
	int a_ConceptFullOutLocked = Animator.StringToHash("OutLocked");

	int a_ConceptFullunlocked = Animator.StringToHash("unlocked");
	int a_ConceptFullnomoney = Animator.StringToHash("nomoney");


	/// <summary>
	/// Fired only on popupanim.
	/// </summary>
	int a_DecisionOpen = Animator.StringToHash("DecisionOpen");
	int a_DecisionClose = Animator.StringToHash("DecisionClose");

	/// <summary>
	/// Fired on mainAnim by OpenHeader and CloseHeader.
	/// </summary>
	int a_HeaderIn = Animator.StringToHash("HeaderIn");
	int a_HeaderOut = Animator.StringToHash("HeaderOut");

	/// <summary>
	/// Mirrors the last header trigger sent: true after OpenHeader, false after CloseHeader. Starts
	/// true, so the first unlocked full-screen open hides the header.
	/// </summary>
	bool headerOn = true;

	/// <summary>
	/// Language row key read by OpenPopup for the popup text.
	/// </summary>
	readonly string s_wannaleave = "subt_exit";

	/// <summary>
	/// Wires every LateralBar event to a handler and sizes the lock arrays whose item lists come
	/// from the inspector.
	/// </summary>
	void Start() {

		// If the same GameObject has no LateralBar, no handler is attached and nothing in this
		// class reacts to menu input. Only the clock in Update keeps running.
		lateralBar = GetComponent<LateralBar>();

		if (lateralBar != null) {

			lateralBar.OnChangeSelected += LateralBar_OnChangeSelected;
			lateralBar.OnEnterScreen += LateralBar_OnEnterScreen;
			lateralBar.OnExitScreen += LateralBar_OnExitScreen;
			lateralBar.OnSelectButton += LateralBar_OnSelectButton;

			// The Content events share handler names with the plain events. C# binds each method
			// group to the overload whose parameters match that event's delegate type, so a plain
			// event and its Content twin may reach different overloads of the same name.
			lateralBar.OnChangeSelectedContent += LateralBar_OnChangeSelected;
			lateralBar.OnEnterScreenContent += LateralBar_OnEnterScreen;
			lateralBar.OnExitScreenContent += LateralBar_OnExitScreen;
			lateralBar.OnSelectButtonContent += LateralBar_OnSelectButton;

			lateralBar.OnSelectCharacter += LateralBar_OnSelectCharacter;

			lateralBar.OnBuy += LateralBar_OnBuy;
			lateralBar.OnLock += LateralBar_OnLock;

			lateralBar.OnFullScreenImageSelect += OpenFullScreenImage;
			lateralBar.OnFullScreenImageDeselect += CloseFullScreenImage;

			lateralBar.OnFullScreenGutsTeamSelect += OpenFullScreenGutsTeam;
			lateralBar.OnFullScreenGutsTeamDeselect += CloseFullScreenGutsTeam;

			lateralBar.OnSelectStage += LateralBar_OnSelectStage;

			lateralBar.OnUpdateAchievements += UpdateAchievCount;

			lateralBar.OnPopupOpen += OpenPopup;
			lateralBar.OnPopupClose += ClosePopup;

			lateralBar.OnPlayCutsceneVideo += LateralBar_OnPlayCutsceneVideo;
			lateralBar.OnStopCutsceneVideo += LateralBar_OnStopCutsceneVideo;


		}

		// Arrays sized from the inspector lists start all false, so every item counts as unlocked
		// until OnLock reports otherwise.
		isLockedMusic = new bool[itemsMusic.Length];
		isLockedOthers = new bool[itemsOthers.Length];
		isLockedGutsTeam = new bool[itemsGutsTeam.Length];

		// A LanguageManager instance owned by this component. It is not taken from elsewhere in
		// the scene.
		lang = new LanguageManager();
	}

	/// <summary>
	/// The navigation index is ignored. Stopping a cutscene only shows the header again.
	/// </summary>
	void LateralBar_OnStopCutsceneVideo(int navigationIndex) {
		OpenHeader();
	}

	/// <summary>
	/// Hides the header while a cutscene video plays. It does not cancel pending CloseHeader
	/// timers.
	/// </summary>
	void LateralBar_OnPlayCutsceneVideo(int navigationIndex) {
		CloseHeader();
	}

	/// <summary>
	/// Enables the animator before firing the trigger, so the popup animator may be left disabled
	/// in the scene until the first popup. The label text is looked up on every open.
	/// </summary>
	void OpenPopup() {
		popupanim.enabled = true;
		popupanim.SetTrigger(a_DecisionOpen);
		popupTextLabel.text = lang.UIGetRow(s_wannaleave)._TEXT;
	}

	/// <summary>
	/// Only fires the close trigger. The animator stays enabled and the label keeps its text.
	/// </summary>
	void ClosePopup() {
		popupanim.SetTrigger(a_DecisionClose);
	}

	/// <summary>
	/// The total is the length of lateralBar.achievementCells. For example, a count of 7 with 20
	/// cells shows "7 / 20". Because it reads lateralBar, it depends on Start having found the
	/// component.
	/// </summary>
	public void UpdateAchievCount(int _count) {
		achievCountLabel.text = _count + " / " + lateralBar.achievementCells.Length;
	}

	/// <summary>
	/// ToShortTimeString follows the current culture's short time pattern, so the same moment may
	/// show as "14:05" or "2:05 PM".
	/// </summary>
	void UpdateClock() {
		timer.text = DateTime.Now.ToShortTimeString();
	}

	/// <summary>
	/// Refreshes the clock every frame, even when the minute has not changed.
	/// </summary>
	void Update() {
		UpdateClock();
	}

	/// <summary>
	/// GetStageName is called once per label with the same stage, so every label ends with
	/// identical text.
	/// </summary>
	void LateralBar_OnSelectStage(Stages _stage) {
		for (int i = 0; i < stageLabels.Length; i++) {
			stageLabels[i].text = GetStageName(_stage);

		}

	}


	/// <summary>
	/// Maps four stages to display strings. Any other enum value yields an empty string, which
	/// blanks every stage label.
	/// </summary>
	string GetStageName(Stages _stage) {

		string _value = string.Empty;

		switch (_stage) {

			case Stages.LastResort:
				_value = "Last Resort";
			break;

			case Stages.Goryland:
				_value = "Goryland";
			break;

			case Stages.VIPGig:
				_value = "VIP GIG";
			break;

			case Stages.CrimsonStreet:
				_value = "Crimson Street";
			break;

			default:
				_value = string.Empty;
			break;

		}

		return _value;

	}

	/// <summary>
	/// Opens the guts team full-screen view for one list index. It loads the image, fills the three
	/// labels from language rows, then picks the locked or unlocked entry animation from
	/// isLockedGutsTeam. The navigation hint is shown now and hidden after 2 seconds. _navegation
	/// is not read. An index outside the lock array's range fails at the first line, before any
	/// visual change.
	/// </summary>
	void OpenFullScreenGutsTeam(int navigationIndex, ExtrasNavegation _navegation, int _price) {

		bool _isLocked = false;
		_isLocked = isLockedGutsTeam[navigationIndex];

		// The path is the fixed folder plus the sprite name. For example, index 0 gives
		// "Extras/GUTS TEAMFull/img_member01". An index past 20 gives an empty sprite name and so
		// only the folder prefix.
		gutsTeamtexture.mainTexture = Resources.Load<Texture>("Extras/GUTS TEAMFull/" + GetGutsTeamSpriteNameByIndex(navigationIndex));

		// The name, nickname and occupation helpers return row keys, not text. UIGetRow turns each
		// key into localized text via _TEXT.
		gutsTeamNameLabel.text = lang.UIGetRow(GetGutsTeamNameByIndex(navigationIndex))._TEXT;
		gutsTeamNicknameLabel.text = lang.UIGetRow(GetGutsTeamNickNameByIndex(navigationIndex))._TEXT;
		gutsTeamOccupation.text = lang.UIGetRow(GetGutsTeamOccupationByIndex(navigationIndex))._TEXT;




		// On a locked item the header is shown for 2 seconds so the price and prompt are visible,
		// then CloseHeader hides it again.
		if (_isLocked) {
			gutsTeamAnim.SetTrigger(a_ConceptFullInLocked);
			// Cancelling first stops an earlier pending CloseHeader, left by a previous open or
			// purchase, from hiding the header before the new 2-second window ends.
			CancelInvoke("CloseHeader");
			OpenHeader();
			Invoke("CloseHeader", 2.0f);
		}
		else {

			gutsTeamAnim.SetTrigger(a_ConceptFullIn);
			// When the item is unlocked the header is hidden at once. The headerOn check skips a
			// redundant HeaderOut trigger when it is already hidden, and any pending CloseHeader
			// is dropped as no longer needed.
			if (headerOn) {
				CancelInvoke("CloseHeader");
				CloseHeader();
			}

		}

		// Restarts the 2-second timer on each open, so quick repeated opens hide the navigation
		// hint 2 seconds after the last one rather than the first.
		CancelInvoke("CloseNavegationGutsTeamFullScreen");
		Invoke("CloseNavegationGutsTeamFullScreen", 2.0f);
		OpenNavegationGutsTeamFullScreen();
		// The price is written as a plain integer string, for example 150 becomes "150".
		gutsTeamPriceLabel.text = _price.ToString();
	}

	/// <summary>
	/// Invoked by name from OpenFullScreenGutsTeam, so the method name must match that Invoke
	/// string.
	/// </summary>
	void OpenNavegationGutsTeamFullScreen() {
		gutsTeamAnim.SetTrigger(a_ConceptFullnavIn);
	}

	/// <summary>
	/// Called only through Invoke with this exact name, 2 seconds after an open.
	/// </summary>
	void CloseNavegationGutsTeamFullScreen() {
		gutsTeamAnim.SetTrigger(a_ConceptFullnavOut);
	}

	/// <summary>
	/// Chooses the exit animation from the lock flag as it is now. An item bought while the view
	/// was open therefore leaves through the unlocked Out trigger. The header is always reopened,
	/// whatever its state.
	/// </summary>
	void CloseFullScreenGutsTeam(int navigationIndex, ExtrasNavegation _navegation, int _price) {
		bool _isLocked = false;
		_isLocked = isLockedGutsTeam[navigationIndex];
		if (_isLocked) {
			gutsTeamAnim.SetTrigger(a_ConceptFullOutLocked);
		}
		else {

			gutsTeamAnim.SetTrigger(a_ConceptFullOut);
		}

		OpenHeader();
	}

	/// <summary>
	/// Index n from 0 to 20 maps to "img_member" followed by n + 1 as two digits. For example,
	/// index 9 gives "img_member10". Any other index returns an empty string.
	/// </summary>
	string GetGutsTeamSpriteNameByIndex(int navigationIndex) {
		string _value = string.Empty;

		if (navigationIndex == 0) {
			_value = "img_member01";
		}
		else if (navigationIndex == 1) {
			_value = "img_member02";
		}
		else if (navigationIndex == 2) {
			_value = "img_member03";
		}
		else if (navigationIndex == 3) {
			_value = "img_member04";
		}
		else if (navigationIndex == 4) {
			_value = "img_member05";
		}
		else if (navigationIndex == 5) {
			_value = "img_member06";
		}
		else if (navigationIndex == 6) {
			_value = "img_member07";
		}
		else if (navigationIndex == 7) {
			_value = "img_member08";
		}
		else if (navigationIndex == 8) {
			_value = "img_member09";
		}
		else if (navigationIndex == 9) {
			_value = "img_member10";
		}
		else if (navigationIndex == 10) {
			_value = "img_member11";
		}
		else if (navigationIndex == 11) {
			_value = "img_member12";
		}
		else if (navigationIndex == 12) {
			_value = "img_member13";
		}
		else if (navigationIndex == 13) {
			_value = "img_member14";
		}
		else if (navigationIndex == 14) {
			_value = "img_member15";
		}
		else if (navigationIndex == 15) {
			_value = "img_member16";
		}
		else if (navigationIndex == 16) {
			_value = "img_member17";
		}
		else if (navigationIndex == 17) {
			_value = "img_member18";
		}
		else if (navigationIndex == 18) {
			_value = "img_member19";
		}
		else if (navigationIndex == 19) {
			_value = "img_member20";
		}
		else if (navigationIndex == 20) {
			_value = "img_member21";
		}

		return _value;
	}


	/// <summary>
	/// Row keys for the member's name, read by OpenFullScreenGutsTeam. There is no arithmetic
	/// pattern from index to key, so the table is spelled out. For each index, the nickname key in
	/// the next method is this key's number plus one, for example index 0 uses team29 here and
	/// team30 there.
	/// </summary>
	string GetGutsTeamNameByIndex(int navigationIndex) {
		string _value = string.Empty;

		if (navigationIndex == 0) {
			_value = "team29";
		}
		else if (navigationIndex == 1) {
			_value = "team3";
		}
		else if (navigationIndex == 2) {
			_value = "team5";
		}
		else if (navigationIndex == 3) {
			_value = "team9";
		}
		else if (navigationIndex == 4) {
			_value = "team39";
		}
		else if (navigationIndex == 5) {
			_value = "team11";
		}
		else if (navigationIndex == 6) {
			_value = "team13";
		}
		else if (navigationIndex == 7) {
			_value = "team15";
		}
		else if (navigationIndex == 8) {
			_value = "team17";
		}
		else if (navigationIndex == 9) {
			_value = "team41";
		}
		else if (navigationIndex == 10) {
			_value = "team35";
		}
		else if (navigationIndex == 11) {
			_value = "team33";
		}
		else if (navigationIndex == 12) {
			_value = "team31";
		}
		else if (navigationIndex == 13) {
			_value = "team19";
		}
		else if (navigationIndex == 14) {
			_value = "team7";
		}
		else if (navigationIndex == 15) {
			_value = "team21";
		}
		else if (navigationIndex == 16) {
			_value = "team37";
		}
		else if (navigationIndex == 17) {
			_value = "team1";
		}
		else if (navigationIndex == 18) {
			_value = "team23";
		}
		else if (navigationIndex == 19) {
			_value = "team25";
		}
		else if (navigationIndex == 20) {
			_value = "team27";
		}

		return _value;
	}

	/// <summary>
	/// Row keys for the nickname. Each key is one above the matching name key: index 4 gives team40
	/// against team39, and index 17 gives team2 against team1. Indices outside 0 to 20 return an
	/// empty key.
	/// </summary>
	string GetGutsTeamNickNameByIndex(int navigationIndex) {
		string _value = string.Empty;

		if (navigationIndex == 0) {
			_value = "team30";
		}
		else if (navigationIndex == 1) {
			_value = "team4";
		}
		else if (navigationIndex == 2) {
			_value = "team6";
		}
		else if (navigationIndex == 3) {
			_value = "team10";
		}
		else if (navigationIndex == 4) {
			_value = "team40";
		}
		else if (navigationIndex == 5) {
			_value = "team12";
		}
		else if (navigationIndex == 6) {
			_value = "team14";
		}
		else if (navigationIndex == 7) {
			_value = "team16";
		}
		else if (navigationIndex == 8) {
			_value = "team18";
		}
		else if (navigationIndex == 9) {
			_value = "team42";
		}
		else if (navigationIndex == 10) {
			_value = "team36";
		}
		else if (navigationIndex == 11) {
			_value = "team34";
		}
		else if (navigationIndex == 12) {
			_value = "team32";
		}
		else if (navigationIndex == 13) {
			_value = "team20";
		}
		else if (navigationIndex == 14) {
			_value = "team8";
		}
		else if (navigationIndex == 15) {
			_value = "team22";
		}
		else if (navigationIndex == 16) {
			_value = "team38";
		}
		else if (navigationIndex == 17) {
			_value = "team2";
		}
		else if (navigationIndex == 18) {
			_value = "team24";
		}
		else if (navigationIndex == 19) {
			_value = "team26";
		}
		else if (navigationIndex == 20) {
			_value = "team28";
		}

		return _value;
	}

	/// <summary>
	/// Row keys for the occupation label. Several indices share a key and so show the same text:
	/// indices 2, 5 and 20 all return extra25, and indices 8, 10, 17 and 19 all return extra28.
	/// Indices outside 0 to 20 return an empty key.
	/// </summary>
	string GetGutsTeamOccupationByIndex(int navigationIndex) {
		string _value = string.Empty;

		if (navigationIndex == 0) {
			_value = "extra34";
		}
		else if (navigationIndex == 1) {
			_value = "extra37";
		}
		else if (navigationIndex == 2) {
			_value = "extra25";
		}
		else if (navigationIndex == 3) {
			_value = "extra53";
		}
		else if (navigationIndex == 4) {
			_value = "extra54";
		}
		else if (navigationIndex == 5) {
			_value = "extra25";
		}
		else if (navigationIndex == 6) {
			_value = "extra32";
		}
		else if (navigationIndex == 7) {
			_value = "extra30";
		}
		else if (navigationIndex == 8) {
			_value = "extra28";
		}
		else if (navigationIndex == 9) {
			_value = "extra34";
		}
		else if (navigationIndex == 10) {
			_value = "extra28";
		}
		else if (navigationIndex == 11) {
			_value = "extra37";
		}
		else if (navigationIndex == 12) {
			_value = "extra35";
		}
		else if (navigationIndex == 13) {
			_value = "extra35";
		}
		else if (navigationIndex == 14) {
			_value = "extra27";
		}
		else if (navigationIndex == 15) {
			_value = "extra24";
		}
		else if (navigationIndex == 16) {
			_value = "extra31";
		}
		else if (navigationIndex == 17) {
			_value = "extra28";
		}
		else if (navigationIndex == 18) {
			_value = "extra36";
		}
		else if (navigationIndex == 19) {
			_value = "extra28";
		}
		else if (navigationIndex == 20) {
			_value = "extra25";
		}
		return _value;
	}


	/// <summary>
	/// Opens the shared full-screen image view. The navigation level decides which lock array to
	/// read and where the texture comes from. The header and navigation-hint timing then matches
	/// the guts team view. With any other navigation, the texture is unchanged and the lock flag
	/// stays false, so the unlocked In animation plays over the previous image.
	/// </summary>
	void OpenFullScreenImage(int navigationIndex, ExtrasNavegation _navegation, int _price) {
		bool _isLocked = false;
		string spriteName = string.Empty;
		switch (_navegation) {
			case ExtrasNavegation.CharacterConceptList:
				_isLocked = isLockedConcepts[navigationIndex];
				// The full-size sprite name comes from the UI_ConceptItem component on the same
				// GameObject as the list item. The subfolder is the selected character's enum name
				// as returned by ToString.
				spriteName = itemsCharacterConceptList[navigationIndex].GetComponent<UI_ConceptItem>().charFullSpriteName;
				texture.mainTexture = Resources.Load<Texture>("Extras/CharConceptFull/" + lateralBar.GetSelectedCharacter().ToString() + "/" + spriteName);
			break;

			case ExtrasNavegation.Others:
				_isLocked = isLockedOthers[navigationIndex];
				// Others images are numbered from 1. For example, index 2 loads
				// "Extras/OTHERS/img_others3FULL".
				texture.mainTexture = Resources.Load<Texture>("Extras/OTHERS/img_others" + (navigationIndex + 1) + "FULL");
			break;

			case ExtrasNavegation.StagesSubMenu:
				_isLocked = isLockedStageConcepts[navigationIndex];
				spriteName = itemsStageConcepts[navigationIndex].GetComponent<UI_ConceptItem>().charFullSpriteName;
				// Same pattern as character concepts, but the subfolder is the ToString of the
				// selected stage from LateralBar.
				texture.mainTexture = Resources.Load<Texture>("Extras/StagesConceptFull/" + lateralBar.GetSelectedStages().ToString() + "/" + spriteName);
			break;


			default:
			break;
		}

		// When the item is locked, the header is shown for 2 seconds, then hidden again by the
		// pending CloseHeader.
		if (_isLocked) {
			fullScreenAnim.SetTrigger(a_ConceptFullInLocked);
			CancelInvoke("CloseHeader");
			OpenHeader();
			Invoke("CloseHeader", 2.0f);
		}
		else {

			fullScreenAnim.SetTrigger(a_ConceptFullIn);
			// When the item is unlocked, the header is hidden right away and any pending hide is
			// dropped.
			if (headerOn) {
				CancelInvoke("CloseHeader");
				CloseHeader();
			}

		}

		// The price label is set on every open, locked or not.
		fullScreenPriceLabel.text = _price.ToString();
		// Restarting the timer keeps the hint visible for a full 2 seconds after the latest open.
		CancelInvoke("CloseNavegationFullScreen");
		Invoke("CloseNavegationFullScreen", 2.0f);
		OpenNavegationFullScreen();



	}

	/// <summary>
	/// Also runs through Invoke("CloseHeader", ...) from the open and buy handlers, so renaming it
	/// would silently break those delayed calls.
	/// </summary>
	void CloseHeader() {
		headerOn = false;
		mainAnim.SetTrigger(a_HeaderOut);
	}

	/// <summary>
	/// Called only through Invoke by name, 2 seconds after OpenFullScreenImage.
	/// </summary>
	void CloseNavegationFullScreen() {
		fullScreenAnim.SetTrigger(a_ConceptFullnavOut);
	}

	/// <summary>
	/// Picks the locked or unlocked exit animation from the current lock flag of the matching list,
	/// then always shows the header. Navigation levels other than the three handled here use the
	/// unlocked Out trigger.
	/// </summary>
	void CloseFullScreenImage(int navigationIndex, ExtrasNavegation _navegation, int _price) {
		bool _isLocked = false;
		switch (_navegation) {
			case ExtrasNavegation.CharacterConceptList:
				_isLocked = isLockedConcepts[navigationIndex];
			break;

			case ExtrasNavegation.Others:
				_isLocked = isLockedOthers[navigationIndex];
			break;

			case ExtrasNavegation.StagesSubMenu:
				_isLocked = isLockedStageConcepts[navigationIndex];
			break;

			default:
			break;
		}

		if (_isLocked) {
			fullScreenAnim.SetTrigger(a_ConceptFullOutLocked);
		}
		else {

			fullScreenAnim.SetTrigger(a_ConceptFullOut);
		}



		OpenHeader();

	}

	/// <summary>
	/// Clears nothing scheduled. A pending CloseHeader Invoke can still fire afterwards and hide
	/// the header again.
	/// </summary>
	void OpenHeader() {
		headerOn = true;
		mainAnim.SetTrigger(a_HeaderIn);
	}

	/// <summary>
	/// Triggered directly on open. The matching navOut comes 2 seconds later from
	/// CloseNavegationFullScreen.
	/// </summary>
	void OpenNavegationFullScreen() {
		fullScreenAnim.SetTrigger(a_ConceptFullnavIn);
	}

	/// <summary>
	/// _result true means the item is unlocked. Each handled case stores !_result as the lock flag
	/// and calls LockItem only when the item is locked. An unlocked report only clears the flag and
	/// sends no visual call. Navigation levels with no case, such as Stages, are ignored.
	/// </summary>
	void LateralBar_OnLock(int navigationIndex, bool _result, ExtrasNavegation _navegation, bool _isFullScreen) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:
				// For the main navigation level, indices 3, 4 and 5 write the flag into the music,
				// Others and guts team arrays at that same index and lock that item. Other indices
				// do nothing.
				if (navigationIndex == 3) {

					isLockedMusic[navigationIndex] = !_result;
					if (!_result) {
						itemsMusic[navigationIndex].LockItem();
					}
				}
				else if (navigationIndex == 4) {
					isLockedOthers[navigationIndex] = !_result;
					if (!_result) {
						itemsOthers[navigationIndex].LockItem();
					}
				}
				else if (navigationIndex == 5) {
					isLockedGutsTeam[navigationIndex] = !_result;
					if (!_result) {
						itemsGutsTeam[navigationIndex].LockItem();
					}
				}
			break;

			case ExtrasNavegation.CharsNavegation:
			break;

			case ExtrasNavegation.CharsSubMenu:
			break;

			case ExtrasNavegation.SkinList:
			// Depends on OnSelectCharacter having built the skin arrays. Before that,
			// isLockedSkins is null.
			isLockedSkins[navigationIndex] = !_result;
			if (!_result) {
				itemsSkinList[navigationIndex].LockItem();
			}
			break;

			case ExtrasNavegation.CharacterConceptList:
			isLockedConcepts[navigationIndex] = !_result;
			if (!_result) {
				itemsCharacterConceptList[navigationIndex].LockItem();
			}
			break;

			case ExtrasNavegation.CharacterAudio:
			isLockedCharacterAudio[navigationIndex] = !_result;
			if (!_result) {
				itemsCharacterAudio[navigationIndex].LockItem();
			}
			break;

			case ExtrasNavegation.CharacterStory:
			isLockedCharacterStory[navigationIndex] = !_result;
			if (!_result) {
				itemsCharacterStory[navigationIndex].LockItem();
			}
			break;

			case ExtrasNavegation.Music:
			isLockedMusic[navigationIndex] = !_result;
			if (!_result) {
				itemsMusic[navigationIndex].LockItem();
			}
			break;

			case ExtrasNavegation.Others:
			isLockedOthers[navigationIndex] = !_result;
			if (!_result) {
				itemsOthers[navigationIndex].LockItem();
			}
			break;

			case ExtrasNavegation.GutsTeam:
			isLockedGutsTeam[navigationIndex] = !_result;
			if (!_result) {
				itemsGutsTeam[navigationIndex].LockItem();
			}
			break;
			case ExtrasNavegation.StagesSubMenu:
			// Depends on the Stages selection having built the stage concept arrays.
			isLockedStageConcepts[navigationIndex] = !_result;
			if (!_result) {
				itemsStageConcepts[navigationIndex].LockItem();
			}
			break;

			default:
			break;
		}
	}


	/// <summary>
	/// _result true means the purchase went through: the lock flag is cleared and the item plays
	/// UnlockedItem. On failure the item plays NoCoins. For the concept, Others, guts team and
	/// stage concept lists with _isFullScreen set, the full-screen animator also plays unlocked or
	/// nomoney and the header is shown for 1 second. In that full-screen case a failure skips the
	/// item's NoCoins.
	/// </summary>
	void LateralBar_OnBuy(int navigationIndex, bool _result, ExtrasNavegation _navegation, bool _isFullScreen) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:
			break;

			case ExtrasNavegation.CharsNavegation:
			break;

			case ExtrasNavegation.CharsSubMenu:
			break;

			case ExtrasNavegation.SkinList:
			// Skins, audio, story and music ignore _isFullScreen. They only update the list item.
			if (_result) {
				isLockedSkins[navigationIndex] = false;
				itemsSkinList[navigationIndex].UnlockedItem();
			}
			else {
				itemsSkinList[navigationIndex].NoCoins();
			}
			break;

			case ExtrasNavegation.CharacterConceptList:

			if (_result) {
				isLockedConcepts[navigationIndex] = false;
				itemsCharacterConceptList[navigationIndex].UnlockedItem();
				// On success in full screen the list item is also unlocked, so it is already
				// updated when the view closes. The header shows for 1 second, shorter than the 2
				// seconds used on open.
				if (_isFullScreen) {
					CancelInvoke("CloseHeader");
					OpenHeader();
					Invoke("CloseHeader", 1.0f);
					fullScreenAnim.SetTrigger(a_ConceptFullunlocked);
				}
			}
			else {

				// In full screen, failure feedback goes only to the full-screen animator. The list
				// item is left untouched.
				if (_isFullScreen) {
					CancelInvoke("CloseHeader");
					OpenHeader();
					Invoke("CloseHeader", 1.0f);
					fullScreenAnim.SetTrigger(a_ConceptFullnomoney);
				}
				else {
					itemsCharacterConceptList[navigationIndex].NoCoins();
				}

			}
			break;

			case ExtrasNavegation.CharacterAudio:
			if (_result) {
				isLockedCharacterAudio[navigationIndex] = false;
				itemsCharacterAudio[navigationIndex].UnlockedItem();
			}
			else {
				itemsCharacterAudio[navigationIndex].NoCoins();
			}
			break;

			case ExtrasNavegation.CharacterStory:
			if (_result) {
				isLockedCharacterStory[navigationIndex] = false;
				itemsCharacterStory[navigationIndex].UnlockedItem();
			}
			else {
				itemsCharacterStory[navigationIndex].NoCoins();
			}
			break;

			case ExtrasNavegation.Music:
			if (_result) {
				isLockedMusic[navigationIndex] = false;
				itemsMusic[navigationIndex].UnlockedItem();
			}
			else {
				itemsMusic[navigationIndex].NoCoins();
			}
			break;

			case ExtrasNavegation.Others:
			if (_result) {
				isLockedOthers[navigationIndex] = false;
				itemsOthers[navigationIndex].UnlockedItem();
				if (_isFullScreen) {
					CancelInvoke("CloseHeader");
					OpenHeader();
					Invoke("CloseHeader", 1.0f);
					fullScreenAnim.SetTrigger(a_ConceptFullunlocked);
				}
			}
			else {

				if (_isFullScreen) {
					CancelInvoke("CloseHeader");
					OpenHeader();
					Invoke("CloseHeader", 1.0f);
					fullScreenAnim.SetTrigger(a_ConceptFullnomoney);
				}
				else {
					itemsOthers[navigationIndex].NoCoins();
				}

			}
			break;

			case ExtrasNavegation.GutsTeam:
			if (_result) {
				isLockedGutsTeam[navigationIndex] = false;
				itemsGutsTeam[navigationIndex].UnlockedItem();
				// The guts team view has its own animator, so its purchase feedback goes to
				// gutsTeamAnim rather than fullScreenAnim.
				if (_isFullScreen) {
					CancelInvoke("CloseHeader");
					OpenHeader();
					Invoke("CloseHeader", 1.0f);
					gutsTeamAnim.SetTrigger(a_ConceptFullunlocked);
				}
			}
			else {

				if (_isFullScreen) {
					CancelInvoke("CloseHeader");
					OpenHeader();
					Invoke("CloseHeader", 1.0f);
					gutsTeamAnim.SetTrigger(a_ConceptFullnomoney);
				}
				else {
					itemsGutsTeam[navigationIndex].NoCoins();
				}

			}
			break;
			case ExtrasNavegation.StagesSubMenu:
			if (_result) {
				isLockedStageConcepts[navigationIndex] = false;
				itemsStageConcepts[navigationIndex].UnlockedItem();
				if (_isFullScreen) {
					CancelInvoke("CloseHeader");
					OpenHeader();
					Invoke("CloseHeader", 1.0f);
					fullScreenAnim.SetTrigger(a_ConceptFullunlocked);
				}
			}
			else {

				if (_isFullScreen) {
					CancelInvoke("CloseHeader");
					OpenHeader();
					Invoke("CloseHeader", 1.0f);
					fullScreenAnim.SetTrigger(a_ConceptFullnomoney);
				}
				else {
					itemsStageConcepts[navigationIndex].NoCoins();
				}

			}
			break;

			default:
			break;
		}
	}

	/// <summary>
	/// Rebuilds the per-character lists from the GameObjects LateralBar passes, taking the
	/// UI_LateralBarItems component on each. All four character lock arrays are recreated all
	/// false, so locked state comes back only through later OnLock events. The audio and story item
	/// lists stay the inspector ones, and only their lock arrays are resized.
	/// </summary>
	void LateralBar_OnSelectCharacter(Characters _char, GameObject[] _skinList, GameObject[] _conceptList) {

		// Array lengths follow the incoming lists. A character with 3 skins gives itemsSkinList
		// and isLockedSkins of length 3, whatever the previous character had.
		itemsSkinList = new UI_LateralBarItems[_skinList.Length];
		isLockedSkins = new bool[_skinList.Length];
		itemsCharacterConceptList = new UI_LateralBarItems[_conceptList.Length];
		isLockedConcepts = new bool[_conceptList.Length];
		isLockedCharacterAudio = new bool[itemsCharacterAudio.Length];
		isLockedCharacterStory = new bool[itemsCharacterStory.Length];

		for (int i = 0; i < _skinList.Length; i++) {
			itemsSkinList[i] = _skinList[i].GetComponent<UI_LateralBarItems>();
		}

		for (int i = 0; i < _conceptList.Length; i++) {
			itemsCharacterConceptList[i] = _conceptList[i].GetComponent<UI_LateralBarItems>();
		}

		// Any other Characters value leaves the name empty, which blanks every characterName
		// label.
		string _char_name = string.Empty;

		switch (_char) {
			case Characters.Jack:
			_char_name = "Jack Slumber";
			break;

			case Characters.Maromba:
			_char_name = "Father Maromba";
			break;

			case Characters.Svet:
			_char_name = "Svet Kanyvel";
			break;

			case Characters.Miranda:
			_char_name = "Miranda Hut";
			break;

			case Characters.Risa:
			_char_name = "Risa Akabane";
			break;

			case Characters.Samuel:
			_char_name = "Sergeant Sam";
			break;

			case Characters.Shao:
			_char_name = "Shao Dong";
			break;

			case Characters.Ana:
			_char_name = "Anita Vanilla";
			break;

			case Characters.DBJudge:
			_char_name = "DB Judge";
			break;

			default:
			break;
		}

		// Each label in characterName receives the same string.
		for (int i = 0; i < characterName.Length; i++) {
			characterName[i].text = _char_name;
		}





	}

	/// <summary>
	/// Selects the item for the given level. For list levels it also swaps in a fresh all-false
	/// lock array of the same length. For example, if OnLock had locked music item 2, selecting any
	/// music item clears that flag, and item 2 then gets Highlight instead of HighlightBlocked
	/// until OnLock runs again. _content is not read.
	/// </summary>
	void LateralBar_OnSelectButton(int navigationIndex, ExtrasLateralBar _content, ExtrasNavegation _navegation) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:
			itemsMainNavegation[navigationIndex].Select();
			break;

			case ExtrasNavegation.CharsNavegation:
			itemsCharsNavegation[navigationIndex].Select();
			break;

			case ExtrasNavegation.CharsSubMenu:
			itemsCharsSubMenu[navigationIndex].Select();
			break;

			case ExtrasNavegation.SkinList:
			itemsSkinList[navigationIndex].Select();
			isLockedSkins = new bool[itemsSkinList.Length];
			break;

			case ExtrasNavegation.CharacterConceptList:
			itemsCharacterConceptList[navigationIndex].Select();
			isLockedConcepts = new bool[itemsCharacterConceptList.Length];
			break;

			case ExtrasNavegation.CharacterAudio:
			itemsCharacterAudio[navigationIndex].Select();
			isLockedCharacterAudio = new bool[itemsCharacterAudio.Length];
			break;

			case ExtrasNavegation.CharacterStory:
			itemsCharacterStory[navigationIndex].Select();
			isLockedCharacterStory = new bool[itemsCharacterStory.Length];
			break;

			case ExtrasNavegation.Music:
			itemsMusic[navigationIndex].Select();
			isLockedMusic = new bool[itemsMusic.Length];
			break;

			case ExtrasNavegation.Others:
			itemsOthers[navigationIndex].Select();
			isLockedOthers = new bool[itemsOthers.Length];
			break;

			case ExtrasNavegation.GutsTeam:
			itemsGutsTeam[navigationIndex].Select();
			isLockedGutsTeam = new bool[itemsGutsTeam.Length];
			break;

			// The stage list has no lock array, so only Select runs.
			case ExtrasNavegation.Stages:
			itemsStage[navigationIndex].Select();

			break;

			case ExtrasNavegation.StagesSubMenu:
			itemsStageConcepts[navigationIndex].Select();
			isLockedStageConcepts = new bool[itemsStageConcepts.Length];
			break;

			default:
			break;
		}
	}

	/// <summary>
	/// Same as the three-argument overload, except for two levels. CharsNavegation starts the timed
	/// loading and submenu sequence. Stages builds the stage concept lists and moves the main panel
	/// out for the stage submenu.
	/// </summary>
	void LateralBar_OnSelectButton(int navigationIndex, ExtrasNavegation _navegation) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:
			itemsMainNavegation[navigationIndex].Select();
			break;

			case ExtrasNavegation.CharsNavegation:
			// Starts a chained sequence. At 0 seconds loadingIn fires. At 0.5 seconds
			// OpenCharsNavegationSubMenu fires mainDown, charBarUp and charSkinUp. At 1.0 second
			// EnterSubMenu highlights submenu item 0. At 1.5 seconds CloseLoadingDelayed fires
			// loadingOut. The item's Select runs immediately, before any of these steps.
			mainAnim.SetTrigger(a_loadingIn);
			Invoke("OpenCharsNavegationSubMenu", 0.5f);
			itemsCharsNavegation[navigationIndex].Select();
			break;

			case ExtrasNavegation.CharsSubMenu:
			itemsCharsSubMenu[navigationIndex].Select();
			break;

			case ExtrasNavegation.SkinList:
			itemsSkinList[navigationIndex].Select();
			isLockedSkins = new bool[itemsSkinList.Length];
			break;

			case ExtrasNavegation.CharacterConceptList:
			itemsCharacterConceptList[navigationIndex].Select();
			isLockedConcepts = new bool[itemsCharacterConceptList.Length];
			break;

			case ExtrasNavegation.CharacterAudio:
			itemsCharacterAudio[navigationIndex].Select();
			isLockedCharacterAudio = new bool[itemsCharacterAudio.Length];
			break;

			case ExtrasNavegation.CharacterStory:
			itemsCharacterStory[navigationIndex].Select();
			isLockedCharacterStory = new bool[itemsCharacterStory.Length];
			break;

			case ExtrasNavegation.Music:
			itemsMusic[navigationIndex].Select();
			isLockedMusic = new bool[itemsMusic.Length];
			break;

			case ExtrasNavegation.Others:
			itemsOthers[navigationIndex].Select();
			isLockedOthers = new bool[itemsOthers.Length];
			break;

			case ExtrasNavegation.GutsTeam:
			itemsGutsTeam[navigationIndex].Select();
			isLockedGutsTeam = new bool[itemsGutsTeam.Length];
			break;

			case ExtrasNavegation.Stages:

			// Sized from LateralBar's current stage submenu content, so the lists follow whichever
			// stage LateralBar has loaded. All lock flags start false until OnLock reports
			// otherwise.
			itemsStageConcepts = new UI_LateralBarItems[lateralBar.contentStagesSubMenu.Length];
			isLockedStageConcepts = new bool[lateralBar.contentStagesSubMenu.Length];

			for (int i = 0; i < lateralBar.contentStagesSubMenu.Length; i++) {

				// Each content entry must carry a UI_LateralBarItems component, or its slot is
				// left null.
				itemsStageConcepts[i] = lateralBar.contentStagesSubMenu[i].GetComponent<UI_LateralBarItems>();

			}

			// After 0.2 seconds the stage concept panel rises, and after another 0.2 seconds its
			// first item is highlighted. The main panel and stage portrait go down immediately.
			Invoke("OpenStagesSubMenu", 0.2f);
			itemsStage[navigationIndex].Select();
			mainAnim.SetTrigger(a_mainDown);
			mainAnim.SetTrigger(a_charStagePortraitDown);
			break;

			case ExtrasNavegation.StagesSubMenu:
			itemsStageConcepts[navigationIndex].Select();
			isLockedStageConcepts = new bool[itemsStageConcepts.Length];
			break;

			default:
			break;
		}


	}

	/// <summary>
	/// Second step of the character submenu chain. It swaps the main panel for the character bar
	/// with the skins panel raised, then schedules EnterSubMenu 0.5 seconds later.
	/// </summary>
	void OpenCharsNavegationSubMenu() {
		mainAnim.SetTrigger(a_mainDown);
		mainAnim.SetTrigger(a_charBarUp);
		mainAnim.SetTrigger(a_charSkinUp);
		Invoke("EnterSubMenu", 0.5f);
	}

	/// <summary>
	/// Raises the stage concept panel, then highlights its first item 0.2 seconds later.
	/// </summary>
	void OpenStagesSubMenu() {
		mainAnim.SetTrigger(a_charStageConceptUp);
		Invoke("EnterStageSub", 0.2f);
	}

	/// <summary>
	/// Always highlights index 0, so itemsCharsSubMenu must hold at least one item. oldIndexSubMenu
	/// is not changed here.
	/// </summary>
	void EnterSubMenu() {
		itemsCharsSubMenu[0].Highlight(true);
		Invoke("CloseLoadingDelayed", 0.5f);
	}

	/// <summary>
	/// Last step of the chain that loadingIn started in the select handler.
	/// </summary>
	void CloseLoadingDelayed() {
		mainAnim.SetTrigger(a_loadingOut);
	}

	/// <summary>
	/// Highlights stage concept 0 with a plain Highlight, even when that item's lock flag is set.
	/// Requires the list built in the Stages select case to be non-empty.
	/// </summary>
	void EnterStageSub() {

		itemsStageConcepts[0].Highlight(true);

	}

	/// <summary>
	/// Every case is empty, so this overload has no effect whatever navigation it receives.
	/// </summary>
	void LateralBar_OnExitScreen(int navigationIndex, ExtrasLateralBar _content, ExtrasNavegation _navegation) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:
			break;

			case ExtrasNavegation.CharsNavegation:
			break;

			case ExtrasNavegation.CharsSubMenu:
			break;

			case ExtrasNavegation.SkinList:
			break;

			case ExtrasNavegation.CharacterConceptList:
			break;

			case ExtrasNavegation.Music:
			break;

			case ExtrasNavegation.Others:
			break;

			case ExtrasNavegation.GutsTeam:
			break;

			default:
			break;
		}
	}

	/// <summary>
	/// Runs in two phases. First it unhighlights the remembered item of the level being left
	/// (_oldnavegation) and resets that level's index to 0. Then it prepares the level being
	/// entered (_navegation). For example, leaving StagesSubMenu with index 3 unhighlights concept
	/// 3 and lowers the concept panel. After 0.2 seconds it raises the stage portrait and the main
	/// panel, and the main item is selected 0.6 seconds after that.
	/// </summary>
	void LateralBar_OnExitScreen(int navigationIndex, ExtrasNavegation _navegation, ExtrasNavegation _oldnavegation) {
		switch (_oldnavegation) {
			case ExtrasNavegation.MainNavegation:
			// Unhighlighting uses the stored index, not navigationIndex, so it clears whatever the
			// last change handler highlighted.
			itemsMainNavegation[oldIndexMainNavegation].Highlight(false);
			oldIndexMainNavegation = 0;
			break;

			case ExtrasNavegation.CharsNavegation:
			itemsCharsNavegation[oldIndexCharsNavegation].Highlight(false);
			oldIndexCharsNavegation = 0;
			// Going back out of character navigation re-highlights the main item that was active
			// before entering it.
			itemsMainNavegation[oldIndexMainNavegation].Highlight(true);
			break;

			case ExtrasNavegation.CharsSubMenu:
			itemsCharsSubMenu[oldIndexSubMenu].Highlight(false);
			// Lowers the skins panel and the character bar whichever submenu entry was current.
			OffHover(ExtrasLateralBar.Skins);
			mainAnim.SetTrigger(a_charBarDown);
			oldIndexSubMenu = 0;
			break;

			case ExtrasNavegation.SkinList:
			// Lock flags decide which unhighlight call matches the highlight that was shown:
			// HighlightBlocked for locked items, Highlight for unlocked ones.
			if (isLockedSkins[oldIndexSkinList]) {
				itemsSkinList[oldIndexSkinList].HighlightBlocked(false);
			}
			else {

				itemsSkinList[oldIndexSkinList].Highlight(false);
			}

			oldIndexSkinList = 0;
			break;

			case ExtrasNavegation.CharacterConceptList:
			if (isLockedConcepts[oldIndexCharacterConceptList]) {
				itemsCharacterConceptList[oldIndexCharacterConceptList].HighlightBlocked(false);
			}
			else {

				itemsCharacterConceptList[oldIndexCharacterConceptList].Highlight(false);
			}

			oldIndexCharacterConceptList = 0;
			break;

			case ExtrasNavegation.CharacterAudio:
			if (isLockedCharacterAudio[oldIndexCharacterAudio]) {
				itemsCharacterAudio[oldIndexCharacterAudio].HighlightBlocked(false);
			}
			else {

				itemsCharacterAudio[oldIndexCharacterAudio].Highlight(false);
			}

			oldIndexCharacterAudio = 0;
			break;

			case ExtrasNavegation.CharacterStory:
			if (isLockedCharacterStory[oldIndexCharacterStory]) {
				itemsCharacterStory[oldIndexCharacterStory].HighlightBlocked(false);
			}
			else {

				itemsCharacterStory[oldIndexCharacterStory].Highlight(false);
			}

			oldIndexCharacterStory = 0;
			break;

			case ExtrasNavegation.Music:
			if (isLockedMusic[oldIndexMusic]) {
				itemsMusic[oldIndexMusic].HighlightBlocked(false);
			}
			else {

				itemsMusic[oldIndexMusic].Highlight(false);
			}

			oldIndexMusic = 0;
			break;

			case ExtrasNavegation.Others:
			if (isLockedOthers[oldIndexOthers]) {
				itemsOthers[oldIndexOthers].HighlightBlocked(false);
			}
			else {

				itemsOthers[oldIndexOthers].Highlight(false);
			}

			oldIndexOthers = 0;
			break;

			case ExtrasNavegation.GutsTeam:
			if (isLockedGutsTeam[oldIndexGutsTeam]) {
				itemsGutsTeam[oldIndexGutsTeam].HighlightBlocked(false);
			}
			else {

				itemsGutsTeam[oldIndexGutsTeam].Highlight(false);
			}

			oldIndexGutsTeam = 0;
			break;

			case ExtrasNavegation.Stages:
			itemsStage[oldIndexStage].Highlight(false);
			oldIndexStage = 0;
			break;

			case ExtrasNavegation.StagesSubMenu:
			if (isLockedStageConcepts[oldIndexStageConcepts]) {
				itemsStageConcepts[oldIndexStageConcepts].HighlightBlocked(false);
			}
			else {

				itemsStageConcepts[oldIndexStageConcepts].Highlight(false);
			}
			mainAnim.SetTrigger(a_charStageConceptDown);
			Invoke("OpenStagesMenu", 0.2f);
			// Both timers use the same 0.2-second delay, so the stage portrait and the main panel
			// rise together.
			Invoke("OpenNavegationMenu", 0.2f);
			oldIndexStageConcepts = 0;
			break;

			default:
			break;
		}


		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:

			// The entered main item gets a forced highlight, independent of
			// oldIndexMainNavegation.
			itemsMainNavegation[navigationIndex].ForcedHighlighted();

			break;

			case ExtrasNavegation.CharsNavegation:
			// Raises the contestant portrait at once. After 0.2 seconds the main panel comes up,
			// and after 0.4 seconds the remembered character item is highlighted.
			OnHover(ExtrasLateralBar.Contestants);
			Invoke("OpenNavegationMenu", 0.2f);
			Invoke("DelayedOpenCharacterPortait", 0.4f);
			break;

			case ExtrasNavegation.CharsSubMenu:
			itemsCharsSubMenu[navigationIndex].ForcedHighlighted();
			break;

			case ExtrasNavegation.SkinList:
			break;

			case ExtrasNavegation.CharacterConceptList:
			break;

			case ExtrasNavegation.Music:
			break;

			case ExtrasNavegation.Others:
			break;

			case ExtrasNavegation.GutsTeam:
			break;

			case ExtrasNavegation.Stages:
			// Re-highlights the remembered stage item after 0.4 seconds. That index is 0 if the
			// stage level was itself just left.
			Invoke("DelayedOpenStagesPortait", 0.4f);
			break;

			case ExtrasNavegation.StagesSubMenu:
			break;

			default:
			break;
		}


	}

	/// <summary>
	/// Raises the main panel, then selects the remembered main item 0.6 seconds later.
	/// </summary>
	void OpenNavegationMenu() {
		mainAnim.SetTrigger(a_mainUp);
		Invoke("DelayedSelectMainNavegation", 0.6f);

	}

	/// <summary>
	/// Only raises the stage portrait panel. It does not touch any item highlight.
	/// </summary>
	void OpenStagesMenu() {
		mainAnim.SetTrigger(a_charStagePortraitUp);

	}

	/// <summary>
	/// Reads oldIndexMainNavegation when the timer fires, not when it was scheduled, so a change in
	/// the 0.6-second gap changes which item gets selected.
	/// </summary>
	void DelayedSelectMainNavegation() {
		itemsMainNavegation[oldIndexMainNavegation].Select();

	}

	/// <summary>
	/// Reads the remembered index at fire time, so a quick change during the 0.4-second delay
	/// changes which item is highlighted.
	/// </summary>
	void DelayedOpenCharacterPortait() {
		itemsCharsNavegation[oldIndexCharsNavegation].Highlight(true);

	}

	/// <summary>
	/// Same delayed pattern for the stage list.
	/// </summary>
	void DelayedOpenStagesPortait() {
		itemsStage[oldIndexStage].Highlight(true);

	}


	/// <summary>
	/// Highlights the item at navigationIndex when a level is entered. Locked items get
	/// HighlightBlocked. For the main level it also raises the matching content panel through
	/// OnHover. It does not update any old index, so later change and exit calls unhighlight the
	/// stored index, which is 0 after an exit reset.
	/// </summary>
	void LateralBar_OnEnterScreen(int navigationIndex, ExtrasLateralBar _content, ExtrasNavegation _navegation) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:

			OnHover(_content);
			itemsMainNavegation[navigationIndex].Highlight(true);

			break;

			case ExtrasNavegation.CharsNavegation:
			itemsCharsNavegation[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.CharsSubMenu:
			itemsCharsSubMenu[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.SkinList:

			if (isLockedSkins[navigationIndex]) {
				itemsSkinList[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsSkinList[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.CharacterConceptList:
			if (isLockedConcepts[navigationIndex]) {
				itemsCharacterConceptList[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterConceptList[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.CharacterAudio:
			if (isLockedCharacterAudio[navigationIndex]) {
				itemsCharacterAudio[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterAudio[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.CharacterStory:
			if (isLockedCharacterStory[navigationIndex]) {
				itemsCharacterStory[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterStory[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.Music:
			if (isLockedMusic[navigationIndex]) {
				itemsMusic[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsMusic[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.Others:
			if (isLockedOthers[navigationIndex]) {
				itemsOthers[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsOthers[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.GutsTeam:
			if (isLockedGutsTeam[navigationIndex]) {
				itemsGutsTeam[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsGutsTeam[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.Stages:
			itemsStage[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.StagesSubMenu:
			if (isLockedStageConcepts[navigationIndex]) {
				itemsStageConcepts[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsStageConcepts[navigationIndex].Highlight(true);
			}
			break;

			default:
			break;
		}
	}

	/// <summary>
	/// Same per-level highlighting as the three-argument overload, but the main level raises no
	/// content panel because this signature carries no content.
	/// </summary>
	void LateralBar_OnEnterScreen(int navigationIndex, ExtrasNavegation _navegation) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:
			itemsMainNavegation[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.CharsNavegation:
			itemsCharsNavegation[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.CharsSubMenu:
			itemsCharsSubMenu[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.SkinList:

			if (isLockedSkins[navigationIndex]) {
				itemsSkinList[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsSkinList[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.CharacterConceptList:
			if (isLockedConcepts[navigationIndex]) {
				itemsCharacterConceptList[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterConceptList[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.CharacterAudio:
			if (isLockedCharacterAudio[navigationIndex]) {
				itemsCharacterAudio[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterAudio[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.CharacterStory:
			if (isLockedCharacterStory[navigationIndex]) {
				itemsCharacterStory[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterStory[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.Music:
			if (isLockedMusic[navigationIndex]) {
				itemsMusic[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsMusic[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.Others:
			if (isLockedOthers[navigationIndex]) {
				itemsOthers[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsOthers[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.GutsTeam:
			if (isLockedGutsTeam[navigationIndex]) {
				itemsGutsTeam[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsGutsTeam[navigationIndex].Highlight(true);
			}
			break;

			case ExtrasNavegation.Stages:
			itemsStage[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.StagesSubMenu:
			if (isLockedStageConcepts[navigationIndex]) {
				itemsStageConcepts[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsStageConcepts[navigationIndex].Highlight(true);
			}
			break;

			default:
			break;
		}
	}

	/// <summary>
	/// Moves the highlight within a level in three steps: unhighlight the stored old item, store
	/// the new index, highlight the new item. Each step picks Blocked or plain from the lock flag.
	/// For example, music with old index 1 locked and new index 2 unlocked calls item 1
	/// HighlightBlocked(false), sets oldIndexMusic to 2, then calls item 2 Highlight(true).
	/// </summary>
	void LateralBar_OnChangeSelected(int navigationIndex, ExtrasLateralBar _content, ExtrasNavegation _navegation) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:
			itemsMainNavegation[oldIndexMainNavegation].Highlight(false);
			oldIndexMainNavegation = navigationIndex;

			// Raises the new content's panel. The previous panel is not lowered here because
			// OffHover is not called.
			OnHover(_content);
			itemsMainNavegation[navigationIndex].Highlight(true);

			break;

			case ExtrasNavegation.CharsNavegation:
			itemsCharsNavegation[oldIndexCharsNavegation].Highlight(false);
			oldIndexCharsNavegation = navigationIndex;
			itemsCharsNavegation[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.CharsSubMenu:
			itemsCharsSubMenu[oldIndexSubMenu].Highlight(false);
			oldIndexSubMenu = navigationIndex;

			OnHover(_content);
			itemsCharsSubMenu[navigationIndex].Highlight(true);

			break;

			case ExtrasNavegation.SkinList:
			if (isLockedSkins[oldIndexSkinList]) {
				itemsSkinList[oldIndexSkinList].HighlightBlocked(false);
			}
			else {
				itemsSkinList[oldIndexSkinList].Highlight(false);
			}

			oldIndexSkinList = navigationIndex;

			if (isLockedSkins[navigationIndex]) {
				itemsSkinList[navigationIndex].HighlightBlocked(true);
			}
			else {

				itemsSkinList[navigationIndex].Highlight(true);
			}


			break;

			case ExtrasNavegation.CharacterConceptList:

			if (isLockedConcepts[oldIndexCharacterConceptList]) {
				itemsCharacterConceptList[oldIndexCharacterConceptList].HighlightBlocked(false);
			}
			else {

				itemsCharacterConceptList[oldIndexCharacterConceptList].Highlight(false);
			}

			oldIndexCharacterConceptList = navigationIndex;

			if (isLockedConcepts[navigationIndex]) {
				itemsCharacterConceptList[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterConceptList[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.CharacterAudio:

			if (isLockedCharacterAudio[oldIndexCharacterAudio]) {
				itemsCharacterAudio[oldIndexCharacterAudio].HighlightBlocked(false);
			}
			else {
				itemsCharacterAudio[oldIndexCharacterAudio].Highlight(false);
			}

			oldIndexCharacterAudio = navigationIndex;

			if (isLockedCharacterAudio[navigationIndex]) {
				itemsCharacterAudio[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterAudio[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.CharacterStory:

			if (isLockedCharacterStory[oldIndexCharacterStory]) {
				itemsCharacterStory[oldIndexCharacterStory].HighlightBlocked(false);
			}
			else {
				itemsCharacterStory[oldIndexCharacterStory].Highlight(false);
			}

			oldIndexCharacterStory = navigationIndex;

			if (isLockedCharacterStory[navigationIndex]) {
				itemsCharacterStory[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterStory[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.Music:

			if (isLockedMusic[oldIndexMusic]) {
				itemsMusic[oldIndexMusic].HighlightBlocked(false);
			}
			else {
				itemsMusic[oldIndexMusic].Highlight(false);
			}



			oldIndexMusic = navigationIndex;

			if (isLockedMusic[navigationIndex]) {
				itemsMusic[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsMusic[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.Others:

			if (isLockedOthers[oldIndexOthers]) {
				itemsOthers[oldIndexOthers].HighlightBlocked(false);
			}
			else {
				itemsOthers[oldIndexOthers].Highlight(false);
			}

			oldIndexOthers = navigationIndex;

			if (isLockedOthers[navigationIndex]) {
				itemsOthers[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsOthers[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.GutsTeam:

			if (isLockedGutsTeam[oldIndexGutsTeam]) {
				itemsGutsTeam[oldIndexGutsTeam].HighlightBlocked(false);
			}
			else {
				itemsGutsTeam[oldIndexGutsTeam].Highlight(false);
			}

			oldIndexGutsTeam = navigationIndex;

			if (isLockedGutsTeam[navigationIndex]) {
				itemsGutsTeam[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsGutsTeam[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.Stages:
			// Stage items have no lock array, so the plain Highlight is used both ways.
			itemsStage[oldIndexStage].Highlight(false);
			oldIndexStage = navigationIndex;
			itemsStage[oldIndexStage].Highlight(true);
			break;

			case ExtrasNavegation.StagesSubMenu:

			if (isLockedStageConcepts[oldIndexStageConcepts]) {
				itemsStageConcepts[oldIndexStageConcepts].HighlightBlocked(false);
			}
			else {
				itemsStageConcepts[oldIndexStageConcepts].Highlight(false);
			}

			oldIndexStageConcepts = navigationIndex;

			if (isLockedStageConcepts[navigationIndex]) {
				itemsStageConcepts[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsStageConcepts[navigationIndex].Highlight(true);
			}
			break;

			default:
			break;
		}
	}

	/// <summary>
	/// Same per-level highlight moves as the three-argument overload. Here the main level is
	/// ignored and the submenu change raises no panel, since this signature carries no content.
	/// </summary>
	void LateralBar_OnChangeSelected(int navigationIndex, ExtrasNavegation _navegation) {
		switch (_navegation) {
			case ExtrasNavegation.MainNavegation:
			break;

			case ExtrasNavegation.CharsNavegation:
			itemsCharsNavegation[oldIndexCharsNavegation].Highlight(false);
			oldIndexCharsNavegation = navigationIndex;
			itemsCharsNavegation[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.CharsSubMenu:
			itemsCharsSubMenu[oldIndexSubMenu].Highlight(false);
			oldIndexSubMenu = navigationIndex;
			itemsCharsSubMenu[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.SkinList:
			if (isLockedSkins[oldIndexSkinList]) {
				itemsSkinList[oldIndexSkinList].HighlightBlocked(false);
			}
			else {
				itemsSkinList[oldIndexSkinList].Highlight(false);
			}

			oldIndexSkinList = navigationIndex;

			if (isLockedSkins[navigationIndex]) {
				itemsSkinList[navigationIndex].HighlightBlocked(true);
			}
			else {

				itemsSkinList[navigationIndex].Highlight(true);
			}


			break;

			case ExtrasNavegation.CharacterConceptList:

			if (isLockedConcepts[oldIndexCharacterConceptList]) {
				itemsCharacterConceptList[oldIndexCharacterConceptList].HighlightBlocked(false);
			}
			else {

				itemsCharacterConceptList[oldIndexCharacterConceptList].Highlight(false);
			}

			oldIndexCharacterConceptList = navigationIndex;

			if (isLockedConcepts[navigationIndex]) {
				itemsCharacterConceptList[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterConceptList[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.CharacterAudio:

			if (isLockedCharacterAudio[oldIndexCharacterAudio]) {
				itemsCharacterAudio[oldIndexCharacterAudio].HighlightBlocked(false);
			}
			else {
				itemsCharacterAudio[oldIndexCharacterAudio].Highlight(false);
			}

			oldIndexCharacterAudio = navigationIndex;

			if (isLockedCharacterAudio[navigationIndex]) {
				itemsCharacterAudio[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterAudio[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.CharacterStory:

			if (isLockedCharacterStory[oldIndexCharacterStory]) {
				itemsCharacterStory[oldIndexCharacterStory].HighlightBlocked(false);
			}
			else {
				itemsCharacterStory[oldIndexCharacterStory].Highlight(false);
			}

			oldIndexCharacterStory = navigationIndex;

			if (isLockedCharacterStory[navigationIndex]) {
				itemsCharacterStory[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsCharacterStory[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.Music:

			if (isLockedMusic[oldIndexMusic]) {
				itemsMusic[oldIndexMusic].HighlightBlocked(false);
			}
			else {
				itemsMusic[oldIndexMusic].Highlight(false);
			}



			oldIndexMusic = navigationIndex;

			if (isLockedMusic[navigationIndex]) {
				itemsMusic[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsMusic[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.Others:

			if (isLockedOthers[oldIndexOthers]) {
				itemsOthers[oldIndexOthers].HighlightBlocked(false);
			}
			else {
				itemsOthers[oldIndexOthers].Highlight(false);
			}



			oldIndexOthers = navigationIndex;

			if (isLockedOthers[navigationIndex]) {
				itemsOthers[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsOthers[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.GutsTeam:

			if (isLockedGutsTeam[oldIndexGutsTeam]) {
				itemsGutsTeam[oldIndexGutsTeam].HighlightBlocked(false);
			}
			else {
				itemsGutsTeam[oldIndexGutsTeam].Highlight(false);
			}

			oldIndexGutsTeam = navigationIndex;

			if (isLockedGutsTeam[navigationIndex]) {
				itemsGutsTeam[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsGutsTeam[navigationIndex].Highlight(true);
			}

			break;

			case ExtrasNavegation.Stages:
			itemsStage[oldIndexStage].Highlight(false);
			oldIndexStage = navigationIndex;
			itemsStage[navigationIndex].Highlight(true);
			break;

			case ExtrasNavegation.StagesSubMenu:

			if (isLockedStageConcepts[oldIndexStageConcepts]) {
				itemsStageConcepts[oldIndexStageConcepts].HighlightBlocked(false);
			}
			else {
				itemsStageConcepts[oldIndexStageConcepts].Highlight(false);
			}

			oldIndexStageConcepts = navigationIndex;

			if (isLockedStageConcepts[navigationIndex]) {
				itemsStageConcepts[navigationIndex].HighlightBlocked(true);
			}
			else {
				itemsStageConcepts[navigationIndex].Highlight(true);
			}
			break;

			default:
			break;
		}


	}

	/// <summary>
	/// Maps each content value to its panel's "Up" trigger on mainAnim. Any value without a case
	/// falls back to the achievements panel.
	/// </summary>
	void OnHover(ExtrasLateralBar _content) {
		switch (_content) {
			case ExtrasLateralBar.Achievements:
			mainAnim.SetTrigger(a_charAchievementsUp);
			break;

			case ExtrasLateralBar.Contestants:
			mainAnim.SetTrigger(a_charPortraitUp);
			break;

			case ExtrasLateralBar.Stages:
			mainAnim.SetTrigger(a_charStagePortraitUp);
			break;

			case ExtrasLateralBar.Music:
			mainAnim.SetTrigger(a_MusicUp);
			break;

			case ExtrasLateralBar.Others:
			mainAnim.SetTrigger(a_OthersUp);
			break;

			case ExtrasLateralBar.GutsTeam:
			mainAnim.SetTrigger(a_gustTeamUp);
			break;

			case ExtrasLateralBar.Skins:
			mainAnim.SetTrigger(a_charSkinUp);
			break;

			case ExtrasLateralBar.Concepts:
			mainAnim.SetTrigger(a_charConceptUp);
			break;

			case ExtrasLateralBar.Voice:
			mainAnim.SetTrigger(a_charVoiceUp);
			break;

			case ExtrasLateralBar.StoryLine:
			mainAnim.SetTrigger(a_charStoryUp);
			break;

			default:
			mainAnim.SetTrigger(a_charAchievementsUp);
			break;
		}
	}

	/// <summary>
	/// Mirror of OnHover with the "Down" triggers. Unlisted content again falls back to the
	/// achievements panel.
	/// </summary>
	void OffHover(ExtrasLateralBar _content) {


		switch (_content) {

			case ExtrasLateralBar.Achievements:
			mainAnim.SetTrigger(a_charAchievementsDown);
			break;

			case ExtrasLateralBar.Contestants:
			mainAnim.SetTrigger(a_charPortraitDown);
			break;

			case ExtrasLateralBar.Stages:
			mainAnim.SetTrigger(a_charStagePortraitDown);
			break;

			case ExtrasLateralBar.Music:
			mainAnim.SetTrigger(a_MusicDown);
			break;

			case ExtrasLateralBar.Others:
			mainAnim.SetTrigger(a_OthersDown);
			break;

			case ExtrasLateralBar.GutsTeam:
			mainAnim.SetTrigger(a_gustTeamDown);
			break;

			case ExtrasLateralBar.Skins:
			mainAnim.SetTrigger(a_charSkinDown);
			break;

			case ExtrasLateralBar.Concepts:
			mainAnim.SetTrigger(a_charConceptDown);
			break;

			case ExtrasLateralBar.Voice:
			mainAnim.SetTrigger(a_charVoiceDown);
			break;

			case ExtrasLateralBar.StoryLine:
			mainAnim.SetTrigger(a_charStoryDown);
			break;

			default:
			mainAnim.SetTrigger(a_charAchievementsDown);
			break;
		}
	}


	/// <summary>
	/// Removes each subscription made in Start, using the same method groups. Overload resolution
	/// picks the same overload as Start did for each event, so each removal matches the delegate
	/// that was added.
	/// </summary>
	void OnDestroy() {
		if (lateralBar != null) {
			lateralBar.OnChangeSelected -= LateralBar_OnChangeSelected;
			lateralBar.OnEnterScreen -= LateralBar_OnEnterScreen;
			lateralBar.OnExitScreen -= LateralBar_OnExitScreen;
			lateralBar.OnSelectButton -= LateralBar_OnSelectButton;

			lateralBar.OnChangeSelectedContent -= LateralBar_OnChangeSelected;
			lateralBar.OnEnterScreenContent -= LateralBar_OnEnterScreen;
			lateralBar.OnExitScreenContent -= LateralBar_OnExitScreen;
			lateralBar.OnSelectButtonContent -= LateralBar_OnSelectButton;

			lateralBar.OnSelectCharacter -= LateralBar_OnSelectCharacter;

			lateralBar.OnBuy -= LateralBar_OnBuy;
			lateralBar.OnLock -= LateralBar_OnLock;

			lateralBar.OnFullScreenImageSelect -= OpenFullScreenImage;
			lateralBar.OnFullScreenImageDeselect -= CloseFullScreenImage;

			lateralBar.OnFullScreenGutsTeamSelect -= OpenFullScreenGutsTeam;
			lateralBar.OnFullScreenGutsTeamDeselect -= CloseFullScreenGutsTeam;

			lateralBar.OnSelectStage -= LateralBar_OnSelectStage;

			lateralBar.OnUpdateAchievements -= UpdateAchievCount;

			lateralBar.OnPopupOpen -= OpenPopup;
			lateralBar.OnPopupClose -= ClosePopup;

			lateralBar.OnPlayCutsceneVideo -= LateralBar_OnPlayCutsceneVideo;
			lateralBar.OnStopCutsceneVideo -= LateralBar_OnStopCutsceneVideo;

		}

	}



}
