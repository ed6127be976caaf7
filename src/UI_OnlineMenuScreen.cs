/*
 * Reflects OnlineMenuManager events in the online menu: it moves the highlight across
 * onlineMenuItems, opens and closes the profile panel, and drives a matchmaking popup through its
 * looking, found, minimized and cancel animations. Awake finds the manager in the scene and
 * subscribes, and it shows the looking popup at once if a search is already running; OnDestroy
 * unsubscribes. foundMatch and foundMatchMinimized record which found state the popup is in, so
 * leaving the screen can play the matching close trigger.
 */
using UnityEngine;

public class UI_OnlineMenuScreen : MonoBehaviour
{
	[Header("Selectables")]
	public UI_OnlineMenuItem[] onlineMenuItems;

	OnlineMenuManager onlineMenuManager;
	/// <summary>
	/// Index of the highlighted entry in onlineMenuItems; it persists across visits, so re-entering
	/// the screen highlights the last entry again.
	/// </summary>
	int lastIndex;
	bool foundMatch;
  bool foundMatchMinimized;
    [Header("Profile")]
	public GameObject profilerGO;
	public UILabel usernameLabel;
	public UILabel titleLabel;
	public UILabel rankLabel;
	public UILabel pointsLabel;
	public UILabel winsLabel;
	public UILabel losesLabel;
	public UILabel totalMatchesLabel;
	public UILabel victoryRateLabel;
	public UILabel quitRateLabel;
	public UISprite badgeSpriteIcon;
	public UISprite badgeSpriteBG;

	[Header("Main Character")]
	public UILabel chatacterMainLabel;

	public GameObject[] charactersImages;

	const string sufixRankIcon = "_Icon";

	[Header("Looking for a match")]
	public Animator popupLookingfor;
    public UILabel popupLookingForLabel;
    LanguageManager lang;
    int a_Open = Animator.StringToHash("Open");
	int a_Close = Animator.StringToHash("Close");

    string s_lookingForMatch = "gameplayonline8";
    string s_waitingForOpponent = "load9";

    int a_LookingPopup = Animator.StringToHash("LookingPopup");
	int a_FoundPopup = Animator.StringToHash("FoundPopup");
	int a_LookingMinimize = Animator.StringToHash("LookingMinimize");
	int a_FoundMinimize = Animator.StringToHash("FoundMinimize");
	int a_FoundCancel = Animator.StringToHash("FoundCancel");
	int a_LookingCancel = Animator.StringToHash("LookingCancel");
	int a_LookingCancelMinimized = Animator.StringToHash("LookingCancelMinimized");
	int a_FoundCancelMinimized = Animator.StringToHash("FoundCancelMinimized");
	int a_FoundClose = Animator.StringToHash("FoundClose");
	int a_MinimizedFoundClose = Animator.StringToHash("MinimizedFoundClose");

    void Awake()
	{
		onlineMenuManager = FindObjectOfType<OnlineMenuManager>();
        lang = new LanguageManager();
		// With no manager in the scene nothing is subscribed and the screen stays idle.
		if (onlineMenuManager != null)
		{
			onlineMenuManager.OnChangeSelected += OnChangeSelected;
			onlineMenuManager.OnSelectButton += OnSelectButton;
			onlineMenuManager.OnEnterScreen += OnEnterScreen;
			onlineMenuManager.OnExitScreen += OnExitScreen;
			onlineMenuManager.OnCloseProfiler += OnlineMenuManager_OnCloseProfiler;
			onlineMenuManager.OnLookingMatch += LookingPopup;
			onlineMenuManager.OnCancelLookingMatch += LookingCancel;
			onlineMenuManager.OnMinimizingLookMatch += LookingMinimize;
			onlineMenuManager.OnMinimizingCancelLookMatch += LookingCancelMinimized;
			onlineMenuManager.OnFoundMatchPopup += FoundPopup;
			onlineMenuManager.OnFoundMatchMinimize += FoundMinimize;
			onlineMenuManager.OnFoundCancel += FoundCancel;
			if (onlineMenuManager.IsLookingForMatch)
			{
				LookingPopup(true);
			}
		}
    }

    /// <summary>
    /// A friendly search shows the waiting-for-opponent text; otherwise the looking-for-match text
    /// is shown.
    /// </summary>
    void LookingPopup(bool _isFriendly)
    {
        if (_isFriendly)
        {
            popupLookingForLabel.text = lang.UIGetRow(s_waitingForOpponent)._TEXT;
        }
        else
        {
            popupLookingForLabel.text = lang.UIGetRow(s_lookingForMatch)._TEXT;
        }
		popupLookingfor.SetTrigger(a_LookingPopup);
	}
	void FoundPopup()
	{
		popupLookingfor.SetTrigger(a_FoundPopup);
		foundMatch = true;
	}
	void LookingMinimize()
	{
		popupLookingfor.SetTrigger(a_LookingMinimize);
	}
	/// <summary>
	/// Minimizing a found match swaps the flags so OnExitScreen plays the minimized close instead
	/// of the full one.
	/// </summary>
	void FoundMinimize()
	{
		popupLookingfor.SetTrigger(a_FoundMinimize);
		foundMatchMinimized = true;
		foundMatch = false;
	}
	void FoundCancel()
	{
		popupLookingfor.SetTrigger(a_FoundCancel);
	}
	void LookingCancel()
	{
		popupLookingfor.SetTrigger(a_LookingCancel);
	}
	void LookingCancelMinimized()
	{
		popupLookingfor.SetTrigger(a_LookingCancelMinimized);
	}
	void FoundCancelMinimized()
	{
		popupLookingfor.SetTrigger(a_FoundCancelMinimized);
	}


	/// <summary>
	/// Plays the profile close animation and deactivates the panel 0.2 s later so the animation can
	/// finish; Invoke looks up DelayedCloseProfiler by name.
	/// </summary>
	void OnlineMenuManager_OnCloseProfiler(int navigationIndex)
	{
		profilerGO.GetComponent<Animator>().SetTrigger(a_Close);
		Invoke("DelayedCloseProfiler", 0.2f);
	}

	void DelayedCloseProfiler()
	{
		profilerGO.SetActive(false);
	}

	public void OnChangeSelected(int _index)
	{
		onlineMenuItems[lastIndex].Highlight(false);
		onlineMenuItems[_index].Highlight(true);
		lastIndex = _index;
	}

	/// <summary>
	/// Every entry plays its select animation; only the profile entry, found through the manager's
	/// onlineSelectables list, opens a panel.
	/// </summary>
	public void OnSelectButton(int _index)
	{
		onlineMenuItems[_index].Select();
		if (onlineMenuManager.onlineSelectables[_index] == OnlineMenuManager.OnlineMenuSelectables.profile)
		{
			OpenProfile();
		}
	}

	void OpenProfile()
	{
		profilerGO.SetActive(true);
		profilerGO.GetComponent<Animator>().SetTrigger(a_Open);

		// The label shows the enum name, and the switch picks the matching slot in
		// charactersImages. Example: Svet shows "Svet" and activates charactersImages[2]; unlisted
		// characters use slot 0.
		Characters heroType = Characters.Svet;
		chatacterMainLabel.text = heroType.ToString();
		int chatacterIndex = 0;
		switch (heroType)
		{
			case Characters.Jack:
				chatacterIndex = 0;
				break;
			case Characters.Maromba:
				chatacterIndex = 1;
				break;
			case Characters.Svet:
				chatacterIndex = 2;
				break;
			case Characters.Miranda:
				chatacterIndex = 3;
				break;
			case Characters.Risa:
				chatacterIndex = 4;
				break;
			case Characters.Samuel:
				chatacterIndex = 5;
				break;
			case Characters.Shao:
				chatacterIndex = 6;
				break;
			case Characters.Ana:
				chatacterIndex = 7;
				break;
			case Characters.DBJudge:
				chatacterIndex = 8;
				break;
			default:
				break;
		}
		charactersImages[chatacterIndex].gameObject.SetActive(true);
	}

	/// <summary>
	/// Re-highlights the remembered entry and clears both found flags when the screen is entered.
	/// </summary>
	public void OnEnterScreen(int _index)
	{
		onlineMenuItems[lastIndex].Highlight(true);
		foundMatch = false;
		foundMatchMinimized = false;
	}

	public void OnExitScreen(int _index)
	{
		for (int i = 0; i < onlineMenuItems.Length; i++)
		{
			onlineMenuItems[i].Highlight(false);
		}
		// foundMatch is checked first, so the full found popup is closed in preference to the
		// minimized one.
		if (foundMatch)
		{
			popupLookingfor.SetTrigger(a_FoundClose);
		}
		else if (foundMatchMinimized)
		{ 
			popupLookingfor.SetTrigger(a_MinimizedFoundClose);
        }
	}

	void OnDestroy()
	{
		if(onlineMenuManager != null)
		{

			onlineMenuManager.OnChangeSelected -= OnChangeSelected;
			onlineMenuManager.OnSelectButton -= OnSelectButton;
			onlineMenuManager.OnEnterScreen -= OnEnterScreen;
			onlineMenuManager.OnExitScreen -= OnExitScreen;
			onlineMenuManager.OnCloseProfiler -= OnlineMenuManager_OnCloseProfiler;

			onlineMenuManager.OnLookingMatch -= LookingPopup;
			onlineMenuManager.OnCancelLookingMatch -= LookingCancel;
			onlineMenuManager.OnMinimizingLookMatch -= LookingMinimize;
			onlineMenuManager.OnMinimizingCancelLookMatch -= LookingCancelMinimized;
			onlineMenuManager.OnFoundMatchPopup -= FoundPopup;
			onlineMenuManager.OnFoundMatchMinimize -= FoundMinimize;
			onlineMenuManager.OnFoundCancel -= FoundCancel;
		}
	}
}
