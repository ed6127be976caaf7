/*
 * Runs an Extras menu: on each FixedUpdate it reads every player's input and, depending on the
 * current navegationType, moves a per-screen cursor, confirms a choice or backs out one level.
 * Confirming switches navegationType to a child screen. Picking a character builds its skin
 * preview, concept cells and voice and story ID lists, and Cancel walks back up while destroying
 * what was built. Items are locked or owned through string IDs checked against FlowControl's
 * unlockable data, and bought by debiting the stored money at a price read from a price table.
 * Every visible change is published through Fire_ methods that raise a UI sound event and then a
 * C# event, so views and audio only listen; several steps run through Invoke delays so that
 * spawned cells exist before tables reposition and lock states are sent.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// navDown, navUp, navLeft, navRight and the Reset...Delayed methods used in GeneralNavigate are
/// not declared here, so they come from NavegationManager.
/// </summary>
public class LateralBar : NavegationManager
{
	/// <summary>
	/// Entries of the main list; index 0 cannot be confirmed and enables right-stick scrolling, and
	/// hovering indexes 3, 4 and 5 pushes lock states for the Music, Others and GutsTeam grids.
	/// </summary>
	public ExtrasLateralBar[] contentMainNavegation;
	public Characters[] contentCharsNavegation;
	public ExtrasLateralBar[] contentCharsSubMenu;
	GameObject[] contentSkinList;
	GameObject[] contentCharacterConceptList;
	public ExtrasAudioCharacters[] contentCharacterAudio;
	/// <summary>
	/// Only the length of this array, 22, is read in this class: it bounds navigation and sizes the
	/// story ID list, where entries 0 to 2 are videos and the rest are audio.
	/// </summary>
	GameObject[] contentCharacterStory = new GameObject[22];
	public GameObject[] contentStagesSubMenu;
	/// <summary>
	/// The fixed lengths 13, 9 and 21 of these three arrays match the ID arrays below, which Start
	/// fills index by index.
	/// </summary>
	GameObject[] contentMusic = new GameObject[13];
	GameObject[] contentOthers = new GameObject[9];
	GameObject[] contentGutsTeam = new GameObject[21];
	public Stages[] contentStages;

	ExtrasNavegation navegationType;
	/// <summary>
	/// One cursor per screen; FixedUpdate hands the one for the current screen to GeneralNavigate
	/// by ref, so each screen keeps its position until GenericDeselect sets it back to 0.
	/// </summary>
	int indexMainNavegation, indexCharsNavegation, indexCharsSubMenu, indexSkinList, indexCharacterConceptList, indexCharacterAudio,
		indexCharacterStory, indexMusic, indexOthers, indexGutsTeam, indexStages, indexStagesSubMenu;
	GutsPlayerManager gutsPlayerManager;

	[Header("Skins")]
	public GameObject skinCell;
	public Transform characterSpawnTransform;
	public UITable skinTable;
	Characters selectedCharacter;
	ChangeSkinHelper skinHelper;

	[Header("Achievements")]
	public UI_ExtrasAchievements[] achievementCells;
	public UIScrollView scrollView;
	public UISlider slider;
	/// <summary>
	/// Raised by UpdateAchievementsCount from outside and passed on by PopulateAchievements through
	/// OnUpdateAchievements.
	/// </summary>
	public int achievementsCount;

	[Header("Concepts")]
	public UIAtlas[] charactersAtlas;
	public UITable conceptTable;
	public GameObject conceptCell;
	/// <summary>
	/// Rebuilt for each selected character by SetCharactersConcpets, in the same order as
	/// contentCharacterConceptList.
	/// </summary>
	string[] characterConceptInAppIDlist;

	[Header("Audio Chars")]
	public GutsCharacterInfo[] characters;
	string[] characterAudioInAppIDlist;
	string[] characterStoryInAppIDlist;
	string[] musicInAppIDlist = new string[13];
	string[] othersInAppIDlist = new string[9];
	string[] gutsTeamInAppIDlist = new string[21];
	string[] stagesInAppIDlist;
	/// <summary>
	/// -1 means no track is chosen; the Music branch of GenericSelect compares it with indexMusic
	/// to decide between play, switch and stop.
	/// </summary>
	int actualMusicID = -1;

	/// <summary>
	/// True while a concept, others, guts team or stage image is shown full screen; in that state
	/// Up and Down are ignored in some grids, Left and Right switch the shown image, and Cancel
	/// closes it instead of leaving the screen.
	/// </summary>
	bool isFullScreen;

	[Header("Cutscene")]
	public CutsceneManager cutscenemanager;
	bool isPlayingCutscene;
	[HideInInspector] public bool isPlayingMusic;
	/// <summary>
	/// Starts at 5 seconds for each cutscene, is replaced by the real duration two seconds after
	/// start, and is counted down in FixedUpdate while isPlayingCutscene is true.
	/// </summary>
	float cutsceneTime = 5f;

	[Header("Stages")]
	public GameObject stageCell;
	public UITable stageTable;
	public UIAtlas[] stagesAtlas;
	Stages selectedStages;

	/// <summary>
	/// While true, FixedUpdate ignores all input; set for 2 seconds after a character is confirmed
	/// and for 1 second after leaving that character's submenu.
	/// </summary>
	bool inLoading;

	/// <summary>
	/// _miranda marks that the character cursor jumped from index 3 to 8, so Left can jump back;
	/// _scrollReseted stops ResetScroll from being started again until the right stick scrolls.
	/// </summary>
	bool _miranda, _scrollReseted;

	public delegate void AchievementsUpdate(int count);
	public delegate void AudioCutsceneEvent(int navigationIndex);
	public delegate void AudioEvents(int navigationIndex, Characters _char);
	public delegate void AudioUI();
	public delegate void FullScreenEvents(int navigationIndex, ExtrasNavegation _navegation, int _price);
	public delegate void FullScreenEventsVideos(int navigationIndex, ExtrasNavegation _navegation);
	public delegate void InappEvents(int navigationIndex, bool _result, ExtrasNavegation _navegation, bool _isFullScreen);
	public delegate void InputContentEvents(int navigationIndex, ExtrasLateralBar _content, ExtrasNavegation _navegation);
	public delegate void InputEvents(int navigationIndex, ExtrasNavegation _navegation);
	public delegate void InputEventsBack(int navigationIndex, ExtrasNavegation _navegation, ExtrasNavegation _oldnavegation);
	public delegate void PopupEvents();
	public delegate void SelectCharacterEvent(Characters _char, GameObject[] _skinList, GameObject[] _conceptList);
	public delegate void SelectedStageEvent(Stages _stage);
	public delegate void VideoCutsceneEvent(int navigationIndex);

	/// <summary>
	/// The Content variants also carry the ExtrasLateralBar entry and are used by the main list and
	/// the character submenu; the plain variants carry only index and screen.
	/// </summary>
	public event InputContentEvents OnChangeSelectedContent;
	public event InputContentEvents OnSelectButtonContent;
	public event InputContentEvents OnEnterScreenContent;
	public event InputContentEvents OnExitScreenContent;

	public event InputEvents OnChangeSelected;
	public event InputEvents OnSelectButton;
	public event InputEvents OnEnterScreen;
	public event InputEventsBack OnExitScreen;

	public event SelectCharacterEvent OnSelectCharacter;

	public event SelectedStageEvent OnSelectStage;

	/// <summary>
	/// OnBuy and OnLock share a signature: OnBuy passes the current isFullScreen, OnLock always
	/// passes false.
	/// </summary>
	public event InappEvents OnBuy;
	public event InappEvents OnLock;

	public event AudioEvents OnPlaySelectCharacterVoice;
	public event AudioEvents OnStopSelectCharacterVoice;

	public event AudioCutsceneEvent OnPlayCutsceneAudio;
	public event AudioCutsceneEvent OnStopCutsceneAudio;
	public event AudioCutsceneEvent OnStopNarrationAudio;
	public event AudioCutsceneEvent OnPlayMusic;
	public event AudioCutsceneEvent OnStopMusic;

	public event VideoCutsceneEvent OnPlayCutsceneVideo;
	public event VideoCutsceneEvent OnStopCutsceneVideo;

	public event FullScreenEvents OnFullScreenImageSelect;
	public event FullScreenEvents OnFullScreenImageDeselect;

	public event FullScreenEvents OnFullScreenGutsTeamSelect;
	public event FullScreenEvents OnFullScreenGutsTeamDeselect;

	public event FullScreenEventsVideos OnFullScreenVideoSelect;
	public event FullScreenEventsVideos OnFullScreenVideoDeselect;

	public event AchievementsUpdate OnUpdateAchievements;

	public event PopupEvents OnPopupOpen;
	public event PopupEvents OnPopupClose;

	/// <summary>
	/// These carry no data and only signal which UI sound to play; most Fire_ methods raise one of
	/// them before their own event.
	/// </summary>
	public event AudioUI OnAudioOnSelect;
	public event AudioUI OnAudioOnDeselect;
	public event AudioUI OnAudioOnChange;
	public event AudioUI OnAudioOnChangeSubMenu;
	public event AudioUI OnAudioOnEnter;
	public event AudioUI OnAudioOnExit;
	public event AudioUI OnAudioOnBuy;
	public event AudioUI OnAudioOnBuyNoMoney;

	void Start()
	{
		// May still be null this early; FixedUpdate fetches it again until it is available.
		gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
		navegationType = ExtrasNavegation.MainNavegation;
		selectedCharacter = Characters.None;
		// Runs once here and again after every successful purchase, through Fire_OnBuy.
		PopulateAchievements();
		// These IDs do not depend on a character, so they are built once: for example the last
		// music item gets "music#12", made of the enum name, "#" and the index.
		for (int i = 0; i < contentMusic.Length; i++)
		{
			musicInAppIDlist[i] = InAppPurchaseItems.music.ToString() + "#" + i;
		}
		for (int i = 0; i < contentOthers.Length; i++)
		{
			othersInAppIDlist[i] = InAppPurchaseItems.imageothers.ToString() + "#" + i;
		}
		for (int i = 0; i < contentGutsTeam.Length; i++)
		{
			gutsTeamInAppIDlist[i] = InAppPurchaseItems.gutsteam.ToString() + "#" + i;
		}
	}

	void OnEnable()
	{
		// Delayed 0.2 seconds; each time the object is enabled it raises the enter event for the
		// remembered main-list entry.
		Invoke("EnterInvoke", 0.2f);
	}

	void EnterInvoke()
	{
		Fire_EnterScreen(0, contentMainNavegation[indexMainNavegation], navegationType);
	}

	void FixedUpdate()
	{
		if (gutsPlayerManager == null)
		{
			// Keeps polling FlowControl until the player manager exists and skips the rest of this
			// step.
			gutsPlayerManager = FlowControl.instance.gutsPlayerManager;
			return;
		}

		if (inLoading)
		{
			return;
		}

		// The cutscene countdown runs before the player check, so a cutscene still ends when no
		// player is present.
		if (isPlayingCutscene)
		{
			CountdownTime(ref cutsceneTime);
		}

		// Input is only read when at least one player is registered.
		if (gutsPlayerManager.players.Count >= 1)
		{
			switch (navegationType)
			{
				case ExtrasNavegation.MainNavegation:
					GeneralNavigate<ExtrasLateralBar>(navegationType, contentMainNavegation, ref indexMainNavegation);
					break;
				case ExtrasNavegation.CharsNavegation:
					GeneralNavigate<Characters>(navegationType, contentCharsNavegation, ref indexCharsNavegation);
					break;
				case ExtrasNavegation.CharsSubMenu:
					GeneralNavigate<ExtrasLateralBar>(navegationType, contentCharsSubMenu, ref indexCharsSubMenu);
					break;
				case ExtrasNavegation.SkinList:
					GeneralNavigate<GameObject>(navegationType, contentSkinList, ref indexSkinList);
					break;
				case ExtrasNavegation.CharacterConceptList:
					GeneralNavigate<GameObject>(navegationType, contentCharacterConceptList, ref indexCharacterConceptList);
					break;
				case ExtrasNavegation.CharacterAudio:
					GeneralNavigate<ExtrasAudioCharacters>(navegationType, contentCharacterAudio, ref indexCharacterAudio);
					break;
				case ExtrasNavegation.CharacterStory:
					GeneralNavigate<GameObject>(navegationType, contentCharacterStory, ref indexCharacterStory);
					break;
				case ExtrasNavegation.Music:
					GeneralNavigate<GameObject>(navegationType, contentMusic, ref indexMusic);
					break;
				case ExtrasNavegation.Others:
					GeneralNavigate<GameObject>(navegationType, contentOthers, ref indexOthers);
					break;
				case ExtrasNavegation.GutsTeam:
					GeneralNavigate<GameObject>(navegationType, contentGutsTeam, ref indexGutsTeam);
					break;
				case ExtrasNavegation.Stages:
					GeneralNavigate<Stages>(navegationType, contentStages, ref indexStages);
					break;
				case ExtrasNavegation.StagesSubMenu:
					GeneralNavigate<GameObject>(navegationType, contentStagesSubMenu, ref indexStagesSubMenu);
					break;
				// The exit popup reuses the main list and cursor, but GeneralNavigate ignores
				// directional moves in this state, so only Confirm and Cancel matter here.
				case ExtrasNavegation.PopupExit:
					GeneralNavigate<ExtrasLateralBar>(navegationType, contentMainNavegation, ref indexMainNavegation);
					break;
			}
		}
	}

	/// <summary>
	/// Checks Down, Up, Left and Right in that order, so each player moves in at most one direction
	/// per step, then handles Confirm or Cancel. Grid screens step by their row width and clamp to
	/// the ends: 4 for characters, concepts and stage images, 5 for the story, 3 for others and 7
	/// for the guts team. For example, in the 22-entry story list Down from index 19 gives 24,
	/// which is clamped to 21. Any player's input drives the same cursor.
	/// </summary>
	void GeneralNavigate<T>(ExtrasNavegation _navegation, System.Collections.Generic.IList<T> _list, ref int _index)
	{
		for (int i = 0; i < gutsPlayerManager.players.Count; i++)
		{
			// The axis counts only when its value rounds to 1, so a slight tilt is ignored; the
			// nav flag and the cutscene check also have to allow the move.
			if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Down) == 1 && navDown && !isPlayingCutscene)
			{
				if (_navegation == ExtrasNavegation.CharsNavegation)
				{
					if (_index < _list.Count - 1)
					{
						_index += 4;
						if (_index >= _list.Count)
						{
							_index = _list.Count - 1;
						}
						GenericChangeSelected(_navegation, _list, _index);
						ResetDownDelayed();
					}
				}
				else if (_navegation == ExtrasNavegation.CharacterConceptList || _navegation == ExtrasNavegation.StagesSubMenu)
				{
					if (!isFullScreen)
					{
						if (_index < _list.Count - 1)
						{
							_index += 4;
							if (_index >= _list.Count)
							{
								_index = _list.Count - 1;
							}
							GenericChangeSelected(_navegation, _list, _index);
							ResetDownDelayed();
						}
					}
				}
				else if (_navegation == ExtrasNavegation.CharacterStory)
				{
					if (_index < _list.Count - 1)
					{
						_index += 5;
						if (_index >= _list.Count)
						{
							_index = _list.Count - 1;
						}
						GenericChangeSelected(_navegation, _list, _index);
						ResetDownDelayed();
					}
				}
				else if (_navegation == ExtrasNavegation.Others)
				{
					if (_index < _list.Count - 1)
					{
						_index += 3;
						if (_index >= _list.Count)
						{
							_index = _list.Count - 1;
						}
						GenericChangeSelected(_navegation, _list, _index);
						ResetDownDelayed();
					}
				}
				else if (_navegation == ExtrasNavegation.GutsTeam)
				{
					if (!isFullScreen)
					{
						if (_index < _list.Count - 1)
						{
							_index += 7;
							if (_index >= _list.Count)
							{
								_index = _list.Count - 1;
							}
							GenericChangeSelected(_navegation, _list, _index);
							ResetDownDelayed();
						}
					}
				}
				else if (_navegation == ExtrasNavegation.Stages)
				{
					// The stage list is one row, so Down only restarts the delay.
					ResetDownDelayed();
				}
				else
				{
					// Plain vertical lists move one step; in the exit popup vertical input is
					// ignored.
					if (_navegation != ExtrasNavegation.PopupExit)
					{
						if (_index < _list.Count - 1)
						{
							_index++;
							GenericChangeSelected(_navegation, _list, _index);
							ResetDownDelayed();
						}
					}
				}
				// Any downward attempt with the cursor off index 0, on any screen, snaps the
				// achievement scroll back to the top once.
				if (_index != 0 && !_scrollReseted)
				{
					StartCoroutine(ResetScroll());
				}
			}
			else if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Up) == 1 && navUp && !isPlayingCutscene)
			{
				if (_navegation == ExtrasNavegation.CharsNavegation)
				{
					// Up is refused at index 8, the cell reached by the jump from index 3 in the
					// Right branch.
					if (_index > 0 && _index != 8/*(less miranda option)*/)
					{
						_index -= 4;
						if (_index < 0)
						{
							_index = 0;
						}
						GenericChangeSelected(_navegation, _list, _index);
						ResetUpDelayed();
					}
				}
				else if (_navegation == ExtrasNavegation.CharacterConceptList || _navegation == ExtrasNavegation.StagesSubMenu)
				{
					if (!isFullScreen)
					{
						if (_index > 0)
						{
							_index -= 4;
							if (_index < 0)
							{
								_index = 0;
							}
							GenericChangeSelected(_navegation, _list, _index);
							ResetUpDelayed();
						}
					}
				}
				else if (_navegation == ExtrasNavegation.CharacterStory)
				{
					if (_index > 0)
					{
						_index -= 5;
						if (_index < 0)
						{
							_index = 0;
						}
						GenericChangeSelected(_navegation, _list, _index);
						ResetUpDelayed();
					}
				}
				else if (_navegation == ExtrasNavegation.Others)
				{
					if (_index > 0)
					{
						_index -= 3;
						if (_index < 0)
						{
							_index = 0;
						}
						GenericChangeSelected(_navegation, _list, _index);
						ResetUpDelayed();
					}
				}
				else if (_navegation == ExtrasNavegation.GutsTeam)
				{
					if (!isFullScreen)
					{
						if (_index > 0)
						{
							_index -= 7;
							if (_index < 0)
							{
								_index = 0;
							}
							GenericChangeSelected(_navegation, _list, _index);
							ResetUpDelayed();
						}
					}
				}
				else if (_navegation == ExtrasNavegation.Stages)
				{
					ResetUpDelayed();
				}
				else
				{
					if (_navegation != ExtrasNavegation.PopupExit)
					{
						if (_index > 0)
						{
							_index--;
							GenericChangeSelected(_navegation, _list, _index);
							ResetUpDelayed();
						}
					}
				}
				if (_index != 0 && !_scrollReseted)
				{
					StartCoroutine(ResetScroll());
				}
			}
			else if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Left) == 1 && navLeft && !isPlayingCutscene)
			{
				if (_navegation == ExtrasNavegation.CharsNavegation)
				{
					if (_index > 0)
					{
						// Undoes the Right jump: from 8 it goes back 5 to index 3 and clears the
						// mark; otherwise it steps one cell left.
						if(_miranda && _index == 8)
						{
							_index -= 5;
							_miranda = false;
						}
						else
						{
							_index -= 1;
						}
						GenericChangeSelected(_navegation, _list, _index);
						ResetLeftDelayed();
					}
				}
				else if (_navegation == ExtrasNavegation.CharacterConceptList || _navegation == ExtrasNavegation.CharacterStory ||
					_navegation == ExtrasNavegation.Others || _navegation == ExtrasNavegation.GutsTeam || _navegation == ExtrasNavegation.Stages || _navegation == ExtrasNavegation.StagesSubMenu)
				{
					if (_index > 0)
					{
						_index--;
						GenericChangeSelected(_navegation, _list, _index);
						ResetLeftDelayed();
					}
				}
				else
				{
					// Vertical-only screens (main list, submenus, skins, voices, music, popup)
					// ignore Left and only restart the delay.
					ResetLeftDelayed();
				}
			}
			else if (Mathf.RoundToInt(gutsPlayerManager.players[i].Actions.Right) == 1 && navRight && !isPlayingCutscene)
			{
				if (_navegation == ExtrasNavegation.CharsNavegation)
				{
					if (_index < _list.Count - 1)
					{
						// From index 3, Right skips indexes 4 to 7 and lands on 8, setting
						// _miranda so a later Left returns to 3.
						if(_index == 3)
						{
							_index += 5;
							_miranda = true;
						}
						else
						{
							_miranda = false;
							_index += 1;
						}
						GenericChangeSelected(_navegation, _list, _index);
						ResetRightDelayed();
					}
				}
				else if (_navegation == ExtrasNavegation.CharacterConceptList || _navegation == ExtrasNavegation.CharacterStory ||
					_navegation == ExtrasNavegation.Others || _navegation == ExtrasNavegation.GutsTeam || _navegation == ExtrasNavegation.Stages || _navegation == ExtrasNavegation.StagesSubMenu)
				{
					if (_index < _list.Count - 1)
					{
						_index++;
						GenericChangeSelected(_navegation, _list, _index);
						ResetRightDelayed();
					}
				}
				else
				{
					ResetRightDelayed();
				}
			}

			// Confirm is ignored during a cutscene, but Cancel is still read so GenericDeselect
			// can end the cutscene.
			if (gutsPlayerManager.players[i].ConfirmWasPressed() && !isPlayingCutscene)
			{
				GenericSelect(_navegation, _list, _index);
			}
			else if (gutsPlayerManager.players[i].CancelWasPressed())
			{
				GenericDeselect();
			}
		}

		// Right-stick and trigger scrolling only works while the main cursor is on index 0.
		if (_navegation == ExtrasNavegation.MainNavegation && _index == 0)
		{
			RightStickNavigate();
		}
	}

	/// <summary>
	/// Raises the change event for the new cursor and applies the side effect of the current
	/// screen: lock refresh, skin preview, full-screen image switch or stage preview.
	/// </summary>
	void GenericChangeSelected<T>(ExtrasNavegation _navegation, System.Collections.Generic.IList<T> _list, int _index)
	{
		switch (_navegation)
		{
			case ExtrasNavegation.MainNavegation:
				// The generic item is turned back into ExtrasLateralBar by parsing its name,
				// because T is not known to be that enum here.
				Fire_ChangeSelected(_index, (ExtrasLateralBar)System.Enum.Parse(typeof(ExtrasLateralBar), _list[_index].ToString()), navegationType);
				// Hovering main entries 3, 4 or 5 pushes the owned state of every item in the
				// Music, Others or GutsTeam grid before that screen is entered.
				if (_index == 3)
				{
					for (int i = 0; i < contentMusic.Length; i++)
					{
						bool result = CheckUnlockableItems(musicInAppIDlist[i]);
						Fire_OnLock(i, result, ExtrasNavegation.Music);
					}
				}
				else if (_index == 4)
				{
					for (int i = 0; i < contentOthers.Length; i++)
					{
						bool result = CheckUnlockableItems(othersInAppIDlist[i]);
						Fire_OnLock(i, result, ExtrasNavegation.Others);
					}
				}
				else if (_index == 5)
				{
					for (int i = 0; i < contentGutsTeam.Length; i++)
					{
						bool result = CheckUnlockableItems(gutsTeamInAppIDlist[i]);
						Fire_OnLock(i, result, ExtrasNavegation.GutsTeam);
					}
				}
				break;
			case ExtrasNavegation.CharsNavegation:
				Fire_ChangeSelected(_index, navegationType);
				break;
			case ExtrasNavegation.CharsSubMenu:
				Fire_ChangeSelected(_index, (ExtrasLateralBar)System.Enum.Parse(typeof(ExtrasLateralBar), _list[_index].ToString()), navegationType);
				// The tables and lock states of the character lists are refreshed 0.2 seconds
				// later by RepositionTable.
				Invoke("RepositionTable", 0.2f);
				break;
			case ExtrasNavegation.SkinList:
				Fire_ChangeSelected(_index, navegationType);
				// The preview model changes skin as soon as the cursor moves, before any purchase.
				ChangeSkin(_index);
				break;
			case ExtrasNavegation.CharacterConceptList:
				// In full screen, moving the cursor replaces the shown image with the one at the
				// new index.
				if (isFullScreen)
				{
					SelectFullScreenImage(_index, GetInAppPrice(InAppPurchaseItems.imagecharacter, 1));
					Fire_ChangeSelected(_index, navegationType);
				}
				else
				{
					Fire_ChangeSelected(_index, navegationType);
				}
				break;
			case ExtrasNavegation.CharacterAudio:
				Fire_ChangeSelected(_index, navegationType);
				break;
			case ExtrasNavegation.CharacterStory:
				Fire_ChangeSelected(_index, navegationType);
				break;
			case ExtrasNavegation.Music:
				Fire_ChangeSelected(_index, navegationType);
				break;
			case ExtrasNavegation.Others:
				if (isFullScreen)
				{
					SelectFullScreenImage(_index, GetInAppPrice(InAppPurchaseItems.imageothers, 1));
					Fire_ChangeSelected(_index, navegationType);
				}
				else
				{
					Fire_ChangeSelected(_index, navegationType);
				}
				break;
			case ExtrasNavegation.GutsTeam:
				if (isFullScreen)
				{
					SelectFullScreenGutsTeam(_index, GetInAppPrice(InAppPurchaseItems.gutsteam, 1));
					Fire_ChangeSelected(_index, navegationType);
				}
				else
				{
					Fire_ChangeSelected(_index, navegationType);
				}
				break;
			case ExtrasNavegation.Stages:
				Fire_ChangeSelected(_index, navegationType);
				// Hovering a stage previews it at once.
				Fire_OnSelectStage(contentStages[_index]);
				break;
			case ExtrasNavegation.StagesSubMenu:
				if (isFullScreen)
				{
					SelectFullScreenImage(_index, GetInAppPrice(InAppPurchaseItems.imagestage, 1));
					Fire_ChangeSelected(_index, navegationType);
				}
				else
				{
					Fire_ChangeSelected(_index, navegationType);
				}
				break;
		}
	}

	/// <summary>
	/// Invoke target that ends an input block started with inLoading.
	/// </summary>
	void ResetLoading()
	{
		inLoading = false;
	}

	/// <summary>
	/// Acts on Confirm for the current screen: opens a child screen, buys a locked item, or uses an
	/// owned one (full-screen image, voice line, cutscene or track).
	/// </summary>
	void GenericSelect<T>(ExtrasNavegation _navegation, System.Collections.Generic.IList<T> _list, int _index)
	{
		switch (_navegation)
		{
			case ExtrasNavegation.MainNavegation:
				// Entry 0 of the main list cannot be confirmed.
				if (_index != 0)
				{
					Fire_SelectButton(_index, (ExtrasLateralBar)System.Enum.Parse(typeof(ExtrasLateralBar), _list[_index].ToString()), navegationType);
					SelectMainNavegation();
				}
				break;
			case ExtrasNavegation.CharsNavegation:
				Fire_SelectButton(_index, navegationType);
				// The switch to the submenu waits 0.2 seconds, and all input is blocked for 2
				// seconds while the character's preview and lists are built.
				Invoke("SelectCharsNavegation", 0.2f);
				inLoading = true;
				Invoke("ResetLoading", 2);
				break;
			case ExtrasNavegation.CharsSubMenu:
				Fire_SelectButton(_index, navegationType);
				SelectCharsSubMenu();
				break;
			case ExtrasNavegation.SkinList:
				// A locked skin is bought; confirming an owned skin does nothing, since the
				// preview already follows the cursor.
				if(!CheckUnlockableItems(skinHelper.altColorManager.colors[indexSkinList].skinInappID))
				{
					Fire_OnBuy(indexSkinList, Buy(skinHelper.altColorManager.colors[indexSkinList].skinInappID, InAppPurchaseItems.skins), _navegation);
				}
				
				break;
			case ExtrasNavegation.CharacterConceptList:
				if(!CheckUnlockableItems(characterConceptInAppIDlist[indexCharacterConceptList]))
				{
					Fire_OnBuy(indexCharacterConceptList, Buy(characterConceptInAppIDlist[indexCharacterConceptList], InAppPurchaseItems.imagecharacter), _navegation);
				}
				else
				{
					SelectFullScreenImage(indexCharacterConceptList, GetInAppPrice(InAppPurchaseItems.imagecharacter, 1));
				}
				break;
			case ExtrasNavegation.CharacterAudio:
				if(!CheckUnlockableItems(characterAudioInAppIDlist[indexCharacterAudio]))
				{
					Fire_OnBuy(indexCharacterAudio, Buy(characterAudioInAppIDlist[indexCharacterAudio], InAppPurchaseItems.voicescharacter), _navegation);
				}
				else
				{
					Fire_OnPlaySelectCharacterVoice(indexCharacterAudio, selectedCharacter);
				}
				break;
			case ExtrasNavegation.CharacterStory:
				if(!CheckUnlockableItems(characterStoryInAppIDlist[indexCharacterStory]))
				{
					// Entries 0 to 2 are videos; entry 2 costs ten times the base video price, so
					// a base of 100 becomes 1000.
					if(indexCharacterStory < 3)
					{
						if (indexCharacterStory == 2)
						{
							Fire_OnBuy(indexCharacterStory, Buy(characterStoryInAppIDlist[indexCharacterStory], InAppPurchaseItems.cutscenevideo, 10), _navegation);
						}
						else
						{
							Fire_OnBuy(indexCharacterStory, Buy(characterStoryInAppIDlist[indexCharacterStory], InAppPurchaseItems.cutscenevideo), _navegation);
						}
					}
					else
					{
						Fire_OnBuy(indexCharacterStory, Buy(characterStoryInAppIDlist[indexCharacterStory], InAppPurchaseItems.cutsceneaudio), _navegation);
					}
				}
				else
				{
					// Owned videos play through PlayCutscene; owned audio entries only raise the
					// audio event.
					if(indexCharacterStory < 3)
					{
						PlayCutscene();
					}
					else
					{
						Fire_OnPlayCutsceneAudio(indexCharacterStory);
					}
				}
				break;
			case ExtrasNavegation.GutsTeam:
				if (!CheckUnlockableItems(gutsTeamInAppIDlist[indexGutsTeam]))
				{
					Fire_OnBuy(indexGutsTeam, Buy(gutsTeamInAppIDlist[indexGutsTeam], InAppPurchaseItems.gutsteam), _navegation);
				}
				else
				{
					SelectFullScreenGutsTeam(indexGutsTeam, GetInAppPrice(InAppPurchaseItems.gutsteam, 1));
				}
				break;
			case ExtrasNavegation.Others:
				if(!CheckUnlockableItems(othersInAppIDlist[indexOthers]))
				{
					Fire_OnBuy(indexOthers, Buy(othersInAppIDlist[indexOthers], InAppPurchaseItems.imageothers), _navegation);
				}
				else
				{
					SelectFullScreenImage(indexOthers, GetInAppPrice(InAppPurchaseItems.imageothers, 1));
				}
				break;
			
			case ExtrasNavegation.Music:
				if(!CheckUnlockableItems(musicInAppIDlist[indexMusic]))
				{
					Fire_OnBuy(indexMusic, Buy(musicInAppIDlist[indexMusic], InAppPurchaseItems.music), _navegation);
				}
				else
				{
					//playMusic
					if (isPlayingMusic && actualMusicID != indexMusic)
					{
						CancelInvoke("DelayedMusicPlay");
						actualMusicID = indexMusic;
						Fire_OnStopMusic(indexMusic);
						Invoke("DelayedMusicPlay", 1);
					}
					else if (actualMusicID != indexMusic)
					{
						actualMusicID = indexMusic;
						isPlayingMusic = true;
						Fire_OnPlayMusic(indexMusic);
					}
					else
					{
						CancelInvoke("DelayedMusicPlay");
						actualMusicID = -1;
						isPlayingMusic = false;
						Fire_OnStopMusic(indexMusic);
					}
				}
				break;

			case ExtrasNavegation.Stages:
				// The stage image cells are built before the switch, which happens 0.2 seconds
				// later in SelectStagesNavegation.
				selectedStages = contentStages[indexStages];
				PopulateConceptStages();
				Fire_SelectButton(_index, navegationType);
				Invoke("SelectStagesNavegation", 0.2f);
				break;
			
			case ExtrasNavegation.StagesSubMenu:
				if (!CheckUnlockableItems(stagesInAppIDlist[indexStagesSubMenu]))
				{
					Fire_OnBuy(indexStagesSubMenu, Buy(stagesInAppIDlist[indexStagesSubMenu], InAppPurchaseItems.imagestage), _navegation);
				}
				else
				{
					SelectFullScreenImage(indexStagesSubMenu, GetInAppPrice(InAppPurchaseItems.imagestage, 1));
				}
				break;

			case ExtrasNavegation.PopupExit:
				// Confirm in the exit popup leaves the Extras menu through FlowControl.
				BackToMenu();
				break;
		}
	}

	/// <summary>
	/// Plays the track recorded in actualMusicID when it was scheduled.
	/// </summary>
	void DelayedMusicPlay()
	{
		isPlayingMusic = true;
		Fire_OnPlayMusic(actualMusicID);
	}

	/// <summary>
	/// Sets the full-screen flag first so later cursor moves in GenericChangeSelected switch the
	/// image instead of moving the grid.
	/// </summary>
	void SelectFullScreenImage(int _index, int _price)
	{
		isFullScreen = true;
		Fire_OnFullScreenImageSelect(_index, navegationType, _price);
	}

	void SelectFullScreenGutsTeam(int _index, int _price)
	{
		isFullScreen = true;
		Fire_OnFullScreenGutsTeamSelect(_index, navegationType, _price);
	}

	void SelectMainNavegation()
	{
		// Maps the confirmed main entry to its screen; Achievements leaves navegationType
		// unchanged.
		switch (contentMainNavegation[indexMainNavegation])
		{
			case ExtrasLateralBar.Achievements:
				break;
			case ExtrasLateralBar.Contestants:
				navegationType = ExtrasNavegation.CharsNavegation;
				Fire_EnterScreen(0, navegationType);
				break;
			case ExtrasLateralBar.Stages:
				navegationType = ExtrasNavegation.Stages;
				Fire_EnterScreen(0, navegationType);
				// Entering the stage list previews the first stage right away.
				Fire_OnSelectStage(contentStages[0]);
				break;
			case ExtrasLateralBar.Music:
				navegationType = ExtrasNavegation.Music;
				Fire_EnterScreen(0, navegationType);
				break;
			case ExtrasLateralBar.Others:
				navegationType = ExtrasNavegation.Others;
				Fire_EnterScreen(0, navegationType);
				break;
			case ExtrasLateralBar.GutsTeam:
				navegationType = ExtrasNavegation.GutsTeam;
				Fire_EnterScreen(0, navegationType);
				break;
		}
	}

	/// <summary>
	/// The enter event for the stage submenu comes from RepositionTable 0.2 seconds later, after
	/// the tables are laid out and lock states sent.
	/// </summary>
	void SelectStagesNavegation()
    {
		navegationType = ExtrasNavegation.StagesSubMenu;
		Invoke("RepositionTable", 0.2f);
	}

	/// <summary>
	/// selectedCharacter has to be set before the builders, because the resource path, atlas and
	/// every ID string use it; SendSelectedCharInfos comes last so listeners get the filled skin
	/// and concept arrays.
	/// </summary>
	void SelectCharsNavegation()
	{
		navegationType = ExtrasNavegation.CharsSubMenu;
		Fire_EnterScreen(0, navegationType);
		selectedCharacter = contentCharsNavegation[indexCharsNavegation];
		SetSkin();
		SetCharactersConcpets();
		SetCharactersStory();
		SetCharactersAudioVoices();
		SendSelectedCharInfos();
	}

	void SelectCharsSubMenu()
	{
		switch (contentCharsSubMenu[indexCharsSubMenu])
		{
			case ExtrasLateralBar.Skins:
				navegationType = ExtrasNavegation.SkinList;
				Fire_EnterScreen(0, navegationType);
				break;
			case ExtrasLateralBar.Concepts:
				navegationType = ExtrasNavegation.CharacterConceptList;
				Fire_EnterScreen(0, navegationType);
				break;
			case ExtrasLateralBar.Voice:
				navegationType = ExtrasNavegation.CharacterAudio;
				Fire_EnterScreen(0, navegationType);
				break;
			case ExtrasLateralBar.StoryLine:
				navegationType = ExtrasNavegation.CharacterStory;
				Fire_EnterScreen(0, navegationType);
				break;
		}
	}

	void SendSelectedCharInfos()
	{
		Fire_OnSelectCharacter(selectedCharacter, contentSkinList, contentCharacterConceptList);
	}

	/// <summary>
	/// Runs only through Invoke: it lays out the tables and pushes the owned state of every item of
	/// the screen being entered.
	/// </summary>
	void RepositionTable()
	{
		switch (navegationType)
		{
			case ExtrasNavegation.MainNavegation:
				break;
			case ExtrasNavegation.CharsNavegation:
				break;
			case ExtrasNavegation.CharsSubMenu:
				// For the character submenu it refreshes all four lists at once: skins, concepts,
				// voices and story.
				skinTable.Reposition();
				for (int i = 0; i < contentSkinList.Length; i++)
				{
					bool result = CheckUnlockableItems(skinHelper.altColorManager.colors[i].skinInappID);
					Fire_OnLock(i, result, ExtrasNavegation.SkinList);
				}
				conceptTable.Reposition();
				for (int i = 0; i < contentCharacterConceptList.Length; i++)
				{
					bool result = CheckUnlockableItems(characterConceptInAppIDlist[i]);
					Fire_OnLock(i, result, ExtrasNavegation.CharacterConceptList);
				}
				for (int i = 0; i < contentCharacterAudio.Length; i++)
				{
					bool result = CheckUnlockableItems(characterAudioInAppIDlist[i]);
					Fire_OnLock(i, result, ExtrasNavegation.CharacterAudio);
				}
				for (int i = 0; i < contentCharacterStory.Length; i++)
				{
					bool result = CheckUnlockableItems(characterStoryInAppIDlist[i]);
					Fire_OnLock(i, result, ExtrasNavegation.CharacterStory);
				}
				break;
			case ExtrasNavegation.SkinList:
				break;
			case ExtrasNavegation.CharacterConceptList:
				break;
			case ExtrasNavegation.StagesSubMenu:
				stageTable.Reposition();
				for (int i = 0; i < stagesInAppIDlist.Length; i++)
				{
					bool result = CheckUnlockableItems(stagesInAppIDlist[i]);
					Fire_OnLock(i, result, ExtrasNavegation.StagesSubMenu);
				}
				// The stage submenu's enter event is raised only after its lock states are sent.
				Fire_EnterScreen(0, navegationType);
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// This builds the voice line IDs and resets the voice index. It must run
	/// after selectedCharacter is set.
	/// </summary>
	void SetCharactersAudioVoices()
	{
		characterAudioInAppIDlist = new string[contentCharacterAudio.Length];
		indexCharacterAudio = 0;
		for (int i = 0; i < contentCharacterAudio.Length; i++)
		{
			// For Jack the first ID is "voicescharacterJack#0": item name, character name, "#" and
			// index.
			characterAudioInAppIDlist[i] = InAppPurchaseItems.voicescharacter.ToString() + selectedCharacter.ToString() + "#" + i;
		}
	}

	void PlayCutscene()
	{
		// A second Confirm while a cutscene runs is ignored.
		if(isPlayingCutscene)
		{
			return;
		}

		isPlayingCutscene = true;
		Fire_OnPlayCutsceneVideo(indexCharacterStory);
		CutsceneType cs = CutsceneType.Intro;
		// Story indexes 0, 1 and 2 map to Intro, Outro1 and Outro2; any other index keeps Intro.
		if (indexCharacterStory == 0)		//cutscene type
		{
			cs = CutsceneType.Intro; 
		}
		else if(indexCharacterStory == 1)
		{
			cs = CutsceneType.Outro1;
		}
		else if (indexCharacterStory == 2)
		{
			cs = CutsceneType.Outro2;
		}
		// The real duration is read two seconds after start; until then the countdown runs from
		// the default 5 seconds.
		Invoke("GetCutsceneTimeInvoke", 2);
		cutscenemanager.StoryModeCutsceneStart(cs, selectedCharacter);
	}

	void GetCutsceneTimeInvoke()
	{
		cutsceneTime = cutscenemanager.GetCutsceneDuration();
	}

	/// <summary>
	/// Takes the value by ref, so the field itself counts down; once it has gone below zero the
	/// cutscene is ended.
	/// </summary>
	void CountdownTime(ref float _time)
	{
		if (_time > 0)
		{
			_time -= Time.deltaTime;
		}
		else if (_time != 0)
		{
			EndingCutscene();
			return;
		}
	}

	void EndingCutscene()
	{
		// The pending duration read is cancelled so it cannot overwrite the reset 5 seconds after
		// the cutscene has ended.
		CancelInvoke("GetCutsceneTimeInvoke");
		cutsceneTime = 5f;
		isPlayingCutscene = false;
		cutscenemanager.StoryModeCutsceneFinish();
		// Looks up the subtitle manager on every ending and closes the subtitle that the cutscene
		// opened.
		SubtitlesManager sm = UnityEngine.Object.FindObjectOfType<SubtitlesManager>();
		sm.CloseSubtitle();
		Fire_OnStopCutsceneAudio(indexCharacterStory);
		Fire_OnStopCutsceneVideo(indexCharacterStory);
	}

	/// <summary>
	/// This builds the story IDs: video IDs for entries 0 to 2 and audio IDs for
	/// the rest. It must run after selectedCharacter is set.
	/// </summary>
	void SetCharactersStory()
	{
		characterStoryInAppIDlist = new string[contentCharacterStory.Length];
		indexCharacterStory = 0;
		for (int i = 0; i < contentCharacterStory.Length; i++)
		{
			if (i < 3)
			{
				//video
				characterStoryInAppIDlist[i] = InAppPurchaseItems.cutscenevideo.ToString() + selectedCharacter.ToString() + "#" + i;
			}
			else
			{
				//audio
				characterStoryInAppIDlist[i] = InAppPurchaseItems.cutsceneaudio.ToString() + selectedCharacter.ToString() + "#" + i;
			}
		}
	}

	void ChangeSkin(int _skinIndex)
	{
		skinHelper.SetupAlternativeColor(_skinIndex);
	}

	void SetSkin()
	{
		// The preview is loaded from Resources by character name: for Jack the path is
		// "Characters/Jack/char_Jack_Extras".
		GameObject skinsPreview = Instantiate((GameObject)Resources.Load("Characters/" + selectedCharacter.ToString() + "/char_" + selectedCharacter + "_Extras"));
		skinsPreview.transform.SetParent(characterSpawnTransform, true);
		skinsPreview.transform.localPosition = new Vector3(1, 1, 1);
		skinsPreview.transform.localScale = new Vector3(1, 1, 1);
		skinsPreview.SetActive(true);

		skinHelper = skinsPreview.GetComponentInChildren<ChangeSkinHelper>();
		// The list is one shorter than the colour list because the colour named "Golden Skin" gets
		// no cell.
		contentSkinList = new GameObject[skinHelper.altColorManager.colors.Count - 1];
		indexSkinList = 0;

		for (int i = 0; i < skinHelper.altColorManager.colors.Count; i++)
		{
			if (skinHelper.altColorManager.colors[i].colorName != "Golden Skin")
			{
				GameObject skinItem = Instantiate(skinCell);
				skinItem.transform.SetParent(skinTable.transform);
				skinItem.GetComponent<UI_SkinItem>().Populate(skinHelper.altColorManager.colors[i].colorName, GetInAppPrice(InAppPurchaseItems.skins, 1).ToString());
				skinItem.transform.localScale = new Vector3(1, 1, 1);
				skinItem.transform.localPosition = new Vector3(1, 1, 1);
				// Cells are stored at the colour's own index i, so a list index matches the colour
				// index used by ChangeSkin and by the skinInappID lookups.
				contentSkinList[i] = skinItem;
			}
		}
		// The skin table is laid out and lock states are sent 0.6 seconds later.
		Invoke("RepositionTable", 0.6f);
	}

	/// <summary>
	/// Succeeds only if the stored money covers the base price times the multiplier; it then debits
	/// that price as a negative amount, marks the ID owned and refreshes the money display. On
	/// failure nothing changes and false is returned.
	/// </summary>
	bool Buy(string unlockableID, InAppPurchaseItems _itemID, float _multiplier)
	{
		// Writes the balance and the price to the log before the check.
		print("FlowControl.instance.GetIntData(DataKeys.gen_Money) " + FlowControl.instance.GetIntData("gen_Money"));
		print(" GetInAppPrice(_itemID, _multiplier)" + GetInAppPrice(_itemID, _multiplier));
		if (FlowControl.instance.GetIntData("gen_Money") >= GetInAppPrice(_itemID, _multiplier))
		{
			FlowControl.instance.Debit(-GetInAppPrice(_itemID, _multiplier));
			FlowControl.instance.SetUnlockableData(unlockableID, true);
			FindObjectOfType<UI_Data>().UpdateMoneyInfo();
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Same as the overload above with a multiplier of 1.
	/// </summary>
	bool Buy(string unlockableID, InAppPurchaseItems _itemID)
	{
		if (FlowControl.instance.GetIntData("gen_Money") >= GetInAppPrice(_itemID, 1))
		{
			FlowControl.instance.Debit(-GetInAppPrice(_itemID, 1));
			FlowControl.instance.SetUnlockableData(unlockableID, true);
			FindObjectOfType<UI_Data>().UpdateMoneyInfo();
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// True means the item is owned.
	/// </summary>
	bool CheckUnlockableItems(string _id)
	{
		return FlowControl.instance.GetUnlockableData(_id);
	}

	int GetInAppPrice(InAppPurchaseItems _itemID, float _multiplier)
	{
		// Reads the start price from the price table row named after the item type and parses it
		// as an integer; the product with the multiplier is truncated, so 150 times 1.5 gives 225.
		int price = int.Parse(Google2u.Prices.Instance.GetRow(_itemID.ToString())._STARTPRICE);
		price = (int)(price * _multiplier);
		return price;
	}

	void SetCharactersConcpets()
	{
		// For Jack this builds 7 cells showing images 1 to 7, while the IDs run from
		// "imagecharacterJack#0" to "imagecharacterJack#6".
		contentCharacterConceptList = new GameObject[GetMaxConcepts(selectedCharacter)];
		characterConceptInAppIDlist = new string[GetMaxConcepts(selectedCharacter)];
		indexCharacterConceptList = 0;
		for (int i = 0; i < contentCharacterConceptList.Length; i++)
		{
			GameObject conceptItem = Instantiate(conceptCell);
			conceptItem.transform.SetParent(conceptTable.transform);
			conceptItem.GetComponent<UI_ConceptItem>().Populate(GetInAppPrice(InAppPurchaseItems.imagecharacter, 1).ToString(), charactersAtlas[GetAtlas(selectedCharacter)], selectedCharacter, i + 1);
			conceptItem.transform.localScale = new Vector3(1, 1, 1);
			conceptItem.transform.localPosition = new Vector3(1, 1, 1);
			contentCharacterConceptList[i] = conceptItem;
			characterConceptInAppIDlist[i] = InAppPurchaseItems.imagecharacter.ToString() + selectedCharacter.ToString() + "#" + i;
		}
	}

	/// <summary>
	/// Number of concept images per character; a character not listed gets 0, which gives an empty
	/// concept list.
	/// </summary>
	int GetMaxConcepts(Characters _char)
	{
		int conceptCount = 0;
		switch (_char)
		{
			case Characters.Jack:
				conceptCount = 7;
				break;
			case Characters.Maromba:
				conceptCount = 8;
				break;
			case Characters.Svet:
				conceptCount = 9;
				break;
			case Characters.Miranda:
				conceptCount = 11;
				break;
			case Characters.Risa:
				conceptCount = 9;
				break;
			case Characters.Samuel:
				conceptCount = 6;
				break;
			case Characters.Shao:
				conceptCount = 6;
				break;
			case Characters.Ana:
				conceptCount = 6;
				break;
			case Characters.DBJudge:
				conceptCount = 10;
				break;
		}
		return conceptCount;
	}

    /// <summary>
    /// Position of the character's atlas in charactersAtlas, so that inspector array must follow
    /// this order; characters not listed fall back to 0.
    /// </summary>
    int GetAtlas(Characters _char)
    {
        int atlasIndex = 0;
        switch (_char)
        {
            case Characters.Jack:
                atlasIndex = 0;
                break;
            case Characters.Maromba:
                atlasIndex = 1;
                break;
            case Characters.Svet:
                atlasIndex = 2;
                break;
            case Characters.Miranda:
                atlasIndex = 3;
                break;
            case Characters.Risa:
                atlasIndex = 4;
                break;
            case Characters.Samuel:
                atlasIndex = 5;
                break;
            case Characters.Shao:
                atlasIndex = 6;
                break;
            case Characters.Ana:
                atlasIndex = 7;
                break;
            case Characters.DBJudge:
                atlasIndex = 8;
                break;
        }
        return atlasIndex;
    }

    /// <summary>
    /// Right stick up or the left trigger scrolls up while the bar is above 0, and right stick down
    /// or the right trigger scrolls down while it is below 1. It uses unscaled time, so scrolling
    /// still works when the time scale is 0.
    /// </summary>
    void RightStickNavigate()
	{
		for (int i = 0; i < gutsPlayerManager.players.Count; i++)
		{
			if (gutsPlayerManager.players[i].Actions.RightStickUp > 0 || gutsPlayerManager.players[i].Actions.LeftTrigger.IsPressed)
			{
				if (scrollView.verticalScrollBar.value > 0)
				{
					// Clearing the flag lets the next cursor move snap the list back to the top
					// again.
					_scrollReseted = false;
					scrollView.Scroll(scrollView.scrollWheelFactor * Time.unscaledDeltaTime);
					// When the up scroll runs, this player's down check is skipped, so holding
					// both only scrolls up.
					continue;
				}
			}
			if (gutsPlayerManager.players[i].Actions.RightStickDown > 0 || gutsPlayerManager.players[i].Actions.RightTrigger.IsPressed)
			{
				if (scrollView.verticalScrollBar.value < 1)
				{
					_scrollReseted = false;
					scrollView.Scroll(-scrollView.scrollWheelFactor * Time.unscaledDeltaTime);
				}
			}
		}
	}

	/// <summary>
	/// Sets the flag first so repeated moves do not start more coroutines, then puts the slider to
	/// 0 twice, the second time after one real-time second, and runs its onChange handlers so the
	/// list follows.
	/// </summary>
	IEnumerator ResetScroll()
	{
		_scrollReseted = true;
		slider.value = 0;
		yield return new WaitForSecondsRealtime(1f);
		slider.value = 0;
		EventDelegate.Execute(slider.onChange);
	}

	public void UpdateAchievementsCount()
	{
		achievementsCount++;
	}

	/// <summary>
	/// Fills the achievement cells in a fixed order, one key per cell; UpdateIndex keeps the cursor
	/// from going past the array length. The count sent at the end is whatever achievementsCount
	/// holds by then.
	/// </summary>
	void PopulateAchievements()
	{
		int i = 0;
		achievementCells[i].Populate("ach_NoLimbsWin");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_HazardHitEnemy");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_HazardHitSelf");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_Block3GutsMove");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_FirstGutsMove");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_GutsMove_All");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_GutsMove_LaunchAll");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_Dodge3GutsMove");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_FillGutsMove");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_Throw10Obj");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_popularity_2");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_popularity_10");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_popularity_15");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_popularity_20");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_Brutal");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_10hitCombo");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_Hardcore");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_MegaMen");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_BlackKnight");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_BloodyLastResort");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_FamilyFriendly");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_DeadlyMoonwalk");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_CrimsonChaos");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_Traditional");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_ExperiencedDismembered");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_MasterofNone");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_items_10");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_items_75");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_items_200");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_CompleteMatch");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_Win15OnlineMatch");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_ImInARush");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_DodgeAndGutsMove");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_FlawlessVictoryMatch");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_Ana");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_DBJudge");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_Jack");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_Maromba");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_Miranda");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_Risa");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_Samuel");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_Shao");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_Svet");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StoryRegularEnding_All");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_Ana");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_DBJudge");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_Jack");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_Maromba");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_Miranda");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_Risa");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_Samuel");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_Shao");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_Svet");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_StorySpecialEnding_All");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_PlayGameMode_SpinOffOneHitDism");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_PlayGameMode_SpinOffFullChaos");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_CompleteTutorial_1");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_CompleteTutorial_2");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_HealLimb");
		UpdateIndex(ref i);
		achievementCells[i].Populate("ach_awr_RivalThrowLimbHit");
		UpdateIndex(ref i);

		Fire_OnUpdateAchievements(achievementsCount);
	}

	/// <summary>
	/// Stops raising the index once it reaches the array length.
	/// </summary>
	void UpdateIndex(ref int _index)
	{
		if (_index < achievementCells.Length)
		{
			_index++;
		}
	}

	/// <summary>
	/// Works like SetCharactersConcpets for the selected stage: LastResort gives 4 cells showing
	/// images 1 to 4, with IDs "imagestageLastResort#0" to "imagestageLastResort#3".
	/// </summary>
	void PopulateConceptStages()
    {
		contentStagesSubMenu = new GameObject[GetMaxConcepts(selectedStages)];
		stagesInAppIDlist = new string[GetMaxConcepts(selectedStages)];
		indexStagesSubMenu = 0;
		
		for (int i = 0; i < contentStagesSubMenu.Length; i++)
		{
			GameObject stagesItem = Instantiate(stageCell);
			stagesItem.transform.SetParent(stageTable.transform);
			stagesItem.GetComponent<UI_ConceptItem>().Populate(GetInAppPrice(InAppPurchaseItems.imagestage, 1).ToString(), stagesAtlas[GetAtlas(selectedStages)], selectedStages, i + 1);
			stagesItem.transform.localScale = new Vector3(1, 1, 1);
			stagesItem.transform.localPosition = new Vector3(1, 1, 1);
			contentStagesSubMenu[i] = stagesItem;
			stagesInAppIDlist[i] = InAppPurchaseItems.imagestage.ToString() + selectedStages.ToString() + "#" + i;
		}
		Fire_OnSelectStage(selectedStages);
	}

	/// <summary>
	/// Position of the stage's atlas in stagesAtlas; stages not listed use atlas 0.
	/// </summary>
	int GetAtlas(Stages _stage)
    {
		int atlasIndex = 0;
		switch(_stage)
        {
			case Stages.LastResort:
				atlasIndex = 0;
				break;
			case Stages.Goryland:
				atlasIndex = 1;
				break;
			case Stages.VIPGig:
				atlasIndex = 2;
				break;
			case Stages.CrimsonStreet:
				atlasIndex = 3;
				break;
		}
		return atlasIndex;
    }

	/// <summary>
	/// Number of images per stage; a stage not listed gets 0 cells.
	/// </summary>
	int GetMaxConcepts(Stages _stage)
	{
		int conceptCount = 0;
		switch (_stage)
		{
			case Stages.LastResort:
				conceptCount = 4;
				break;
			case Stages.Goryland:
				conceptCount = 10;
				break;
			case Stages.VIPGig:
				conceptCount = 5;
				break;
			case Stages.CrimsonStreet:
				conceptCount = 5;
				break;
		}
		return conceptCount;
	}

	/// <summary>
	/// Handles Cancel: moves one level up and sets the cursor of the screen it leaves back to 0.
	/// Full-screen images and running cutscenes are closed first without leaving the screen, and in
	/// the main list Cancel opens the exit popup.
	/// </summary>
	void GenericDeselect()
	{
		switch (navegationType)
		{
			case ExtrasNavegation.MainNavegation:
				OpenPopupExit();
				indexMainNavegation = 0;
				break;
			case ExtrasNavegation.CharsNavegation:
				BackToMainNavegation();
				indexCharsNavegation = 0;
				break;
			case ExtrasNavegation.CharsSubMenu:
				BackToCharsNavegation();
				indexCharsSubMenu = 0;
				break;
			case ExtrasNavegation.SkinList:
				BackToCharsSubMenu();
				indexSkinList = 0;
				// Leaving the skin list puts the preview back on skin 0.
				ChangeSkin(indexSkinList);
				break;
			case ExtrasNavegation.CharacterConceptList:
				if (isFullScreen)
				{
					DeselectFullScreen(indexCharacterConceptList);
				}
				else
				{
					BackToCharsSubMenu();
					indexCharacterConceptList = 0;
				}
				break;
			case ExtrasNavegation.CharacterAudio:
				BackToCharsSubMenu();
				indexCharacterAudio = 0;
				break;
			case ExtrasNavegation.CharacterStory:
				if (isPlayingCutscene)
				{
					EndingCutscene();
				}
				else
				{
					BackToCharsSubMenu();
					indexCharacterStory = 0;
				}
				break;
			case ExtrasNavegation.Music:
				//Action on leave.. stopmusic
				CancelInvoke("DelayedMusicPlay");
				if(isPlayingMusic)
				{
					Fire_OnStopMusic(indexMusic);
					isPlayingMusic = false;
					actualMusicID = -1;
				}
				BackToMainNavegation();
				indexMusic = 0;
				actualMusicID = -1;
				break;
			case ExtrasNavegation.Others:
				if (isFullScreen)
				{
					DeselectFullScreen(indexOthers);
				}
				else
				{
					BackToMainNavegation();
					indexOthers = 0;
				}
				break;
			case ExtrasNavegation.GutsTeam:
				if (isFullScreen)
				{
					DeselectFullScreenGutsTeam(indexGutsTeam);
				}
				else
				{
					BackToMainNavegation();
					indexGutsTeam = 0;
				}
				break;

			case ExtrasNavegation.Stages:
				BackToMainNavegation();
				indexStages = 0;
				// Stages.None is sent so listeners clear the stage preview.
				Fire_OnSelectStage(Stages.None);
				break;
			case ExtrasNavegation.StagesSubMenu:
				if (isFullScreen)
				{
					DeselectFullScreen(indexStagesSubMenu);
				}
				else
				{
					BackToStageNavegation();
					indexStagesSubMenu = 0;
				}
				break;

			case ExtrasNavegation.PopupExit:
				ClosePopupExit();
				break;
        }
	}

	void DeselectFullScreenGutsTeam(int _index)
	{
		isFullScreen = false;
		Fire_OnFullScreenGutsTeamDeselect(_index, navegationType, 0);
	}

	void DeselectFullScreen(int _index)
	{
		isFullScreen = false;
		Fire_OnFullScreenImageDeselect(_index, navegationType, 0);
	}

	void OpenPopupExit()
	{
		navegationType = ExtrasNavegation.PopupExit;
		Fire_OnPopupOpen();
	}

	void ClosePopupExit()
	{
		navegationType = ExtrasNavegation.MainNavegation;
		Fire_OnPopupClose();
	}

	void BackToMenu()
	{
		FlowControl.instance.GoToMainMenu();
	}

	void BackToStageNavegation()
    {
		// The exit event carries both the new screen and the screen just left.
		ExtrasNavegation previousNavegation = navegationType;
		navegationType = ExtrasNavegation.Stages;
		Fire_ExitScreen(indexStagesSubMenu, navegationType, previousNavegation);
		if (stageTable.transform.childCount > 0)
		{
			// Destroy takes effect at the end of the frame, so the child indexes stay valid while
			// this loop runs.
			for (int i = 0; i < stageTable.GetChildList().Count; i++)
			{
				Destroy(stageTable.transform.GetChild(i).gameObject);
			}
		}
		// Lets assets used only by the destroyed cells be unloaded.
		Resources.UnloadUnusedAssets();
	}

	void BackToCharsNavegation()
	{
		ExtrasNavegation previousNavegation = navegationType;
		navegationType = ExtrasNavegation.CharsNavegation;
		Fire_ExitScreen(indexCharsNavegation, navegationType, previousNavegation);
		if (characterSpawnTransform.childCount > 0)
		{
			// Only the first child is destroyed, the preview model SetSkin placed here.
			Destroy(characterSpawnTransform.GetChild(0).gameObject);
		}
		if (skinTable.transform.childCount > 0)
		{
			for (int i = 0; i < skinTable.GetChildList().Count; i++)
			{
				Destroy(skinTable.transform.GetChild(i).gameObject);
			}
		}
		if (conceptTable.transform.childCount > 0)
		{
			for (int i = 0; i < conceptTable.GetChildList().Count; i++)
			{
				Destroy(conceptTable.transform.GetChild(i).gameObject);
			}
		}
		Resources.UnloadUnusedAssets();
		// Input is blocked for one second while the preview and cells are torn down.
		inLoading = true;
		Invoke("ResetLoading", 1);
	}

	void BackToMainNavegation()
	{
		ExtrasNavegation previousNavegation = navegationType;
		navegationType = ExtrasNavegation.MainNavegation;
		Fire_ExitScreen(indexMainNavegation, navegationType, previousNavegation);
	}

	void BackToCharsSubMenu()
	{
		ExtrasNavegation previousNavegation = navegationType;
		navegationType = ExtrasNavegation.CharsSubMenu;
		Fire_ExitScreen(indexCharsSubMenu, navegationType, previousNavegation);
	}

	public Characters GetSelectedCharacter()
	{
		return selectedCharacter;
	}

	public Stages GetSelectedStages()
	{
		return selectedStages;
	}

	/// <summary>
	/// Every Fire_ method checks the event for null first, because raising an event with no
	/// subscribers would throw.
	/// </summary>
	public void Fire_OnPopupOpen()
	{
		if (OnPopupOpen != null)
		{
			OnPopupOpen();
		}
	}

	public void Fire_OnPopupClose()
	{
		if (OnPopupClose != null)
		{
			OnPopupClose();
		}
	}

	public void Fire_OnUpdateAchievements(int _count)
	{
		if (OnUpdateAchievements != null)
		{
			OnUpdateAchievements(_count);
		}
	}

	public void Fire_OnAudioOnDeselect()
	{
		if (OnAudioOnDeselect != null)
		{
			OnAudioOnDeselect();
		}
	}

	public void Fire_OnAudioOnSelect()
	{
		if (OnAudioOnSelect != null)
		{
			OnAudioOnSelect();
		}
	}

	public void Fire_OnAudioOnChange()
	{
		if (OnAudioOnChange != null)
		{
			OnAudioOnChange();
		}
	}

	public void Fire_OnAudioOnChangeSubMenu()
	{
		if (OnAudioOnChangeSubMenu != null)
		{
			OnAudioOnChangeSubMenu();
		}
	}

	public void Fire_OnAudioOnEnter()
	{
		if (OnAudioOnEnter != null)
		{
			OnAudioOnEnter();
		}
	}

	public void Fire_OnAudioOnExit()
	{
		if (OnAudioOnExit != null)
		{
			OnAudioOnExit();
		}
	}

	public void Fire_OnAudioOnBuy()
	{
		if (OnAudioOnBuy != null)
		{
			OnAudioOnBuy();
		}
	}

	public void Fire_OnAudioOnBuyNoMoney()
	{
		if (OnAudioOnBuyNoMoney != null)
		{
			OnAudioOnBuyNoMoney();
		}
	}

	/// <summary>
	/// The select sound is raised before the full-screen event.
	/// </summary>
	public void Fire_OnFullScreenImageSelect(int _index, ExtrasNavegation _navegation, int _price)
	{
		Fire_OnAudioOnSelect();
		if (OnFullScreenImageSelect != null)
		{
			OnFullScreenImageSelect(_index, _navegation, _price);
		}
	}

	public void Fire_OnFullScreenGutsTeamSelect(int _index, ExtrasNavegation _navegation, int _price)
	{
		Fire_OnAudioOnSelect();
		if (OnFullScreenGutsTeamSelect != null)
		{
			OnFullScreenGutsTeamSelect(_index, _navegation, _price);
		}
	}

	public void Fire_OnFullScreenImageDeselect(int _index, ExtrasNavegation _navegation, int _price)
	{
		Fire_OnAudioOnDeselect();
		if (OnFullScreenImageDeselect != null)
		{
			OnFullScreenImageDeselect(_index, _navegation, _price);
		}
	}

	public void Fire_OnFullScreenGutsTeamDeselect(int _index, ExtrasNavegation _navegation, int _price)
	{
		Fire_OnAudioOnDeselect();
		if (OnFullScreenGutsTeamDeselect != null)
		{
			OnFullScreenGutsTeamDeselect(_index, _navegation, _price);
		}
	}

	public void Fire_OnFullScreenVideoSelect(int _index, ExtrasNavegation _navegation)
	{
		Fire_OnAudioOnSelect();
		if (OnFullScreenVideoSelect != null)
		{
			OnFullScreenVideoSelect(_index, _navegation);
		}
	}

	public void Fire_OnFullScreenVideoDeselect(int _index, ExtrasNavegation _navegation)
	{
		Fire_OnAudioOnDeselect();
		if (OnFullScreenVideoDeselect != null)
		{
			OnFullScreenVideoDeselect(_index, _navegation);
		}
	}

	/// <summary>
	/// Main list and character submenu moves use the change sound; every other listed screen uses
	/// the submenu sound, and a screen not listed, such as the exit popup, plays none.
	/// </summary>
	public void Fire_ChangeSelected(int _index, ExtrasLateralBar _content, ExtrasNavegation _navegation)
	{
		switch (_navegation)
		{
			case ExtrasNavegation.MainNavegation:
				Fire_OnAudioOnChange();
				break;
			case ExtrasNavegation.CharsNavegation:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.CharsSubMenu:
				Fire_OnAudioOnChange();
				break;
			case ExtrasNavegation.SkinList:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.CharacterConceptList:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.CharacterAudio:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.CharacterStory:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.Music:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.Others:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.GutsTeam:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.InFullScreenImage:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.InFullScreenVideo:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.Stages:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.StagesSubMenu:
				Fire_OnAudioOnChangeSubMenu();
				break;
			default:
				break;
		}
		if (OnChangeSelectedContent != null)
		{
			OnChangeSelectedContent(_index, _content, _navegation);
		}
	}

	public void Fire_ChangeSelected(int _index, ExtrasNavegation _navegation)
	{
		switch (_navegation)
		{
			case ExtrasNavegation.MainNavegation:
				Fire_OnAudioOnChange();
				break;
			case ExtrasNavegation.CharsNavegation:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.CharsSubMenu:
				Fire_OnAudioOnChange();
				break;
			case ExtrasNavegation.SkinList:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.CharacterConceptList:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.CharacterAudio:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.CharacterStory:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.Music:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.Others:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.GutsTeam:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.InFullScreenImage:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.InFullScreenVideo:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.Stages:
				Fire_OnAudioOnChangeSubMenu();
				break;
			case ExtrasNavegation.StagesSubMenu:
				Fire_OnAudioOnChangeSubMenu();
				break;
			default:
				break;
		}
		if (OnChangeSelected != null)
		{
			OnChangeSelected(_index, _navegation);
		}
	}

	public void Fire_SelectButton(int _index, ExtrasLateralBar _content, ExtrasNavegation _navegation)
	{
		Fire_OnAudioOnSelect();
		if (OnSelectButtonContent != null)
		{
			OnSelectButtonContent(_index, _content, _navegation);
		}
	}

	public void Fire_SelectButton(int _index, ExtrasNavegation _navegation)
	{
		Fire_OnAudioOnSelect();
		if (OnSelectButton != null)
		{
			OnSelectButton(_index, _navegation);
		}
	}

	public void Fire_EnterScreen(int _index, ExtrasLateralBar _content, ExtrasNavegation _navegation)
	{
		Fire_OnAudioOnEnter();
		if (OnEnterScreenContent != null)
		{
			OnEnterScreenContent(_index, _content, _navegation);
		}
	}

	public void Fire_EnterScreen(int _index, ExtrasNavegation _navegation)
	{
		Fire_OnAudioOnEnter();
		if (OnEnterScreen != null)
		{
			OnEnterScreen(_index, _navegation);
		}
	}

	public void Fire_ExitScreen(int _index, ExtrasLateralBar _content, ExtrasNavegation _navegation)
	{
		Fire_OnAudioOnExit();
		if (OnExitScreenContent != null)
		{
			OnExitScreenContent(_index, _content, _navegation);
		}
	}

	public void Fire_ExitScreen(int _index, ExtrasNavegation _navegation, ExtrasNavegation _oldnavegation)
	{
		Fire_OnAudioOnExit();
		if (OnExitScreen != null)
		{
			OnExitScreen(_index, _navegation, _oldnavegation);
		}
	}

	public void Fire_OnSelectCharacter(Characters _char, GameObject[] _skinList, GameObject[] _conceptList)
	{
		if (OnSelectCharacter != null)
		{
			OnSelectCharacter(_char, _skinList, _conceptList);
		}
	}

	/// <summary>
	/// A successful purchase plays the buy sound and fills the achievement cells again; a failed
	/// one plays the no-money sound. Listeners get the result and the current full-screen state
	/// either way.
	/// </summary>
	public void Fire_OnBuy(int _index, bool _result, ExtrasNavegation _navegation)
	{
		if (_result)
		{
			Fire_OnAudioOnBuy();
			PopulateAchievements();
		}
		else
		{
			Fire_OnAudioOnBuyNoMoney();
		}
		if (OnBuy != null)
		{
			OnBuy(_index, _result, _navegation, isFullScreen);
		}
	}

	/// <summary>
	/// Lock updates never come from a full-screen view, so the last argument is always false.
	/// </summary>
	public void Fire_OnLock(int _index, bool _result, ExtrasNavegation _navegation)
	{
		if (OnLock != null)
		{
			OnLock(_index, _result, _navegation, false);
		}
	}

	public void Fire_OnPlaySelectCharacterVoice(int _index, Characters _char)
	{
		Fire_OnAudioOnSelect();
		if (OnPlaySelectCharacterVoice != null)
		{
			OnPlaySelectCharacterVoice(_index, _char);
		}
	}

	public void Fire_OnStopSelectCharacterVoice(int _index, Characters _char)
	{
		Fire_OnAudioOnDeselect();
		if (OnStopSelectCharacterVoice != null)
		{
			OnStopSelectCharacterVoice(_index, _char);
		}
	}

	public void Fire_OnPlayCutsceneAudio(int _index)
	{
		Fire_OnAudioOnSelect();
		if (OnPlayCutsceneAudio != null)
		{
			OnPlayCutsceneAudio(_index);
		}
	}

	public void Fire_OnStopCutsceneAudio(int _index)
	{
		Fire_OnAudioOnDeselect();
		if (OnStopCutsceneAudio != null)
		{
			OnStopCutsceneAudio(_index);
		}
	}

	public void Fire_OnStopNarrationAudio(int _index)
	{
		Fire_OnAudioOnDeselect();
		if (OnStopNarrationAudio != null)
		{
			OnStopNarrationAudio(_index);
		}
	}

	public void Fire_OnPlayCutsceneVideo(int _index)
	{
		Fire_OnAudioOnSelect();
		if (OnPlayCutsceneVideo != null)
		{
			OnPlayCutsceneVideo(_index);
		}
	}

	public void Fire_OnStopCutsceneVideo(int _index)
	{
		Fire_OnAudioOnDeselect();
		if (OnStopCutsceneVideo != null)
		{
			OnStopCutsceneVideo(_index);
		}
	}

	public void Fire_OnPlayMusic(int _index)
	{
		Fire_OnAudioOnSelect();
		if (OnPlayMusic != null)
		{
			OnPlayMusic(_index);
		}
	}

	public void Fire_OnStopMusic(int _index)
	{
		Fire_OnAudioOnDeselect();
		if (OnStopMusic != null)
		{
			OnStopMusic(_index);
		}
	}

	/// <summary>
	/// The select sound plays on every stage change, including hovering in the stage list and the
	/// Stages.None sent on leaving it.
	/// </summary>
	public void Fire_OnSelectStage(Stages _stage)
	{
		Fire_OnAudioOnSelect();
		if (OnSelectStage != null)
		{
			OnSelectStage(_stage);
		}
	}
}
