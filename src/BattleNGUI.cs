/*
 * Drives the in-battle NGUI HUD for two fighters by reacting to events raised by the UFE
 * component: gauge sliders, combo counters, U point pips, limb puppets, the guts move and
 * limb-choice panels, hazard popups and a scrolling tweet banner. Awake subscribes the handlers.
 * InitializeBattleNGUI runs on game begin and fills the puppet atlases, face sprites, cached
 * animators and controls scripts that most later handlers read. Visuals change mostly through
 * bools, integers and triggers on structureAnimator and memberChoiceAnimator, using per-player
 * parameter arrays indexed by player slot. U point counts animate through coroutines that remember
 * the last shown count per player. The limb-choice panel keeps its own active flag, so late choice
 * events are ignored once it has closed.
 */
#region Using Declarations
using UnityEngine;
using System.Collections;
#endregion

public class BattleNGUI : MonoBehaviour {

    #region Variables
    [Header("UI Elements")]
    [Space(2)]
    
    [Header("Structure")]
    [Space(2)]
    public GameObject structure;

    [Space(2)]
    [Header("Sliders")]
    public UILabel player1Name;
    public UILabel player2Name;

    [Space(2)]
    [Header("Sliders")]
    public UISlider player1Slider;
    public UISlider player2Slider;
    
    [Space(2)]
    [Header("UPoints")]
    public GameObject[] player1Upoint;
    public GameObject[] player2Upoint;
    public UISprite player1UpointSprite;
    public UISprite player2UpointSprite;

    [Space(2)]
    [Header("GUTS Bar")]
    public UISprite player1GutsBar;
    public UISprite player2GutsBar;

    [Header("GUTS Bar Colors")]
    public Color inactiveColor;
    public Color activeColor;

    [Header("GUTS Active Particles")]
    [Space(2)]
    public GameObject player1GutsParticles;
    public GameObject player2GutsParticles;

    [Space(2)]
    [Header("Combo Alerts")]
    public UILabel player1ComboAlert;
    public UILabel player2ComboAlert;

    [Space(2)]
    [Header("Guts Move Panel")]
    public GameObject gutsMovePanel;

    [Header("Guts Move Face Structure")]
    [Space(2)]
    public UISprite gutsPanelFace;

    [Header("Twitter and Names Animator")]
    [Space(2)]
    public Animator subAnimator;

    [Header("Twitter Visual Configuration")]
    [Space(2)]
    public float tweenXPositionStart;
    public float tweenXPositionEnd;
    public float additionalCloseTime;
    public float textWidthRatio;

    [Header("Twitter References")]
    [Space(2)]
    public UILabel twitterAuthorLabel;
    public UILabel twitterContentLabel;
    public Animator twitterAnimator;
    public TweenPosition twitterTweenMsg;
    public UIPanel twitterMask;
    public TweenTransform twitterTweenIcon;

    [Header("Puppet Supports")]
    [Space(2)]
    public PuppetSupport player1PuppetSupport;
    public PuppetSupport player2PuppetSupport;
    public PuppetSupport p1PuppetSupportMemberChoice;
    public PuppetSupport p2PuppetSupportMemberChoice;

    [Header("Puppets - Char Atlas")]
    [Space(2)]
    public PuppetObject[] puppets;

    [Header("GUTS Panel Faces")]
    [Space(2)]
    public FaceObject[] faces;

    [Header("Temporary - Guts Block Feedback")]
    [Space(2)]
    public GameObject gutsBlock;

    [Header("Guts Member Choice Panel")]
    [Space(2)]
    public int memberChoicePanelHideTime;
    public Animator memberChoiceAnimator;

    [Header("Tween Interventions")]
    [Space(2)]
    public TweenPosition interventionTween;
    public Animator interventionAnim;

    [Header("Hazard Popup")]
    [Space(2)]
    public UISprite hazardPopupSprite;

    [Header("Puppet Dismember Delay Time")]
    [Space(2)]
    public float puppetDelayTime = 0.6f;

    [Header("Online Infos")]
    [Space(2)]
    public GameObject[] onlineInfosObjects;
    public UILabel[] onlineInfos;
    
    private UFE ufe;
    /// <summary>
    /// Face sprite for player 1 at index 0 and player 2 at index 1. InitializeFaces fills both
    /// slots and OpponentAdded replaces slot 1.
    /// </summary>
    private UISprite[] face = new UISprite[2];
    private Animator structureAnimator;
    private Animator gutsMovePanelAnimator;
    private ControlsScript player1ControlsScript;
    private ControlsScript player2ControlsScript;
    private bool initialized;
    private float player1AlertTimer = 0f;
    private float player2AlertTimer = 0f;
    /// <summary>
    /// Arguments of the latest TriggerPuppetAnimations call, stored here so that PuppetDelay can
    /// read them back without parameters.
    /// </summary>
    private int lastPlayerNum;
    private bool lastValue;
    private Members lastMember;
    private Animator lastAnimator;
    private PauseManager pauseManager;

    /// <summary>
    /// True from ShowMemberChoicePanel until a hit, a miss, a non-guts hit or
    /// HideMemberChoiceInvoke closes the panel. ChooseMember and ChooseMemberRandom do nothing
    /// while it is false.
    /// </summary>
    private bool memberChoicePanelActive;
    /// <summary>
    /// Set once a random limb has been shown for the current panel. It blocks later ChooseMember
    /// triggers and the result background in HideMemberChoiceOnHit, and is cleared when the next
    /// panel opens.
    /// </summary>
    private bool randomMemberChosen;

    /// <summary>
    /// Seconds AddUpoints waits before it starts stepping the pip counter.
    /// </summary>
    private float uPointDelay = 2.8f;
    /// <summary>
    /// Last count written to the animator for each player. Gain and use coroutines start from this
    /// value and store the player's currentUPoint here when they finish.
    /// </summary>
    private float actualP1Upoints = 0f;
    private float actualP2Upoints = 0f;
    private float twitterCloseTime = 0f;

    private TwitterObject tweet;
    private int twitterTextWidth;
    private int twitterSpaceToEnd;

    // Animator Parameters
    private int memberChoiceIn = Animator.StringToHash("BlockIn");
    private int memberChoiceOut = Animator.StringToHash("BlockOut");
    private int[] chooseLeftArm = new int[] { Animator.StringToHash("P1BlockLeftArm"), Animator.StringToHash("P2BlockLeftArm") };
    private int[] chooseLeftLeg = new int[] { Animator.StringToHash("P1BlockLeftLeg"), Animator.StringToHash("P2BlockLeftLeg") };
    private int[] chooseRightArm = new int[] { Animator.StringToHash("P1BlockRightArm"), Animator.StringToHash("P2BlockRightArm") };
    private int[] chooseRightLeg = new int[] { Animator.StringToHash("P1BlockRightLeg"), Animator.StringToHash("P2BlockRightLeg") };
    private int[] failLeftArm = new int[] { Animator.StringToHash("P1BlockLeftArmWrong"), Animator.StringToHash("P2BlockLeftArmWrong") };
    private int[] failLeftLeg = new int[] { Animator.StringToHash("P1BlockLeftLegWrong"), Animator.StringToHash("P2BlockLeftLegWrong") };
    private int[] failRightArm = new int[] { Animator.StringToHash("P1BlockRightArmWrong"), Animator.StringToHash("P2BlockRightArmWrong") };
    private int[] failRightLeg = new int[] { Animator.StringToHash("P1BlockRightLegWrong"), Animator.StringToHash("P2BlockRightLegWrong") };
    private int[] fadeLeftArm = new int[] { Animator.StringToHash("P1BlockLeftArmFade"), Animator.StringToHash("P2BlockLeftArmFade") };
    private int[] fadeLeftLeg = new int[] { Animator.StringToHash("P1BlockLeftLegFade"), Animator.StringToHash("P2BlockLeftLegFade") };
    private int[] fadeRightArm = new int[] { Animator.StringToHash("P1BlockRightArmFade"), Animator.StringToHash("P2BlockRightArmFade") };
    private int[] fadeRightLeg = new int[] { Animator.StringToHash("P1BlockRightLegFade"), Animator.StringToHash("P2BlockRightLegFade") };
    private int[] idleLeftArm = new int[] { Animator.StringToHash("P1BlockLeftArmIdle"), Animator.StringToHash("P2BlockLeftArmIdle") };
    private int[] idleLeftLeg = new int[] { Animator.StringToHash("P1BlockLeftLegIdle"), Animator.StringToHash("P2BlockLeftLegIdle") };
    private int[] idleRightArm = new int[] { Animator.StringToHash("P1BlockRightArmIdle"), Animator.StringToHash("P2BlockRightArmIdle") };
    private int[] idleRightLeg = new int[] { Animator.StringToHash("P1BlockRightLegIdle"), Animator.StringToHash("P2BlockRightLegIdle") };

    /// <summary>
    /// ReadyAttackDefend sets one attack trigger and one defend trigger, so one side of the choice
    /// panel shows as attacker and the other as defender.
    /// </summary>
    private int[] attack = new int[] { Animator.StringToHash("P1Attack"), Animator.StringToHash("P2Attack") };
    private int[] defend = new int[] { Animator.StringToHash("P1Defend"), Animator.StringToHash("P2Defend") };

    /// <summary>
    /// Used as follows: noBlockChoice greys out the block option, choiceResult shows the result
    /// background, and choiceRandom marks a random pick.
    /// </summary>
    private int[] noBlockChoice = new int[] { Animator.StringToHash("P1BlockDidntChoose"), Animator.StringToHash("P2BlockDidntChoose") };
    private int[] choiceResult = new int[] { Animator.StringToHash("P1BlockResultBg"), Animator.StringToHash("P2BlockResultBg") };
    private int[] choiceRandom = new int[] { Animator.StringToHash("P1BlockRandom"), Animator.StringToHash("P2BlockRandom") };

    private int uPointP1Add = Animator.StringToHash("P1UPointAdd");
    private int uPointP2Add = Animator.StringToHash("P2UPointAdd");
    private int isP1UPointAdd = Animator.StringToHash("IsP1UPointAdd");
    private int isP2UPointAdd = Animator.StringToHash("IsP2UPointAdd");
    private int[] failUMove = new int[] { Animator.StringToHash("P1FailUMove"), Animator.StringToHash("P2FailUMove") };
    private int[] failUPointRequired = new int[] { Animator.StringToHash("P1UPointsNeeded"), Animator.StringToHash("P2UPointsNeeded") };
    private int uPointP1FX = Animator.StringToHash("P1UseUMove");
    private int uPointP2FX = Animator.StringToHash("P2UseUMove");
    private int uPointHide = Animator.StringToHash("UpointsHide");
    private int twitterOpen = Animator.StringToHash("open");
    private int twitterClose = Animator.StringToHash("close");
    private int interGutsGain = Animator.StringToHash("GutsGain");
    private int interDouble = Animator.StringToHash("Double");
    private int interFullGuts = Animator.StringToHash("FullGuts");
    private int interNoDefense = Animator.StringToHash("NoDefense");
    private int interNoHealing = Animator.StringToHash("NoHealing");
    private int interNoJump = Animator.StringToHash("NoJump");
    private int interOneHit = Animator.StringToHash("OneHit");
    private int interRemoveLimbs = Animator.StringToHash("RemoveLimbs");
    private int hazardPanelOn = Animator.StringToHash("HazardPanelOn");

    /// <summary>
    /// Makes ShowBattleNGUI write the nicknames only on its first online call during this
    /// component's lifetime.
    /// </summary>
    private bool onlineInfosSet = false;

    /// <summary>
    /// Public so other components can set it. While it is true at round start,
    /// ShowBattleNGUIAfterDelay does not schedule the HUD to appear.
    /// </summary>
    [HideInInspector]
    public bool hiddenByForce = false;
    #endregion

    #region Events
    /// <summary>
    /// OnEnter and OnClose are raised without arguments when the tweet banner opens and closes.
    /// With no subscribers they are null, which FireTwitterOpen and FireTwitterClose check before
    /// invoking.
    /// </summary>
    public delegate void TwitterAction();
    public event TwitterAction OnEnter;
    public event TwitterAction OnClose;
    #endregion

    #region MonoBehaviour
    /// <summary>
    /// ufe is used here without a null check, so a scene without a UFE component throws
    /// NullReferenceException on the first subscription. pauseManager is optional. When adding a
    /// handler below, remove it in OnDestroy as well, or ufe keeps a reference to this component
    /// after it is destroyed.
    /// </summary>
    private void Awake () {
        ufe = FindObjectOfType<UFE>();
        pauseManager = FindObjectOfType<PauseManager>();
        ufe.OnGutsGaugeChange += UpdateGutsGauge;
        ufe.OnGameBegin += InitializeBattleNGUI;
        ufe.OnRoundBegins += ShowBattleNGUIAfterDelay;
        ufe.OnFigherDie += HideBattleNGUI;
        ufe.OnDismember += UpdatePuppetsDismember;
        ufe.OnHeal += UpdatePuppetsHeal;
        ufe.OnCombo += ShowComboAlert;
        ufe.OnGutsFreezeStart += HideBattleNGUIGuts;
        ufe.OnGutsFreezeEnd += ShowBattleNGUIGuts;
        ufe.OnUPointGain += UPointGain;
        ufe.OnUPointUse += UPointUse;
        // OnGutsPanelStart has two handlers. ShowGutsPanel opens the move panel with the acting
        // player's face, and ShowMemberChoicePanel resets and opens the limb-choice panel.
        ufe.OnGutsPanelStart += ShowGutsPanel;
        ufe.OnGutsPanelEnd += HideGutsPanel;
        ufe.OnGutsPanelStart += ShowMemberChoicePanel;
        ufe.OnMemberChoiceFinish += HideMemberChoiceOnHit;
        ufe.OnGutsBlockConfirmed += BlockConfirmed;
        ufe.OnGutsBlockFailed += BlockFailed;
        ufe.OnGutsMiss += HideMemberChoiceOnMiss;
        ufe.OnGutsMemberChosen += ChooseMember;
        ufe.OnGutsMemberChoiceFailed += ChooseMemberFailed;
        ufe.OnGutsPanelEnd += MemberChoiceEnd;
        ufe.OnRandomDismember += ChooseMemberRandom;
        ufe.OnOpponentAdded += OpponentAdded;
        ufe.OnTwitterShow += OpenTwitter;
        ufe.OnTwitterHide += CloseTwitter;
        ufe.OnUMoveFail += UMoveFail;
        ufe.OnHazardDismemberType += OnHazardDismemberType;
        ufe.OnHit += CloseChooseMemberOnHit;
        ufe.OnNoHealingFX += NoHealingFX;

        if (pauseManager != null)
        {
            pauseManager.OnEnterScreen += pauseManager_OnEnterScreen;
            pauseManager.OnExitScreen += pauseManager_OnExitScreen;
        }
    }

    /// <summary>
    /// Shows the HUD again when the pause screen closes. Before InitializeBattleNGUI has run,
    /// initialized is false and the call is ignored.
    /// </summary>
    private void pauseManager_OnExitScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex)
    {
        if (initialized && structureAnimator != null)
        {
            structureAnimator.SetBool("Show", true);
        }
    }

    /// <summary>
    /// Hides the HUD while the pause screen is open, with the same guard on initialization as the
    /// exit handler.
    /// </summary>
    private void pauseManager_OnEnterScreen(int _player, PauseItemType _itemType, int _menuNavigationIndex, string _charID, Characters _char)
    {
        if (initialized && structureAnimator != null)
        {
            structureAnimator.SetBool("Show", false);
        }
    }

    /// <summary>
    /// Fires the hazard panel trigger and points the popup at a sprite built from the hazard id.
    /// For example, an enum name AbC becomes "hazard_abc". Only hazardID is read from the
    /// arguments.
    /// </summary>
    private void OnHazardDismemberType(GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType, HazardIDS hazardID)
    {
        structureAnimator.SetTrigger(hazardPanelOn);
        if (hazardPopupSprite != null)
        {
            hazardPopupSprite.spriteName = "hazard_"+hazardID.ToString().ToLower();
        }
    }

    /// <summary>
    /// Closes the limb-choice panel at once when a hit lands with a move that is not a guts move.
    /// Hits with a null MoveInfo, and hits from guts moves, leave the panel open.
    /// </summary>
    private void CloseChooseMemberOnHit(HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player)
    {
        if (move != null)
        {
            if (!move.gutsMove)
            {
                if (memberChoicePanelActive)
                {
                    HideMemberChoiceInvoke();
                    memberChoicePanelActive = false;
                }
            }
        }
    }

    /// <summary>
    /// Order matters here. The animators must be cached before InitializeUPoints starts coroutines
    /// that write to structureAnimator. The controls scripts must be fetched before names and U
    /// points read myInfo. initialized is set last, so the pause handlers act only on a fully built
    /// HUD.
    /// </summary>
    private void InitializeBattleNGUI (GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        print("InitializeBattleNGUI");
        InitializePuppets(player1, player2);
        InitializeFaces(player1, player2);
        InitializeStructures();
        player1ControlsScript = ufe.GetPlayer1ControlsScript();
        player2ControlsScript = ufe.GetPlayer2ControlsScript();
        InitializeNames();
        InitializeUPoints(player1ControlsScript.myInfo);
        InitializeUPoints(player2ControlsScript.myInfo);
        initialized = true;
    }

    #region PuppetSupportRelated
    /// <summary>
    /// Swaps each player's HUD puppet and limb-choice puppet to the atlas of the matching character
    /// and applies alternate colors, then positions the parts. Both players may match the same
    /// entry when they use the same character.
    /// </summary>
    void InitializePuppets (GutsCharacterInfo player1, GutsCharacterInfo player2)
    {
        for(int i = 0; i < puppets.Length; i++)
        {
            if (player1.characterID == puppets[i].characterID)
            {
                player1PuppetSupport.ChangeChar(puppets[i].puppetAtlas);
                p1PuppetSupportMemberChoice.ChangeChar(puppets[i].puppetAtlas);
                CheckAlternativeColor(player1.playerNum, player1PuppetSupport, i);
            }

            if (player2.characterID == puppets[i].characterID)
            {
                player2PuppetSupport.ChangeChar(puppets[i].puppetAtlas);
                p2PuppetSupportMemberChoice.ChangeChar(puppets[i].puppetAtlas);
                CheckAlternativeColor(player2.playerNum, player2PuppetSupport, i);
            }
        }

        RepositionPuppets(player1, player2);
    }

        /// <summary>
        /// Reads the alternate color picked for this player slot from FlowControl, using playerNum
        /// minus one, so player 2 reads index 1. Only the puppet passed in is recolored; the
        /// limb-choice puppet keeps its default skin.
        /// </summary>
        void CheckAlternativeColor(int playerNum, PuppetSupport support, int index)
        {
            int numTeam = Singleton<FlowControl>.instance.selectedAltColor[playerNum - 1];
            // A value of -1 means no alternate color was picked for this player, and the default
            // skin stays.
            if (numTeam == -1) return;
            // An empty color list also leaves the default skin. Otherwise numTeam must be a valid
            // index into the list or it throws.
            if (puppets[index].altColorsData.colors.Count > 0)
            {
                support.SetSkin(true, puppets[index].altColorsData.colors[numTeam].color1, puppets[index].altColorsData.colors[numTeam].color2, puppets[index].altColorsData.colors[numTeam].color3, puppets[index].colorID);
            }
        }

        /// <summary>
        /// Player 1's parts use the player1 offsets and player 2's parts use the player2 offsets of
        /// the matching entry, even when both fighters share a character.
        /// </summary>
        void RepositionPuppets(GutsCharacterInfo player1, GutsCharacterInfo player2)
        {
            for (int i = 0; i < puppets.Length; i++)
            {
                if (player1.characterID == puppets[i].characterID)
                {
                    player1PuppetSupport.SetPosition(
                        puppets[i].puppetsPos.player1headTransform, 
                        puppets[i].puppetsPos.player1leftArmTransform, 
                        puppets[i].puppetsPos.player1rightArmTransform, 
                        puppets[i].puppetsPos.player1leftLegTransform, 
                        puppets[i].puppetsPos.player1rightLegTransform
                    );
                }

                if (player2.characterID == puppets[i].characterID)
                {
                    player2PuppetSupport.SetPosition(
                        puppets[i].puppetsPos.player2headTransform,
                        puppets[i].puppetsPos.player2leftArmTransform,
                        puppets[i].puppetsPos.player2rightArmTransform,
                        puppets[i].puppetsPos.player2leftLegTransform,
                        puppets[i].puppetsPos.player2rightLegTransform
                    );
                }
            }
        }
    #endregion

    /// <summary>
    /// Copies the matching face sprite for each player into the face slots that ShowGutsPanel later
    /// reads.
    /// </summary>
    void InitializeFaces (GutsCharacterInfo player1, GutsCharacterInfo player2) {
        for(int i = 0; i < faces.Length; i++) {
            if(player1.characterID == faces[i].characterID) {
                face[0] = faces[i].faceSprite;
            }

            if(player2.characterID == faces[i].characterID) {
                face[1] = faces[i].faceSprite;
            }
        }
    }

    /// <summary>
    /// Caches the animators. structureAnimator stays null until this runs, and the null checks in
    /// the show, hide, combo, gauge and puppet handlers rely on that.
    /// </summary>
    void InitializeStructures () {
        structureAnimator = structure.GetComponent<Animator>();
        gutsMovePanelAnimator = gutsMovePanel.GetComponent<Animator>();
    }

    void InitializeNames () {
        player1Name.text = player1ControlsScript.myInfo.characterName;
        player2Name.text = player2ControlsScript.myInfo.characterName;
    }

    /// <summary>
    /// Rebuilds every player-2 part of the HUD for a fighter that joins mid-battle: controls
    /// script, name, limb bools, gauge, puppet atlas and color, face, positions and U point pips.
    /// </summary>
    void OpponentAdded (ControlsScript _controlsScript) {
        player2ControlsScript = _controlsScript;
        player2Name.text = player2ControlsScript.myInfo.characterName;
        InitializeUPoints(_controlsScript.myInfo);

        // Healing HUD and Guts Bar issues
        UpdatePuppetsHeal(_controlsScript.myInfo, Members.ArmLeft, false);
        // Each UpdatePuppetsHeal call passes true to TriggerPuppetAnimations, so all four P2 limb
        // bools are set back to present. The false argument is the debug flag, not the limb value.
        UpdatePuppetsHeal(_controlsScript.myInfo, Members.ArmRight, false);
        UpdatePuppetsHeal(_controlsScript.myInfo, Members.LegLeft, false);
        UpdatePuppetsHeal(_controlsScript.myInfo, Members.LegRight, false);
        // Recomputes both sliders now that player2ControlsScript points at the newcomer.
        UpdateGutsGauge();

        // Attach new Puppet
        for(int i = 0; i < puppets.Length; i++) {
            if (_controlsScript.myInfo.characterID == puppets[i].characterID) {
                // If the newcomer uses player 1's character, the atlas change is skipped and only
                // the player-2 alternate colors are applied. Otherwise both player-2 puppets
                // switch atlas first.
                if (player1ControlsScript.myInfo.characterID == _controlsScript.myInfo.characterID) {
                    CheckAlternativeColor(2, player2PuppetSupport, i);
                } else {
                    player2PuppetSupport.ChangeChar(puppets[i].puppetAtlas);
                    p2PuppetSupportMemberChoice.ChangeChar(puppets[i].puppetAtlas);
                    CheckAlternativeColor(2, player2PuppetSupport, i);
                }
            }
        }

        // Change Face
        for(int i = 0; i < faces.Length; i++) {
            if(_controlsScript.myInfo.characterID == faces[i].characterID) {
                // Only slot 1 is replaced. The guts panel face for player 2 comes from this entry
                // from now on.
                face[1] = faces[i].faceSprite;
                print("FACE SPRITE P2 - " + face[1].spriteName);
            }
        }

        RepositionPuppets(ufe.GetPlayer1(), ufe.GetPlayer2());

        // Turns every player-2 pip off, so that the InitializeUPoints call below enables only the
        // newcomer's uPointSlots.
        for(int i = 0; i < player2Upoint.Length; i++)
        {
            player2Upoint[i].SetActive(false);
        }

        // Cancels every coroutine on this component. That includes the AddUpoints started by the
        // InitializeUPoints call near the top of this method, which is still in its 2.8 second
        // wait, and any player-1 gain or use animation in progress. The next line starts a single
        // fresh count from zero.
        StopAllCoroutines();
        InitializeUPoints(player2ControlsScript.myInfo);
        print("_controlsScript.myInfo.playerNum" + _controlsScript.myInfo.playerNum);
        print("_player.currentUPoint" + _controlsScript.myInfo.currentUPoint);
    }

    /// <summary>
    /// Called only through Invoke by name from ShowBattleNGUIAfterDelay, so renaming it silently
    /// stops the HUD from appearing.
    /// </summary>
    void ShowBattleNGUI () {
        if(structureAnimator != null) {
            structureAnimator.SetBool("Show", true);
        }
        if(Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online)
        {
            onlineInfosObjects[0].SetActive(true);
            onlineInfosObjects[1].SetActive(true);
            if (!onlineInfosSet)
            {
                // The host writes its own name into slot 0 and the client writes its own into slot
                // 1, with the opponent in the other slot. Slot 0 therefore always shows the host's
                // nickname and slot 1 the client's.
                onlineInfos[(!MatchmakingController.Instance.isClient ? 0 : 1)].text = MatchmakingController.Instance.mySelf.nickName;
                onlineInfos[(MatchmakingController.Instance.isClient ? 0 : 1)].text = MatchmakingController.Instance.opponent.nickName;
                onlineInfosSet = true;
            }
        }
    }

    /// <summary>
    /// Reveals the HUD when the guts freeze ends. It does not clear the U point hide flag that
    /// HideBattleNGUIGuts sets.
    /// </summary>
    void ShowBattleNGUIGuts (float freezeTimer) {
        if(structureAnimator != null) {
            structureAnimator.SetBool("Show", true);
        }
    }

    /// <summary>
    /// The round number is ignored. The HUD appears 1.5 seconds after each round begins unless
    /// hiddenByForce is set.
    /// </summary>
    void ShowBattleNGUIAfterDelay (int newInt) {
        if (!hiddenByForce)
        {
            Invoke("ShowBattleNGUI", 1.5f);
        }
    }

    /// <summary>
    /// Hides the HUD when a fighter dies. In online matches it also hides both nickname objects,
    /// which ShowBattleNGUI turns back on next round.
    /// </summary>
    void HideBattleNGUI (GutsCharacterInfo winner, GutsCharacterInfo loser) {
        if(structureAnimator != null) {
            structureAnimator.SetBool("Show", false);
        }

        if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online)
        {
            onlineInfosObjects[0].SetActive(false);
            onlineInfosObjects[1].SetActive(false);
        }
    }

    /// <summary>
    /// Hides the HUD for the guts freeze and sets the U point hide bool. That bool stays true until
    /// HideMemberChoiceInvoke clears it.
    /// </summary>
    void HideBattleNGUIGuts (float freezeTimer) {
        if(structureAnimator != null) {
            structureAnimator.SetBool("Show", false);
        }
        structureAnimator.SetBool(uPointHide, true);
    }

    /// <summary>
    /// Opens the guts move panel with the acting player's face. It then picks the slide direction
    /// from that player's mirror: -1 fires "left", 1 fires "right", and any other value fires
    /// neither.
    /// </summary>
    void ShowGutsPanel (GutsCharacterInfo _player) {
        gutsMovePanel.SetActive(true);
        gutsPanelFace.spriteName = face[_player.playerNum - 1].spriteName;

        if(_player.playerNum == 1)
        {
            if(player1ControlsScript.mirror == -1f)
            {
                if(gutsMovePanelAnimator != null)
                {
                    gutsMovePanelAnimator.SetTrigger("left");
                }
            }
            else if(player1ControlsScript.mirror == 1f)
            {
                if(gutsMovePanelAnimator != null)
                {
                    gutsMovePanelAnimator.SetTrigger("right");
                }
            }
        }
        else if(_player.playerNum == 2)
        {
            if(player2ControlsScript.mirror == -1f)
            {
                if(gutsMovePanelAnimator != null)
                {
                    gutsMovePanelAnimator.SetTrigger("left");
                }
            }
            else if(player2ControlsScript.mirror == 1f)
            {
                if(gutsMovePanelAnimator != null)
                {
                    gutsMovePanelAnimator.SetTrigger("right");
                }
            }
        }
    }

    void HideGutsPanel (GutsCharacterInfo _player) {
        gutsMovePanel.SetActive(false);
    }

    /// <summary>
    /// Updates the combo label only when state is true, then moves the per-player "P{n}Combo" bool.
    /// Already on with state true fires a ComboHit trigger; on with state false turns the bool off;
    /// off with state true turns it on; off with state false changes nothing.
    /// </summary>
    void ShowComboAlert (int combo, GutsCharacterInfo player, bool state) {
        if(state) {
            if(player.playerNum == 1) {
                player1ComboAlert.text = combo.ToString();
            }
            else if(player.playerNum == 2) {
                player2ComboAlert.text = combo.ToString();
            }
        }

        if(structureAnimator != null) {
            if(structureAnimator.GetBool("P" + player.playerNum + "Combo") && state) {
                structureAnimator.SetTrigger("P" + player.playerNum + "ComboHit");
            }
            else if(structureAnimator.GetBool("P" + player.playerNum + "Combo") && !state) {
                structureAnimator.SetBool("P" + player.playerNum + "Combo", false);
            }
            else if(!structureAnimator.GetBool("P" + player.playerNum + "Combo") && state) {
                structureAnimator.SetBool("P" + player.playerNum + "Combo", true);
            }
        }
    }

    /// <summary>
    /// Highlights the chosen limb for the player's side while the panel is open and no random pick
    /// has been shown. Members.None triggers nothing.
    /// </summary>
    void ChooseMember(Members member, GutsCharacterInfo player) {
        if (memberChoicePanelActive && !randomMemberChosen)
        {
            switch (member)
            {
                case Members.None:

                    break;

                case Members.ArmLeft:
                    memberChoiceAnimator.SetTrigger(chooseLeftArm[player.playerNum - 1]);
                    break;

                case Members.ArmRight:
                    memberChoiceAnimator.SetTrigger(chooseRightArm[player.playerNum - 1]);
                    break;

                case Members.LegLeft:
                    memberChoiceAnimator.SetTrigger(chooseLeftLeg[player.playerNum - 1]);
                    break;

                case Members.LegRight:
                    memberChoiceAnimator.SetTrigger(chooseRightLeg[player.playerNum - 1]);
                    break;
            }
        }
    }

    /// <summary>
    /// Plays the wrong-choice trigger for the player's side. Unlike ChooseMember, it runs whether
    /// or not the panel is active or a random pick was made.
    /// </summary>
    void ChooseMemberFailed(Members member, GutsCharacterInfo player)
    {
        switch (member)
        {
            case Members.None:

            break;

            case Members.ArmLeft:
                memberChoiceAnimator.SetTrigger(failLeftArm[player.playerNum - 1]);
            break;

            case Members.ArmRight:
                memberChoiceAnimator.SetTrigger(failRightArm[player.playerNum - 1]);
            break;

            case Members.LegLeft:
                memberChoiceAnimator.SetTrigger(failLeftLeg[player.playerNum - 1]);
            break;

            case Members.LegRight:
                memberChoiceAnimator.SetTrigger(failRightLeg[player.playerNum - 1]);
            break;
        }
    }

    /// <summary>
    /// Marks a random pick on the other player's side: player 1 fires the P2 trigger and player 2
    /// fires the P1 trigger. The member and debug arguments are not read.
    /// </summary>
    void ChooseMemberRandom(GutsCharacterInfo player, Members member, bool debug)
    {
        if (memberChoicePanelActive)
        {
            if (player.playerNum == 1)
            {
                memberChoiceAnimator.SetTrigger(choiceRandom[1]);
                randomMemberChosen = true;
            }
            else
            {
                memberChoiceAnimator.SetTrigger(choiceRandom[0]);
                randomMemberChosen = true;
            }
        }
    }

    void MemberChoiceEnd(GutsCharacterInfo player) {
    }

    /// <summary>
    /// Sets the panel up in sequence: clear the random flag, cancel a pending hide, slide in,
    /// assign attacker and defender, reset all limbs to idle, fade the limbs the opponent no longer
    /// has, grey out block if needed, and finally mark the panel active.
    /// </summary>
    void ShowMemberChoicePanel(GutsCharacterInfo player) {
        randomMemberChosen = false;
        // Cancels a hide still scheduled from the previous panel, so it cannot close this new
        // panel partway through.
        if (IsInvoking("HideMemberChoiceInvoke"))
        {
            CancelInvoke("HideMemberChoiceInvoke");
        }

        memberChoiceAnimator.SetTrigger(memberChoiceIn);
        ReadyAttackDefend(player);
        SetupMemberChoiceAvailability();
        CheckMemberChoiceAvailability(player);
        CheckGutsBlockAvailability(player);

        memberChoicePanelActive = true;
    }

    /// <summary>
    /// The player whose guts move opened the panel is shown as the attacker and the other player as
    /// the defender. For example, player 2 fires P2Attack and P1Defend.
    /// </summary>
    void ReadyAttackDefend(GutsCharacterInfo player)
    {
        if (player.playerNum == 1)
        {
            memberChoiceAnimator.SetTrigger(attack[0]);
            memberChoiceAnimator.SetTrigger(defend[1]);
        }
        else
        {
            memberChoiceAnimator.SetTrigger(attack[1]);
            memberChoiceAnimator.SetTrigger(defend[0]);
        }
    }

    /// <summary>
    /// Fires all eight idle triggers, covering four limbs for each of the two sides, so that no
    /// fade or choice state from an earlier panel remains.
    /// </summary>
    void SetupMemberChoiceAvailability()
    {
        for (int i = 0; i < 2; i++)
        {
            memberChoiceAnimator.SetTrigger(idleLeftArm[i]);
            memberChoiceAnimator.SetTrigger(idleRightArm[i]);
            memberChoiceAnimator.SetTrigger(idleLeftLeg[i]);
            memberChoiceAnimator.SetTrigger(idleRightLeg[i]);
        }
    }

    /// <summary>
    /// Checks the limbs of the player who did not open the panel. Each missing limb is faded on
    /// both sides of the panel.
    /// </summary>
    void CheckMemberChoiceAvailability(GutsCharacterInfo player)
    {
        if (player.playerNum == 1)
        {
            if (!player2ControlsScript.HasLimb(Members.ArmLeft))
            {
                memberChoiceAnimator.SetTrigger(fadeLeftArm[0]);
                memberChoiceAnimator.SetTrigger(fadeLeftArm[1]);
            }

            if (!player2ControlsScript.HasLimb(Members.ArmRight))
            {
                memberChoiceAnimator.SetTrigger(fadeRightArm[0]);
                memberChoiceAnimator.SetTrigger(fadeRightArm[1]);
            }

            if (!player2ControlsScript.HasLimb(Members.LegLeft))
            {
                memberChoiceAnimator.SetTrigger(fadeLeftLeg[0]);
                memberChoiceAnimator.SetTrigger(fadeLeftLeg[1]);
            }

            if (!player2ControlsScript.HasLimb(Members.LegRight))
            {
                memberChoiceAnimator.SetTrigger(fadeRightLeg[0]);
                memberChoiceAnimator.SetTrigger(fadeRightLeg[1]);
            }
        }
        else
        {
            if (!player1ControlsScript.HasLimb(Members.ArmLeft))
            {
                memberChoiceAnimator.SetTrigger(fadeLeftArm[0]);
                memberChoiceAnimator.SetTrigger(fadeLeftArm[1]);
            }

            if (!player1ControlsScript.HasLimb(Members.ArmRight))
            {
                memberChoiceAnimator.SetTrigger(fadeRightArm[0]);
                memberChoiceAnimator.SetTrigger(fadeRightArm[1]);
            }

            if (!player1ControlsScript.HasLimb(Members.LegLeft))
            {
                memberChoiceAnimator.SetTrigger(fadeLeftLeg[0]);
                memberChoiceAnimator.SetTrigger(fadeLeftLeg[1]);
            }

            if (!player1ControlsScript.HasLimb(Members.LegRight))
            {
                memberChoiceAnimator.SetTrigger(fadeRightLeg[0]);
                memberChoiceAnimator.SetTrigger(fadeRightLeg[1]);
            }
        }
    }

    /// <summary>
    /// Greys out the defender's block option if the defender has fewer U points than the
    /// "BlockGuts" row requires, or is in Stance16. For example, a requirement of 2 with 1 current
    /// point fires noBlockChoice for the defender.
    /// </summary>
    void CheckGutsBlockAvailability(GutsCharacterInfo player)
    {
        if (player.playerNum == 1)
        {
            if (player2ControlsScript.myInfo.currentUPoint < Google2u.G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required || player2ControlsScript.currentStance == CombatStances.Stance16)
            {
                memberChoiceAnimator.SetTrigger(noBlockChoice[1]);
            }
        }
        else
        {
            if (player1ControlsScript.myInfo.currentUPoint < Google2u.G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required || player1ControlsScript.currentStance == CombatStances.Stance16)
            {
                memberChoiceAnimator.SetTrigger(noBlockChoice[0]);
            }
        }
    }

    /// <summary>
    /// Shows the result background on the confirming player's own side, then hides the panel after
    /// memberChoicePanelHideTime seconds.
    /// </summary>
    void BlockConfirmed(GutsCharacterInfo player)
    {
        memberChoiceAnimator.SetTrigger(choiceResult[player.playerNum - 1]);
        Invoke("HideMemberChoiceInvoke", memberChoicePanelHideTime);
    }

    /// <summary>
    /// Shows the result background on the other player's side, the reverse of BlockConfirmed, then
    /// hides the panel after the same delay.
    /// </summary>
    void BlockFailed(GutsCharacterInfo player)
    {
        if (player.playerNum == 1)
        {
            memberChoiceAnimator.SetTrigger(choiceResult[1]);
            Invoke("HideMemberChoiceInvoke", memberChoicePanelHideTime);
        }
        else
        {
            memberChoiceAnimator.SetTrigger(choiceResult[0]);
            Invoke("HideMemberChoiceInvoke", memberChoicePanelHideTime);
        }
    }

    /// <summary>
    /// Closes the panel after a choice finishes. In the delayed case, the result background is
    /// shown unless a random pick already was, and the hide is scheduled. The immediate case hides
    /// at once. Either way the flag drops right away, so choice events that arrive in the meantime
    /// are ignored.
    /// </summary>
    void HideMemberChoiceOnHit(GutsCharacterInfo player, bool immediate)
    {
        if (memberChoicePanelActive)
        {
            if (!immediate)
            {
                if (!randomMemberChosen)
                {
                    memberChoiceAnimator.SetTrigger(choiceResult[player.playerNum - 1]);
                }
                Invoke("HideMemberChoiceInvoke", memberChoicePanelHideTime);
            }
            else
            {
                HideMemberChoiceInvoke();
            }
            memberChoicePanelActive = false;
        }
    }

    /// <summary>
    /// Closes the panel at once when the guts move misses, but only if it is still open.
    /// </summary>
    void HideMemberChoiceOnMiss(MoveInfo move, GutsCharacterInfo player)
    {
        if (memberChoicePanelActive)
        {
            HideMemberChoiceInvoke();
            memberChoicePanelActive = false;
        }
    }

    /// <summary>
    /// Slides the panel out and clears the U point hide bool set during the guts freeze. It is
    /// called directly and through Invoke by name, so renaming it breaks the delayed hides without
    /// a compiler error.
    /// </summary>
    void HideMemberChoiceInvoke()
    {
        memberChoiceAnimator.SetTrigger(memberChoiceOut);
        structureAnimator.SetBool(uPointHide, false);
        memberChoicePanelActive = false;
    }

    /// <summary>
    /// Deactivates the gutsBlock feedback object.
    /// </summary>
    void HideTempGutsBlock()
    {
        gutsBlock.SetActive(false);
    }

    /// <summary>
    /// Does nothing until both controls scripts are known. Each slider gets current divided by max
    /// gauge points, so the bar, particles and sub-animator flag switch to active only when that
    /// ratio is exactly 1.
    /// </summary>
    void UpdateGutsGauge () {
        if((player1ControlsScript != null) && (player2ControlsScript != null)) {
            player1Slider.value = player1ControlsScript.myInfo.currentGaugePoints / player1ControlsScript.myInfo.maxGaugePoints;
            player2Slider.value = player2ControlsScript.myInfo.currentGaugePoints / player2ControlsScript.myInfo.maxGaugePoints;

            if(player1Slider.value == 1) {
                player1GutsBar.color = activeColor;
                UpdateGutsParticles(true, 1);
                if(subAnimator != null) {
                    subAnimator.SetBool("P1HasGuts", true);
                }
            }
            else {
                player1GutsBar.color = inactiveColor;
                UpdateGutsParticles(false, 1);
                if(subAnimator != null) {
                    subAnimator.SetBool("P1HasGuts", false);
                }
            }

            if(player2Slider.value == 1) {
                player2GutsBar.color = activeColor;
                UpdateGutsParticles(true, 2);
                if(subAnimator != null) {
                    subAnimator.SetBool("P2HasGuts", true);
                }
            }
            else {
                player2GutsBar.color = inactiveColor;
                UpdateGutsParticles(false, 2);
                if(subAnimator != null) {
                    subAnimator.SetBool("P2HasGuts", false);
                }
            }
        }
    }

    /// <summary>
    /// Sets only the "P{n}FullGuts" animator bool. For example, playerNum 2 with active true sets
    /// P2FullGuts to true.
    /// </summary>
    void UpdateGutsParticles (bool active, int playerNum) {
        if(structureAnimator != null) {
            structureAnimator.SetBool("P" + playerNum + "FullGuts", active);
        }
    }

    /// <summary>
    /// Enables the player's first uPointSlots pips and resets the shown count to 0, so that the
    /// coroutine started next counts up from zero to currentUPoint without the gain sound.
    /// </summary>
    void InitializeUPoints (GutsCharacterInfo _player) {
        if (_player.playerNum == 1) {
            for (int i = 0; i < _player.uPointSlots; i++) {
                player1Upoint[i].SetActive(true);
            }
            actualP1Upoints = 0f;
        }
        else if (_player.playerNum == 2) {
            for (int i = 0; i < _player.uPointSlots; i++) {
                player2Upoint[i].SetActive(true);
            }
            actualP2Upoints = 0f;
        }
        UPointGainInitialize(_player);
    }

    void UPointGainInitialize (GutsCharacterInfo _player) {
        StartCoroutine(AddUpoints(_player, true));
    }

    /// <summary>
    /// Each gain starts its own coroutine. Overlapping gains share the stored count, which is
    /// updated only when a coroutine finishes.
    /// </summary>
    void UPointGain (GutsCharacterInfo _player) {
        StartCoroutine(AddUpoints(_player, false));
    }

    /// <summary>
    /// Waits uPointDelay seconds and plays the gain sound unless initializing. It then writes each
    /// count from the stored value up to currentUPoint, inclusive, one per frame. For example,
    /// stored 1 and current 3 writes 1, 2, 3 and stores 3. If current is below the stored value, no
    /// count is written but the lower value is still stored.
    /// </summary>
    IEnumerator AddUpoints (GutsCharacterInfo _player, bool _isInitialize) {
        print("_player.currentUPoint " + _player.currentUPoint);
        print("actualP2Upoints " + actualP2Upoints);

        yield return new WaitForSeconds(uPointDelay);
        if (!_isInitialize) {
            ufe.FireUPointGainAudioFX(_player);
        }
        if (_player.playerNum == 1) {
            structureAnimator.SetBool(isP1UPointAdd, true);
            for (int i = (int)actualP1Upoints; i <= _player.currentUPoint; i++) {
                structureAnimator.SetInteger(uPointP1Add, i);
                yield return new WaitForSeconds(0f);
            }
            actualP1Upoints = _player.currentUPoint;
        }
        else if (_player.playerNum == 2) {
            structureAnimator.SetBool(isP2UPointAdd, true);
            for (int i = (int)actualP2Upoints; i <= _player.currentUPoint; i++) {
                structureAnimator.SetInteger(uPointP2Add, i);
                yield return new WaitForSeconds(0f);
            }
            actualP2Upoints = _player.currentUPoint;
        }
    }

    /// <summary>
    /// Starts SubUpoints, which shows the spent move's icon and counts the pips down.
    /// </summary>
    void UPointUse (GutsCharacterInfo _player, Upoints upoint) {
        StartCoroutine(SubUpoints(_player, upoint));
    }

    /// <summary>
    /// Sets the number of points the failed U move needed before firing the fail trigger, so the
    /// animation can read the value when it plays.
    /// </summary>
    void UMoveFail(GutsCharacterInfo _player, int _uPointRequired)
    {
        structureAnimator.SetInteger(failUPointRequired[_player.playerNum - 1], _uPointRequired);
        structureAnimator.SetTrigger(failUMove[_player.playerNum -1]);
    }

    /// <summary>
    /// Maps each U point move to its icon sprite name. Any value without its own case falls back to
    /// the same sprite as healing.
    /// </summary>
    string UpointSpriteName (Upoints upoint) {
        string upointSpriteName = string.Empty;
        switch (upoint) {
            case Upoints.healing:
                upointSpriteName = "sprt_icones_u_points_cura";
                break;
            case Upoints.throwlimb:
                upointSpriteName = "sprt_icones_u_points_jogar_membro";
                break;
            case Upoints.gutsblock:
                upointSpriteName = "sprt_icones_u_points_defesa_guts_move";
                break;
            case Upoints.dodge:
                upointSpriteName = "sprt_icones_u_points_esquiva";
                break;
            case Upoints.throwobject:
                upointSpriteName = "sprt_icones_u_points_jogar_objeto";
                break;
            case Upoints.fillguts:
                upointSpriteName = "sprt_icones_u_points_upar_barra";
                break;
            default:
                upointSpriteName = "sprt_icones_u_points_cura";
                break;
        }

        return upointSpriteName;
    }

    /// <summary>
    /// A guts block waits 1.5 seconds; other moves play at once. The coroutine writes each count
    /// from one below the stored value down to currentUPoint. For example, stored 3 and current 1
    /// writes 2, then 1, one per frame, and stores 1.
    /// </summary>
    IEnumerator SubUpoints (GutsCharacterInfo _player, Upoints upoint) {
        float _delay;
        if (upoint == Upoints.gutsblock) {
            _delay = 1.5f;
        }
        else {
            _delay = 0f;
        }
        yield return new WaitForSeconds(_delay);

        if (_player.playerNum == 1) {
            player1UpointSprite.spriteName = UpointSpriteName(upoint);
            structureAnimator.SetTrigger(uPointP1FX);
            structureAnimator.SetBool(isP1UPointAdd, false);
            for (int i = (int)actualP1Upoints - 1; i >= _player.currentUPoint; i--) {
                structureAnimator.SetInteger(uPointP1Add, i);
                yield return new WaitForSeconds(0f);
            }
            actualP1Upoints = _player.currentUPoint;
        }
        else if (_player.playerNum == 2) {
            player2UpointSprite.spriteName = UpointSpriteName(upoint);
            structureAnimator.SetTrigger(uPointP2FX);
            structureAnimator.SetBool(isP2UPointAdd, false);
            for (int i = (int)actualP2Upoints - 1; i >= _player.currentUPoint; i--) {
                structureAnimator.SetInteger(uPointP2Add, i);
                yield return new WaitForSeconds(0f);
            }
            actualP2Upoints = _player.currentUPoint;
        }
    }

    /// <summary>
    /// Plays the no-healing intervention animation on interventionAnim.
    /// </summary>
    void NoHealingFX()
    {
        interventionAnim.SetTrigger(interNoHealing);
    }

    /// <summary>
    /// Sets the limb's "Has" bool to false. Nothing happens before InitializeStructures has cached
    /// the animator.
    /// </summary>
    void UpdatePuppetsDismember (GutsCharacterInfo player, Members member, bool debug) {
        if(structureAnimator != null) {
            TriggerPuppetAnimations(player, structureAnimator, member, false);
        }
    }

    /// <summary>
    /// Sets the limb's "Has" bool back to true, with the same guard on structureAnimator.
    /// </summary>
    void UpdatePuppetsHeal (GutsCharacterInfo player, Members member, bool debug) {
        if(structureAnimator != null) {
            TriggerPuppetAnimations(player, structureAnimator, member, true);
        }
    }

    /// <summary>
    /// Stores the arguments in the last* fields, then applies them immediately through PuppetDelay.
    /// </summary>
    void TriggerPuppetAnimations (GutsCharacterInfo player, Animator puppetAnimator, Members member, bool value) {
        lastMember = member;
        lastPlayerNum = player.playerNum;
        lastValue = value;
        lastAnimator = puppetAnimator;
        PuppetDelay();
    }

    /// <summary>
    /// Builds the parameter name from the stored player and limb, for example player 2 with
    /// Members.LegLeft sets "P2HasLegL". Members.None, or any other value, changes nothing.
    /// </summary>
    void PuppetDelay () {
        switch (lastMember) {
            case Members.ArmLeft:
                lastAnimator.SetBool("P" + lastPlayerNum + "HasArmL", lastValue);
            break;
            
            case Members.ArmRight:
                lastAnimator.SetBool("P" + lastPlayerNum + "HasArmR", lastValue);
            break;
            
            case Members.LegLeft:
                lastAnimator.SetBool("P" + lastPlayerNum + "HasLegL", lastValue);
            break;
            
            case Members.LegRight:
                lastAnimator.SetBool("P" + lastPlayerNum + "HasLegR", lastValue);
            break;
        }
    }

    /// <summary>
    /// Slides in the intervention and icon tweens if present, raises OnEnter and opens the banner.
    /// It then sets up the text tween to scroll the tweet across the mask over _tweet.time seconds,
    /// so longer text scrolls faster in the same time.
    /// </summary>
    public void OpenTwitter (TwitterObject _tweet) {
        if (interventionTween != null) {
            interventionTween.PlayForward();
        }
        FireTwitterOpen();
        twitterAnimator.SetTrigger(twitterOpen);
        if (twitterTweenIcon != null) {
            twitterTweenIcon.PlayForward();
        }
        twitterAuthorLabel.text = string.Empty + _tweet.authorText;
        twitterContentLabel.text = string.Empty + _tweet.ContentText;
        // Takes the label's width after the new text is assigned. It is used below to scroll the
        // whole message past the mask.
        twitterTextWidth = twitterContentLabel.width;
        twitterTweenMsg.enabled = true;
        twitterTweenMsg.from.x = tweenXPositionStart;
        // The tween ends left of the mask by its full visible width plus the text width and both
        // padding values. For example, a view of 800, a text width of 400, twitterSpaceToEnd of 20
        // and tweenXPositionEnd of 50 give a to.x of -1270.
        twitterTweenMsg.to.x = -(twitterMask.GetViewSize().x + twitterTextWidth + twitterSpaceToEnd + tweenXPositionEnd);
        twitterTweenMsg.duration = _tweet.time;
        // The tween is reset before playing, so each tweet starts from tweenXPositionStart even if
        // the previous scroll stopped partway.
        twitterTweenMsg.ResetToBeginning();
        twitterTweenMsg.PlayForward();
    }

    /// <summary>
    /// Plays the intervention and icon tweens in reverse if present, raises OnClose and fires the
    /// close trigger. The text tween is left as it is.
    /// </summary>
    public void CloseTwitter () {
        if (interventionTween != null) {
            interventionTween.PlayReverse();
        }
        FireTwitterClose();
        twitterAnimator.SetTrigger(twitterClose);
        if (twitterTweenIcon != null) {
            twitterTweenIcon.PlayReverse();
        }
    }

    void FireTwitterOpen () {
        if (OnEnter != null) {
            OnEnter();
        }
    }

    void FireTwitterClose () {
        if (OnClose != null) {
            OnClose();
        }
    }

    /// <summary>
    /// Detaches from ufe and pauseManager by the same method references used in Awake, so the
    /// surviving components stop calling this destroyed HUD.
    /// </summary>
    void OnDestroy () {
        if(ufe != null) {
            ufe.OnGutsGaugeChange -= UpdateGutsGauge;
            ufe.OnGameBegin -= InitializeBattleNGUI;
            ufe.OnRoundBegins -= ShowBattleNGUIAfterDelay;
            ufe.OnFigherDie -= HideBattleNGUI;
            ufe.OnDismember -= UpdatePuppetsDismember;
            ufe.OnHeal -= UpdatePuppetsHeal;
            ufe.OnCombo -= ShowComboAlert;
            ufe.OnGutsFreezeStart -= HideBattleNGUIGuts;
            ufe.OnGutsFreezeEnd -= ShowBattleNGUIGuts;
            ufe.OnUPointGain -= UPointGain;
            ufe.OnUPointUse -= UPointUse;
            ufe.OnGutsPanelStart -= ShowGutsPanel;
            ufe.OnGutsPanelEnd -= HideGutsPanel;
            ufe.OnGutsPanelStart -= ShowMemberChoicePanel;
            ufe.OnMemberChoiceFinish -= HideMemberChoiceOnHit;
            ufe.OnGutsBlockConfirmed -= BlockConfirmed;
            ufe.OnGutsBlockFailed -= BlockFailed;
            ufe.OnGutsMiss -= HideMemberChoiceOnMiss;
            ufe.OnGutsMemberChosen -= ChooseMember;
            ufe.OnGutsMemberChoiceFailed -= ChooseMemberFailed;
            ufe.OnRandomDismember -= ChooseMemberRandom;
            ufe.OnOpponentAdded -= OpponentAdded;
            ufe.OnTwitterShow -= OpenTwitter;
            ufe.OnTwitterHide -= CloseTwitter;
            ufe.OnUMoveFail -= UMoveFail;
            ufe.OnHazardDismemberType -= OnHazardDismemberType;
            ufe.OnHit -= CloseChooseMemberOnHit;
            ufe.OnNoHealingFX -= NoHealingFX;
        }

        if (pauseManager != null)
        {
            pauseManager.OnEnterScreen -= pauseManager_OnEnterScreen;
            pauseManager.OnExitScreen -= pauseManager_OnExitScreen;
        }
    }
    #endregion

    #region Subscribed System Structs
    /// <summary>
    /// Inspector entry linking a character to its puppet atlas, its alternate color data with color
    /// ID texture, and its per-player part offsets.
    /// </summary>
    [System.Serializable]
    public class PuppetObject {
        public Characters characterID;
        public UIAtlas puppetAtlas;
        public bool enableGreyScale;

        [Space(10)]
        public Texture2D colorID;

        /// <summary>
        /// Its colors list is indexed by the alternate color number that FlowControl holds for each
        /// player slot.
        /// </summary>
        public AltColorManager altColorsData;
        public PuppetPositions puppetsPos;
    }

    /// <summary>
    /// Local positions for the head and four limbs of a puppet. RepositionPuppets reads the player1
    /// set for the left HUD and the player2 set for the right HUD.
    /// </summary>
    [System.Serializable]
    public class PuppetPositions
    {
        [Space(10)]
        public Vector3 player1headTransform;
        public Vector3 player1leftArmTransform;
        public Vector3 player1rightArmTransform;
        public Vector3 player1leftLegTransform;
        public Vector3 player1rightLegTransform;

        [Space(10)]
        public Vector3 player2headTransform;
        public Vector3 player2leftArmTransform;
        public Vector3 player2rightArmTransform;
        public Vector3 player2leftLegTransform;
        public Vector3 player2rightLegTransform;

        [Space(10)]
        public Vector3 pauseheadTransform;
        public Vector3 pauseleftArmTransform;
        public Vector3 pauserightArmTransform;
        public Vector3 pauseleftLegTransform;
        public Vector3 pauserightLegTransform;
    }

    /// <summary>
    /// Three colors making up one skin variant.
    /// </summary>
    [System.Serializable]
    public class ColorSkins {
        public Color color1;
        [Space(2)]
        public Color color2;
        [Space(2)]
        public Color color3;
    }

    /// <summary>
    /// Inspector entry linking a character to the face sprite that the guts move panel copies by
    /// sprite name.
    /// </summary>
    [System.Serializable]
    public class FaceObject {
        public Characters characterID;
        public UISprite faceSprite;
    }
    #endregion
}
