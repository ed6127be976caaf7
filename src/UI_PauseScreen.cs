/*
 * Presents the pause menu by turning events from a PauseManager, a PauseMovesetlistManager and a
 * PraticeManager on this object into Animator triggers, label text and a character puppet.
 * Selecting an item plays its "Up" trigger or opens a confirmation popup, which isPopupOpen
 * records so deselecting can close it. Hovering plays the matching "Down" trigger and sets a
 * localized hint. OnEnterScreen stores the paused character and player so the puppet can be
 * restored when the practice screen exits, limb events toggle the puppet's arm and leg flags, and
 * a clock label refreshes every frame.
 */
using I2.Loc;
using UnityEngine;

public class UI_PauseScreen : MonoBehaviour {

    public PauseManager pauseManager;
    /// <summary>
    /// Index of the item highlighted now, so OnChangeSelected can clear it before highlighting the
    /// next one.
    /// </summary>
    int lastMenuIndex = 0;

    [Header("TITLE")]
    public UILabel titleLabel;
    public UILabel timerLabel;

    [Header("PUPPETS")]
    public UILabel puppetLabel;

	[Header("HOVER")]
	public UILabel hoverLabel;

    /// <summary>
    /// Keys passed to LanguageManager.UIGetRow; the text that is shown comes from that table.
    /// </summary>
    readonly string titleTextPlayer = "titleTextPlayer";
    readonly string titleTextPaused = "titleTextPaused";
    readonly string hoverTextResume = "pauseresume";
    readonly string hoverTextRetry = "pauseretry";
    readonly string hoverTextCharacter = "pausechangecharacter";
    readonly string hoverTextStage = "pausechangestage";
    readonly string hoverTextMainMenu = "pausemainmenu";
    readonly string hoverTextHowToPlay = "pausehowtoplay";

    //Animators
    int mainUp = Animator.StringToHash("mainUp");
    int mainDown = Animator.StringToHash("mainDown");

    /// <summary>
    /// Select handlers send the "Up" triggers and hover handlers send the "Down" ones; Retry,
    /// StageChange and Menu all use middleRetryDown on hover.
    /// </summary>
    int middlePracticeUp = Animator.StringToHash("middlePracticeUp");
    int middlePracticeDown = Animator.StringToHash("middlePracticeDown");
    int middleResumeUp = Animator.StringToHash("middleResumeUp");
    int middleResumeDown = Animator.StringToHash("middleResumeDown");
    int middleRetryUp = Animator.StringToHash("middleRetryUp");
    int middleRetryDown = Animator.StringToHash("middleRetryDown");
    int middleButtonConfigUp = Animator.StringToHash("middleButtonConfigUp");
    int middleButtonConfigDown = Animator.StringToHash("middleButtonConfigDown");
    int middleSettingsUp = Animator.StringToHash("middleSettingsUp");
    int middleSettingsDown = Animator.StringToHash("middleSettingsDown");
    int middleTutorialUp = Animator.StringToHash("middleTutorialUp");
    int middleTutorialDown = Animator.StringToHash("middleTutorialDown");
    int middleMoveListUp = Animator.StringToHash("middleMoveListUp");
    int middleMoveListDown = Animator.StringToHash("middleMoveListDown");
    int middleCharacterUp = Animator.StringToHash("middleCharacterUp");
    int middleCharacterDown = Animator.StringToHash("middleCharacterDown");

    int popupOpen = Animator.StringToHash("popupOpen");
    int popupClose = Animator.StringToHash("popupClose");
    int pauseOpen = Animator.StringToHash("pauseOpen");
    int pauseClose = Animator.StringToHash("pauseClose");

    int a_HasArmL = Animator.StringToHash("HasArmL");
    int a_HasArmR = Animator.StringToHash("HasArmR");
    int a_HasLegL = Animator.StringToHash("HasLegL");
    int a_HasLegR = Animator.StringToHash("HasLegR");

    int a_panelIn = Animator.StringToHash("panelIn");
    int a_panelOut = Animator.StringToHash("panelOut");

    /// <summary>
    /// Fetched from this GameObject in Awake; every menu trigger is sent to it.
    /// </summary>
    Animator pauseAnim;

    BattleNGUI battleNGUI;
    PauseMovesetlistManager movesetlistmanager;

    [Header("Puppets")]
    public Animator puppetAnim;
    public PuppetSupport player1PuppetSupport;
    PraticeManager praticeManager;
    /// <summary>
    /// Character recorded in OnEnterScreen, used to restore the puppet when the practice screen
    /// exits.
    /// </summary>
    Characters originalCharID;
    string originalCharName;

    LanguageManager lang;
    bool isPopupOpen = false;
    /// <summary>
    /// Index of the player who opened the pause, used to pick that player's alternate colour.
    /// </summary>
    int playerController;
    int a_onlineOpen = Animator.StringToHash("onlinePauseOpen");
    int a_onlineClose = Animator.StringToHash("onlinePauseClose");

    /// <summary>
    /// True while the move-list panel is in, so leaving MoveList sends panelOut once rather than on
    /// every hover.
    /// </summary>
    bool _isMovesetList = true;

    /// <summary>
    /// Each subscription has a null guard because the managers come from FindObjectOfType,
    /// GetComponent or a serialized field; OnDestroy uses the same guards.
    /// </summary>
    private void Awake()
    {
        pauseAnim = GetComponent<Animator>();
        battleNGUI = FindObjectOfType<BattleNGUI>();
        movesetlistmanager = FindObjectOfType<PauseMovesetlistManager>();
        praticeManager = GetComponent<PraticeManager>();
        if (lang == null)
        {
            lang = new LanguageManager();
        }
        if (pauseManager != null)
        {
            pauseManager.OnChangeSelected += OnChangeSelected;
            pauseManager.OnSelectButton += OnSelectButton;
            pauseManager.OnDeselectButton += OnDeselectButton;
            pauseManager.OnEnterScreen += OnEnterScreen;
            pauseManager.OnExitScreen += OnExitScreen;
            pauseManager.OnHoverButton += OnHoverButton;
            pauseManager.TurnOnScreen += OnTurnOnScreen;
            pauseManager.TurnOffScreen += OnTurnOffScreen;
            pauseManager.OnTabChange += OnTabChange;
            pauseManager.OnMenuSwap += OnMenuSwap;
            pauseManager.OnOnlinePause += OnOnlinePause;
        }
        if (movesetlistmanager != null)
        {
            movesetlistmanager.OnChangeStance += HealPuppet;
        }

        if (praticeManager != null)
        {
            praticeManager.OnChangePuppet += ChangePuppets;
            praticeManager.OnChangeStance += HealPuppet;
            praticeManager.OnExitScreen += PraticeManager_OnExitScreen;
        }
    }

    void UpdateClock()
    {
        // Shows the local time in the current culture's short time format.
        timerLabel.text = System.DateTime.Now.ToShortTimeString();
    }

    private void Update()
    {
        UpdateClock();
    }

    private void PraticeManager_OnExitScreen(int _index)
    {
        // Returns the puppet to the character recorded when the pause screen opened.
        ChangePuppets(originalCharID, originalCharName, playerController);
    }

    /// <summary>
    /// Finds the puppet entry whose characterID matches and swaps in its atlas, then applies the
    /// player's selected alternate colours before RepositionPuppets places the limbs. If no entry
    /// matches, only the label changes.
    /// </summary>
    void ChangePuppets(Characters _charID, string _charName, int _player)
    {
        puppetLabel.text = _charName;
        for (int i = 0; i < battleNGUI.puppets.Length; i++)
        {
            
            if (_charID == battleNGUI.puppets[i].characterID)
            {
                player1PuppetSupport.ChangeChar(battleNGUI.puppets[i].puppetAtlas);
                int _altColorID = Singleton<FlowControl>.instance.selectedAltColor[_player];
                // An alternate colour ID of -1 skips the skin step for this entry, so the atlas
                // keeps its default colours.
                if (_altColorID == -1)
                {
                    continue;
                }
                // The selected ID indexes the colours list directly, so ID 2 uses colors[2]; an
                // entry with an empty list gets no skin.
                if (battleNGUI.puppets[i].altColorsData.colors.Count > 0)
                {
                    player1PuppetSupport.SetSkin(true, battleNGUI.puppets[i].altColorsData.colors[_altColorID].color1, battleNGUI.puppets[i].altColorsData.colors[_altColorID].color2, battleNGUI.puppets[i].altColorsData.colors[_altColorID].color3, battleNGUI.puppets[i].colorID);
                }
            }
        }
        RepositionPuppets(_charID);
    }

    /// <summary>
    /// Moves the head, arms and legs to the pause-screen transforms of the matching entry; nothing
    /// moves if no entry matches.
    /// </summary>
    void RepositionPuppets(Characters _char)
    {
        for (int i = 0; i < battleNGUI.puppets.Length; i++)
        {
            if (_char == battleNGUI.puppets[i].characterID)
            {
                player1PuppetSupport.SetPosition(battleNGUI.puppets[i].puppetsPos.pauseheadTransform, battleNGUI.puppets[i].puppetsPos.pauseleftArmTransform, battleNGUI.puppets[i].puppetsPos.pauserightArmTransform, battleNGUI.puppets[i].puppetsPos.pauseleftLegTransform, battleNGUI.puppets[i].puppetsPos.pauserightLegTransform);
            }
        }
    }

    /// <summary>
    /// Copies _isHeal into the limb's Has flag on the puppet animator; any other Limbs value leaves
    /// the puppet unchanged.
    /// </summary>
    void HealPuppet(bool _isHeal, Limbs _limb)
    {
        switch (_limb)
        {
            case Limbs.leftLeg:
                puppetAnim.SetBool(a_HasLegL, _isHeal);
                break;
            case Limbs.rightLeg:
                puppetAnim.SetBool(a_HasLegR, _isHeal);
                break;
            case Limbs.leftArm:
                puppetAnim.SetBool(a_HasArmL, _isHeal);
                break;
            case Limbs.rightArm:
                puppetAnim.SetBool(a_HasArmR, _isHeal);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Matches the three-argument stance event of the move-list manager and forwards to the
    /// two-argument version, ignoring the intro flag.
    /// </summary>
    void HealPuppet(bool _isHeal, Limbs _limb, bool _isIntro)
    {
        HealPuppet(_isHeal, _limb);
    }

    public void OnChangeSelected(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        // Only MenuItem entries move the highlight; other item types leave it as it is.
        if (_itemType == PauseItemType.MenuItem)
        {
            pauseManager.menuItems[lastMenuIndex].Highlight(false);
            pauseManager.menuItems[_menuNavigationIndex].Highlight(true);
            lastMenuIndex = _menuNavigationIndex;
        }
    }

    public void OnSelectButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        // mainUp fires for every item. Retry, CharacterChange, StageChange and Menu open a popup
        // and set isPopupOpen, and items without a case, such as HowToPlay, get only mainUp.
        pauseAnim.SetTrigger(mainUp);
        switch (pauseManager.menuItems[_menuNavigationIndex].itemType)
        {
            case MenuSelectables.Pratice:
                pauseAnim.SetTrigger(middlePracticeUp);
                break;
            case MenuSelectables.Resume:
                pauseAnim.SetTrigger(middleResumeUp);
                break;
            case MenuSelectables.Retry:
                pauseAnim.SetTrigger(popupOpen);
                isPopupOpen = true;
                break;
            case MenuSelectables.MoveList:
                pauseAnim.SetTrigger(middleMoveListUp);
                break;
            case MenuSelectables.ButtonConfig:               
                    pauseAnim.SetTrigger(middleButtonConfigUp);       
                break;
            case MenuSelectables.GeneralSettings:
                pauseAnim.SetTrigger(middleSettingsUp);
                break;
            case MenuSelectables.CharacterChange:
                pauseAnim.SetTrigger(popupOpen);
                isPopupOpen = true;
                break;
            case MenuSelectables.StageChange:
                pauseAnim.SetTrigger(popupOpen);
                isPopupOpen = true;
                break;
            case MenuSelectables.Menu:
                pauseAnim.SetTrigger(popupOpen);
                isPopupOpen = true;
                break;
            case MenuSelectables.ChangeModule:
                pauseAnim.SetTrigger(middleTutorialUp);
                break;
            default:
                break;
        }
    }

    public void OnDeselectButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        pauseAnim.SetTrigger(mainDown);
        // popupClose is sent only after OnSelectButton has opened a popup, and the flag is cleared
        // so a second deselect does not send it again.
        if (isPopupOpen)
        {
            pauseAnim.SetTrigger(popupClose);
            isPopupOpen = false;
        }
    }

    public void OnHoverButton(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        // Items whose case sets no hint, such as Pratice or ButtonConfig, leave the hover label
        // empty.
        string hoverText = string.Empty;

        switch (pauseManager.menuItems[_menuNavigationIndex].itemType)
        {
            case MenuSelectables.Pratice:
                pauseAnim.SetTrigger(middlePracticeDown);
                break;
            case MenuSelectables.Resume:
                hoverText = lang.UIGetRow(hoverTextResume)._TEXT;
                pauseAnim.SetTrigger(middleResumeDown);
                break;
            case MenuSelectables.Retry:
                hoverText = lang.UIGetRow(hoverTextRetry)._TEXT;
                pauseAnim.SetTrigger(middleRetryDown);
                break;
            case MenuSelectables.MoveList:
                pauseAnim.SetTrigger(middleMoveListDown);
                // Hovering MoveList also slides the move-list panel in.
                pauseAnim.SetTrigger(a_panelIn);
                _isMovesetList = true;
                break;
            case MenuSelectables.ButtonConfig:
                pauseAnim.SetTrigger(middleButtonConfigDown);
                break;
            case MenuSelectables.GeneralSettings:
                pauseAnim.SetTrigger(middleSettingsDown);
                break;
            case MenuSelectables.CharacterChange:
                pauseAnim.SetTrigger(middleCharacterDown);
                break;
            case MenuSelectables.StageChange:
                pauseAnim.SetTrigger(middleRetryDown);
                hoverText = lang.UIGetRow(hoverTextStage)._TEXT;
                break;
            case MenuSelectables.Menu:
                pauseAnim.SetTrigger(middleRetryDown);
                hoverText = lang.UIGetRow(hoverTextMainMenu)._TEXT;
                break;
            case MenuSelectables.ChangeModule:
                pauseAnim.SetTrigger(middleTutorialDown);
                break;
            case MenuSelectables.HowToPlay:
                hoverText = lang.UIGetRow(hoverTextHowToPlay)._TEXT;
                break;
            default:
                break;
        }

        // Moving from MoveList to any other item sends panelOut once and clears the flag; for
        // example, MoveList then Retry sends panelOut, and Retry then Resume sends nothing more.
        if (pauseManager.menuItems[_menuNavigationIndex].itemType != MenuSelectables.MoveList && _isMovesetList)
        {
            _isMovesetList = false;
            pauseAnim.SetTrigger(a_panelOut);
        }

        // ToUpper uses the current culture's casing rules.
        hoverLabel.text = hoverText.ToUpper();
    }

    /// <summary>
    /// prepara a tela para abrir: título do jogador, seleção do menu e puppet do personagem
    /// </summary>
    public void OnEnterScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
    {
        playerController = _player;
        pauseAnim.SetTrigger(mainDown);

        pauseManager.menuItems[_menuNavigationIndex].Highlight(true);
        lastMenuIndex = _menuNavigationIndex;

        // Player 0 gets the pause1 title, and any other index gets pause2.
        if (_player == 0)
        {
            titleLabel.text = (lang.UIGetRow("pause1")._TEXT);
        }
        else
        {
            titleLabel.text = (lang.UIGetRow("pause2")._TEXT);
        }

        puppetLabel.text = _charID;

        ChangePuppets(_char, _charID, playerController);
        // Stored after the puppet is drawn, so PraticeManager_OnExitScreen can bring this
        // character back later.
        originalCharID = _char;
        originalCharName = _charID;
    }

    public void OnExitScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        // Clears every highlight and resets lastMenuIndex to 0, so the next OnChangeSelected
        // clears item 0 first.
        for (int i = 0; i < pauseManager.menuItems.Length; i++)
        {
            pauseManager.menuItems[i].Highlight(false);
        }
        lastMenuIndex = 0;
    }

    public void OnTurnOnScreen()
    {
        pauseAnim.SetTrigger(pauseOpen);
    }

    public void OnTurnOffScreen()
    {
        pauseAnim.SetTrigger(pauseClose);
    }

    public void OnTabChange(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
    }

    public void OnMenuSwap(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
    }

    /// <summary>
    /// An online pause uses its own pair of triggers, separate from pauseOpen and pauseClose.
    /// </summary>
    public void OnOnlinePause(bool pause)
    {
        if (pause)
        {
            pauseAnim.SetTrigger(a_onlineOpen);
        } else
        {
            pauseAnim.SetTrigger(a_onlineClose);
        }
    }



    private void OnDestroy()
    {
        // Removes the handlers with the same null guards used in Awake.
        if (pauseManager != null)
        {
            pauseManager.OnChangeSelected -= OnChangeSelected;
            pauseManager.OnSelectButton -= OnSelectButton;
            pauseManager.OnDeselectButton -= OnDeselectButton;
            pauseManager.OnEnterScreen -= OnEnterScreen;
            pauseManager.OnExitScreen -= OnExitScreen;
            pauseManager.OnHoverButton -= OnHoverButton;
            pauseManager.TurnOnScreen -= OnTurnOnScreen;
            pauseManager.TurnOffScreen -= OnTurnOffScreen;
            pauseManager.OnTabChange -= OnTabChange;
            pauseManager.OnMenuSwap -= OnMenuSwap;
            pauseManager.OnOnlinePause -= OnOnlinePause;
        }
        if (movesetlistmanager != null)
        {
            movesetlistmanager.OnChangeStance -= HealPuppet;
        }

        if (praticeManager != null)
        {
            praticeManager.OnChangePuppet -= ChangePuppets;
            praticeManager.OnChangeStance -= HealPuppet;
        }
    }

}
