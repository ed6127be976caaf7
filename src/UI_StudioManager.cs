/*
 * Drives the studio presentation around a match by turning events from the start-game and end-game
 * managers into Animator triggers, versus portraits, story-mode opponent progress, end-of-match
 * player panels with awards, and per-player menu highlighting. Start subscribes the handlers and
 * OnDestroy removes the same set. OnSetup has to run before OnShowInterface and the navigation
 * events, because it stores the win flag and fills endGameItems, which the highlight and select
 * handlers index into. In online modes a 20-second countdown runs in Update, and when it expires
 * the end-game manager's online selection check is called.
 */
using UnityEngine;

public class UI_StudioManager : MonoBehaviour
{
    private StartGameManager startGameManager;
    private EndGameManager endGameManager;
    private PauseManager pauseManager;

    [Header("Online")]
    public UILabel[] onlineInfos;

    /// <summary>
    /// Update writes the same countdown value to both labels every frame, so entries 0 and 1 must
    /// exist. OnShowInterface writes nicknames into onlineInfos slots 0 and 1.
    /// </summary>
    public UILabel[] endGameTimerLabel;

    [Header("Studio References")]
    public Animator studioAnimator;

    [Header("Host")]
    public GameObject hostObject;

    // not used
    public Transform hostStartGameTransform;
    public Transform hostVersusModeTransform;
    public Transform hostEndGameTransform;
    public Animator hostAnimator;

    [Header("Characters Versus")]
    public GameObject jackVersus;

    public GameObject marombaAltVersus;
    public GameObject judgeVersus;
    public GameObject questionMarkVersus;
    public UILabel p1NameLabel;
    public UILabel p2NameLabel;

    [Header("Opponents")]
    public UISprite[] opponentsSprites;

    /// <summary>
    /// One animator per opponent slot, driven by SetProgressStatus. There must be at least four, to
    /// match the opponents array. opponentsSprites above is indexed the same way by
    /// SetProgressOpponents.
    /// </summary>
    public Animator[] opponentsAnimators;

    [Header("End Game Navigation")]
    public UI_EndGameItem[] p1EndGameItems;

    public UI_EndGameItem[] p2EndGameItems;
    public UI_EndGameItem[] p1StoryModeWinItems;
    public UI_EndGameItem[] p1StoryModeLoseItems;
    public UI_EndGameItem[] p1EndOnlineGameItems;
    public UI_EndGameItem[] p2EndOnlineGameItems;
    /// <summary>
    /// Holds one row per player (0 and 1), which OnSetup fills from the inspector lists for the
    /// current mode. All navigation handlers index into it by player and item. In story mode only
    /// row 0 is set.
    /// </summary>
    public UI_EndGameItem[][] endGameItems = new UI_EndGameItem[2][];
    public UIGrid[] endGameItemsGrid;

    [Header("Player 1 Info")]
    public UILabel p1_rankLabel;

    public UILabel p1_phraseLabel;
    public UILabel p1_goldTotalLabel;
    public UILabel p1_fansTotalLabel;
    public UILabel p1_goldMatchLabel;
    public UILabel p1_fansMatchLabel;
    public UILabel p1_charnameLabel;
    public UILabel p1_rankProgressLabel;
    public UISprite p1_rankSlider;
    public UISprite p1_headSprite;
    [Header("Player 2 Info")]
    public UILabel p2_rankLabel;

    public UILabel p2_phraseLabel;
    public UILabel p2_goldTotalLabel;
    public UILabel p2_fansTotalLabel;
    public UILabel p2_goldMatchLabel;
    public UILabel p2_fansMatchLabel;
    public UILabel p2_charnameLabel;
    public UILabel p2_rankProgressLabel;
    public UISprite p2_rankSlider;
    public UISprite p2_headSprite;

    public GameObject p2_infos;

    /// <summary>
    /// GetAtlasByChar indexes this array in a fixed character order, so it needs at least nine
    /// entries in that order.
    /// </summary>
    public UIAtlas[] memberAtlas;
    /// <summary>
    /// SetP1Infos captures the popularity level here before it calls CheckPopularity, and both the
    /// rank label and the phrase use this captured value.
    /// </summary>
    private int actualP1Rank;

    private LanguageManager lang;
    /// <summary>
    /// Prefix joined to the rank to build the popularity table row key, for example rank 3 gives
    /// "Popularity_3".
    /// </summary>
    private const string popularity = "Popularity_";

    [Header("Awards")]
    public GameObject prefabAward;

    public Transform p1AwardTransform;
    public Transform p2AwardTransform;

    [Header("Popups")]
    public GameObject popupExit;

    private Animator popupExitAnim;
    private AchievementManager achievementManager;

    //triggers
    private int showProgressTrigger = Animator.StringToHash("ShowProgress");

    /// <summary>
    /// These hashes are computed once when the component is constructed, so SetTrigger receives
    /// ints. Each string must match a trigger parameter name on the Animator it is sent to.
    /// </summary>
    private int hideProgressTrigger = Animator.StringToHash("HideProgress");
    private int showSkipTrigger = Animator.StringToHash("ShowSkip");
    private int hideSkipTrigger = Animator.StringToHash("HideSkip");
    private int clearedOpponentTrigger = Animator.StringToHash("ClearedOpponent");
    private int hiddenOpponentTrigger = Animator.StringToHash("HiddenOpponent");
    private int nextOpponentTrigger = Animator.StringToHash("NextOpponent");
    private int showThanksTrigger = Animator.StringToHash("ShowThanks");
    private int showStoryWinTrigger = Animator.StringToHash("ShowStoryWin");
    private int showStoryLoseTrigger = Animator.StringToHash("ShowStoryLose");
    private int showVersusEndTrigger = Animator.StringToHash("ShowVersusEnd");
    private int showSingleEndTrigger = Animator.StringToHash("ShowSingleEnd");
    private int hideEnd = Animator.StringToHash("HideEnd");
    private int showStoryFinalTrigger = Animator.StringToHash("ShowStoryFinal");
    private int showOnlineEndTrigger = Animator.StringToHash("ShowOnlineEnd");

    //popup triggers
    private int popupOpen = Animator.StringToHash("open");

    /// <summary>
    /// The open and close hashes go to the exit popup's own Animator, not to studioAnimator.
    /// </summary>
    private int popupClose = Animator.StringToHash("close");

    /// <summary>
    /// Holds the four story opponents. GetG2UOpponentsData fills it and SetProgressOpponents reads
    /// it. Its length, set in Start, also fixes how many slots SetProgressStatus walks.
    /// </summary>
    private Characters[] opponents;

    //navigation highlight
    private int[] lastIndex = new int[2];

    /// <summary>
    /// Seconds left on the online end-game countdown; OpenEndGameTimer resets it to 20 and Update
    /// lowers it. lastIndex above remembers the last highlighted item for each player.
    /// </summary>
    public float _timer = 20f;

    /// <summary>
    /// OnSetup sets this, and OnShowInterface later reads it to choose the story win or lose
    /// trigger.
    /// </summary>
    private bool storyModeWin;

    /// <summary>
    /// Gates the countdown in Update. OpenEndGameTimer sets it and TimeOut clears it, so the
    /// timeout fires once per countdown.
    /// </summary>
    private bool timerDown = false;

    private void Start()
    {
        // Each manager is found once here, and the subscriptions below need the start-game and
        // end-game managers to exist in the scene.
        startGameManager = FindObjectOfType<StartGameManager>();
        endGameManager = FindObjectOfType<EndGameManager>();
        achievementManager = FindObjectOfType<AchievementManager>();
        pauseManager = FindObjectOfType<PauseManager>();

        //listeners to game manager
        startGameManager.OnShowProgress += OnShowProgress;
        startGameManager.OnHideProgress += OnHideProgress;
        startGameManager.OnShowSkip += OnShowSkip;
        startGameManager.OnHideSkip += OnHideSkip;
        endGameManager.OnShowInterface += OnShowInterface;
        endGameManager.OnShowStoryFinal += OnShowStoryFinal;
        endGameManager.OnSetup += OnSetup;
        endGameManager.OnChangeSelected += OnChangeSelected;
        endGameManager.OnSelectButton += OnSelectButton;
        endGameManager.OnDeselectButton += OnDeselectButton;
        endGameManager.OnEnterScreen += OnEnterScreen;
        endGameManager.OnShowPopupExitOpen += EndGameManager_OnShowPopupExitOpen;
        endGameManager.OnShowPopupExitClose += EndGameManager_OnShowPopupExitClose;

        opponents = new Characters[4];

        // LanguageManager is created only if none is set yet. SetP1Infos and SetP2Infos look up
        // every result and phrase text through it.
        if (lang == null)
        {
            lang = new LanguageManager();
        }
    }

    private void Update()
    {
        if (timerDown)
        {
            // The labels show only the integer part. The cast truncates toward zero, so 19.7 shows
            // 19, and -0.2 on the expiring frame still shows 0 while TimeOut fires.
            _timer -= Time.deltaTime;

            endGameTimerLabel[0].text = ((int)_timer).ToString();
            endGameTimerLabel[1].text = ((int)_timer).ToString();

            if (_timer < 0)
            {
                TimeOut();
            }
        }
    }

    /// <summary>
    /// Restarts the countdown at 20 seconds and writes both labels at once, so they do not show an
    /// old value until the next Update.
    /// </summary>
    private void OpenEndGameTimer()
    {
        timerDown = true;
        _timer = 20f;
        endGameTimerLabel[0].text = ((int)_timer).ToString();
        endGameTimerLabel[1].text = ((int)_timer).ToString();
    }

    private void EndGameManager_OnShowPopupExitClose()
    {
        popupExit.SetActive(false);
        // The Animator is fetched on first use and cached in a field that the open and close
        // handlers share.
        if (popupExitAnim == null)
        {
            popupExitAnim = popupExit.GetComponent<Animator>();
        }
        popupExitAnim.SetTrigger(popupClose);
    }

    private void EndGameManager_OnShowPopupExitOpen()
    {
        // The popup is activated before the open trigger is sent to its Animator.
        popupExit.SetActive(true);
        if (popupExitAnim == null)
        {
            popupExitAnim = popupExit.GetComponent<Animator>();
        }
        popupExitAnim.SetTrigger(popupOpen);
    }

    /// <summary>
    /// Removes exactly the handlers Start added, so the managers stop calling into this component
    /// once it is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        startGameManager.OnShowProgress -= OnShowProgress;
        startGameManager.OnHideProgress -= OnHideProgress;
        startGameManager.OnShowSkip -= OnShowSkip;
        startGameManager.OnHideSkip -= OnHideSkip;
        endGameManager.OnShowInterface -= OnShowInterface;
        endGameManager.OnShowStoryFinal -= OnShowStoryFinal;
        endGameManager.OnSetup -= OnSetup;
        endGameManager.OnChangeSelected -= OnChangeSelected;
        endGameManager.OnSelectButton -= OnSelectButton;
        endGameManager.OnDeselectButton -= OnDeselectButton;
        endGameManager.OnEnterScreen -= OnEnterScreen;
        endGameManager.OnShowPopupExitOpen -= EndGameManager_OnShowPopupExitOpen;
        endGameManager.OnShowPopupExitClose -= EndGameManager_OnShowPopupExitClose;
    }

    private void OnShowProgress(Characters _p1CharacterID, Characters _p2CharacterID)
    {
        // In the double-fight section the opponent shows as a question mark with "?" as its name.
        // Otherwise only characters with a versus object get a portrait and name, and the other
        // cases leave the screen as it was.
        if (Singleton<FlowControl>.instance.doubleFightSection)
        {
            questionMarkVersus.SetActive(true);
            p2NameLabel.text = "?";
        }
        else
        {
            switch (_p2CharacterID)
            {
                case Characters.None:
                    break;

                case Characters.Jack:
                    jackVersus.SetActive(true);
                    p2NameLabel.text = "Jack Slumber";
                    break;

                case Characters.Maromba:
                    marombaAltVersus.SetActive(true);
                    p2NameLabel.text = "Father Maromba";
                    break;

                case Characters.Svet:
                    break;

                case Characters.Miranda:
                    break;

                case Characters.Risa:
                    break;

                case Characters.Samuel:
                    break;

                case Characters.Shao:
                    break;

                case Characters.Ana:
                    break;

                case Characters.DBJudge:
                    judgeVersus.SetActive(true);
                    p2NameLabel.text = "DB Judge";
                    break;

                default:
                    break;
            }
        }
        // The P1 name label is always set to this fixed string, whatever _p1CharacterID holds.
        p1NameLabel.text = "Father Maromba";
        studioAnimator.SetTrigger(showProgressTrigger);
        UpdateHostPosition(hostStartGameTransform);
        // Must run before SetProgressOpponents, which reads the opponents array this call fills.
        GetG2UOpponentsData();

        // Invoke finds the method by its name string, so renaming SetProgressStatus breaks this
        // call without a compile error. The call runs 0.1 s later, after the progress trigger has
        // been sent.
        Invoke("SetProgressStatus", 0.1f);
        SetProgressOpponents();
    }

    private void OnHideProgress(Characters _p1CharacterID, Characters _p2CharacterID)
    {
        // Both character arguments are ignored; only the hide trigger is sent.
        studioAnimator.SetTrigger(hideProgressTrigger);
    }

    private void OnShowSkip()
    {
        studioAnimator.SetTrigger(showSkipTrigger);
        print("Skip Triggered");
    }

    private void OnHideSkip()
    {
        studioAnimator.SetTrigger(hideSkipTrigger);
        print("Skip Hide Triggered");
    }

    private void OnShowStoryFinal()
    {
        studioAnimator.SetTrigger(showStoryFinalTrigger);
    }

    private void OnShowInterface(EndGameState _endGameState, ControlsScript _controlsScript)
    {
        // The end-screen layout is chosen only in the Navigation state. Single-player modes fill
        // only the P1 panel, while local versus and online fill both panels.
        if (_endGameState == EndGameState.Navigation)
        {
            if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_IA)
            {
                studioAnimator.SetTrigger(showSingleEndTrigger);
                UpdateHostPosition(hostEndGameTransform);
                UpdatePlayerInfoSingle();
            }
            else if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
            {
                //is storymode win or lose
                if (storyModeWin)
                {
                    // storyModeWin comes from OnSetup, so OnSetup must have run for this match
                    // first.
                    studioAnimator.SetTrigger(showStoryWinTrigger);
                    UpdateHostPosition(hostEndGameTransform);
                }
                else
                {
                    studioAnimator.SetTrigger(showStoryLoseTrigger);
                    UpdateHostPosition(hostEndGameTransform);
                }

                UpdatePlayerInfoSingle();
            }
            else if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus)
            {
                studioAnimator.SetTrigger(showVersusEndTrigger);
                UpdateHostPosition(hostVersusModeTransform);
                UpdatePlayerInfoVersus();
            }
            else if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
                     Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
            {
                studioAnimator.SetTrigger(showOnlineEndTrigger);
                UpdateHostPosition(hostVersusModeTransform);
                UpdatePlayerInfoVersus();

                //set 2 players nicknames
                if (MatchmakingController.Instance != null)
                {
                    if (MatchmakingController.Instance.mySelf != null)
                    {
                        // isClient picks the slot. The host writes its own nickname to slot 0 and
                        // the opponent's to slot 1, and the client does the reverse, so each slot
                        // shows the same player on both machines.
                        onlineInfos[MatchmakingController.Instance.isClient ? 1 : 0].text = MatchmakingController.Instance.mySelf.nickName;
                    }
                    if (MatchmakingController.Instance.opponent != null)
                    {
                        onlineInfos[MatchmakingController.Instance.isClient ? 0 : 1].text = MatchmakingController.Instance.opponent.nickName;
                    }
                }
            }
        }
        // This check sits outside the Navigation branch, so in online modes every OnShowInterface
        // call, whatever its state, restarts the countdown at 20 seconds.
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
                     Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            OpenEndGameTimer();
        }
    }

    /// <summary>
    /// Clears timerDown first, so the countdown does not fire again. In online modes it then calls
    /// the end-game manager's CheckSelectionOnline, whose boolean result is only logged.
    /// </summary>
    private void TimeOut()
    {
        print("TimeOUT");
        timerDown = false;
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineNormal ||
                     Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            bool caused = endGameManager.CheckSelectionOnline();
            Debug.Log("Player caused timeout = " + caused);
        }
    }

    private void UpdateHostPosition(Transform _newHostTransform)
    {
    }

    private void UpdatePlayerInfoSingle()
    {
        SetP1Infos();
    }

    /// <summary>
    /// Used by local versus and online. SetP2Infos fills the P2 panel but hides its info block
    /// outside the online modes.
    /// </summary>
    private void UpdatePlayerInfoVersus()
    {
        SetP1Infos();
        SetP2Infos();
    }

    private void SetP1Infos()
    {
        // Read before CheckPopularity(false) below, so the rank label and phrase show the level
        // held when the panel was built, even if that call moves it.
        actualP1Rank = Singleton<FlowControl>.instance.popularityLevel;

        //player name
        if (endGameManager.winner.playerNum == 1)
        {
            // If player 1 won, the P1 panel shows the winner's name with the result1 text;
            // otherwise it shows the loser's name with result2. SetP2Infos makes the opposite
            // choice.
            p1_charnameLabel.text = endGameManager.winner.characterName + " " + lang.UIGetRow("endgame_result1")._TEXT;
            //player head sprite
            p1_headSprite.atlas = GetAtlasByChar(endGameManager.winner.characterID);
        }
        else
        {
            p1_charnameLabel.text = endGameManager.loser.characterName + " " + lang.UIGetRow("endgame_result2")._TEXT;
            p1_headSprite.atlas = GetAtlasByChar(endGameManager.loser.characterID);
        }
        //phrase
        p1_phraseLabel.text = lang.UIGetRow(Google2u.G2U_Popularity.Instance.GetRow(popularity + actualP1Rank)._Name)._TEXT;
        //gold total
        p1_goldTotalLabel.text = Singleton<FlowControl>.instance.GetTotalMoney().ToString();
        //fans total
        p1_fansTotalLabel.text = Singleton<FlowControl>.instance.GetTotalFans().ToString();

        //update status
        Singleton<FlowControl>.instance.CheckPopularity(false);
        // The fans needed for the next rank are read after CheckPopularity(false) has refreshed
        // the status. The same value is the denominator of the slider below.
        long fansToNextRank = Singleton<FlowControl>.instance.GetNextPopularityValue();
        //3:4 - numbers of fans - target of next fan (fans needed to a rank up)
        p1_rankProgressLabel.text = Singleton<FlowControl>.instance.GetTotalFans() + " / " + fansToNextRank;
        // Multiplying by 100 and then dividing by 100 cancel out, so the fill is total fans over
        // the target. For example, 250 fans toward 1000 gives 25, then 0.25.
        float progress = (((Singleton<FlowControl>.instance.GetTotalFans() * 100f) / fansToNextRank));
        progress = progress / 100;
        p1_rankSlider.fillAmount = progress;
        p1_rankLabel.text = actualP1Rank.ToString();

        //award
        //add awards gains to P1
        int fanAwardGained = 0;
        int moneyAwardGained = 0;
        // Drains P1's award list: each pass creates one award entry under p1AwardTransform and
        // adds its fans and money to the match totals. The loop can only end when GetAwardP1 takes
        // items off that list, so a later call finds it empty unless new awards were added.
        while (achievementManager.GetAwardListP1().Count > 0)
        {
            GameObject awardObject = Instantiate(prefabAward, p1AwardTransform, false);
            AwardObject awarditem = achievementManager.GetAwardP1();
            fanAwardGained += awarditem.gainFans;
            moneyAwardGained += awarditem.gainMoney;
            awardObject.GetComponent<UI_AwardItem>().UpdateAwardInfo(awarditem.description, awarditem.gainFans.ToString(),
                awarditem.gainMoney.ToString(), awarditem.isFirstTime);
        }
        // The match labels show only the award gains summed above, so with no awards both read 0.
        p1_fansMatchLabel.text = fanAwardGained.ToString();
        p1_goldMatchLabel.text = moneyAwardGained.ToString();
    }

    private void SetP2Infos()
    {
        //player name
        if (endGameManager.winner.playerNum == 1)
        {
            // Mirrors SetP1Infos. When player 1 won, P2 shows the loser with result2; otherwise it
            // shows the winner with result1.
            p2_charnameLabel.text = endGameManager.loser.characterName + " " + lang.UIGetRow("endgame_result2")._TEXT;
            p2_headSprite.atlas = GetAtlasByChar(endGameManager.loser.characterID);
        }
        else
        {
            p2_charnameLabel.text = endGameManager.winner.characterName + " " + lang.UIGetRow("endgame_result1")._TEXT;
            p2_headSprite.atlas = GetAtlasByChar(endGameManager.winner.characterID);
        }

        // The P2 info block is hidden in every mode except the online ones.
        if (Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineNormal &&
            Singleton<FlowControl>.instance.gameMode != GameModeType.Multiplayer_OnlineRanked)
        {
            p2_infos.SetActive(false);
        }

        //award
        //add awards gains to P2
        int fanAwardGained = 0;
        int moneyAwardGained = 0;
        // Same draining loop as for P1, using P2's list and p2AwardTransform. The totals are
        // written to the P2 match labels in every mode.
        while (achievementManager.GetAwardListP2().Count > 0)
        {
            GameObject awardObject = Instantiate(prefabAward, p2AwardTransform, false);
            AwardObject awarditem = achievementManager.GetAwardP2();
            fanAwardGained += awarditem.gainFans;
            moneyAwardGained += awarditem.gainMoney;
            awardObject.GetComponent<UI_AwardItem>().UpdateAwardInfo(awarditem.description, awarditem.gainFans.ToString(),
                awarditem.gainMoney.ToString(), awarditem.isFirstTime);
        }
        p2_fansMatchLabel.text = fanAwardGained.ToString();
        p2_goldMatchLabel.text = moneyAwardGained.ToString();
    }

    /// <summary>
    /// Maps a character to its head atlas by a fixed index, from Jack at 0 to DBJudge at 8. None
    /// and any unlisted value fall back to index 0, so memberAtlas must follow this order.
    /// </summary>
    private UIAtlas GetAtlasByChar(Characters _char)
    {
        switch (_char)
        {
            case Characters.Jack:
                return memberAtlas[0];

            case Characters.Maromba:
                return memberAtlas[1];

            case Characters.Svet:
                return memberAtlas[2];

            case Characters.Miranda:
                return memberAtlas[3];

            case Characters.Risa:
                return memberAtlas[4];

            case Characters.Samuel:
                return memberAtlas[5];

            case Characters.Shao:
                return memberAtlas[6];

            case Characters.Ana:
                return memberAtlas[7];

            case Characters.DBJudge:
                return memberAtlas[8];

            default:
                return memberAtlas[0];
        }
    }

    private void OnSetup(GameModeType _gameMode, bool _win)
    {
        // Stored for OnShowInterface, which reads it only in story mode.
        storyModeWin = _win;

        if (_gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            if (_win)
            {
                // Story mode fills only player 0's row, from the win or the lose list, and
                // activates every item in it.
                endGameItems[0] = new UI_EndGameItem[p1StoryModeWinItems.Length];
                for (int i = 0; i < p1StoryModeWinItems.Length; i++)
                {
                    endGameItems[0][i] = p1StoryModeWinItems[i];
                    endGameItems[0][i].gameObject.SetActive(true);
                }
                // At story section 10 the item at index 1 is hidden again right after activation,
                // so the win list needs at least two items.
                if (Singleton<FlowControl>.instance.storyModeSection == 10)
                {
                    endGameItems[0][1].gameObject.SetActive(false);
                }
            }
            else
            {
                endGameItems[0] = new UI_EndGameItem[p1StoryModeLoseItems.Length];
                for (int i = 0; i < p1StoryModeLoseItems.Length; i++)
                {
                    endGameItems[0][i] = p1StoryModeLoseItems[i];
                    endGameItems[0][i].gameObject.SetActive(true);
                }
            }
        }
        else
        {
            // Other modes fill both rows, but the loop runs over P1's length. p2EndGameItems must
            // therefore hold at least as many items, and any extra slots in row 1 stay null.
            endGameItems[0] = new UI_EndGameItem[p1EndGameItems.Length];
            endGameItems[1] = new UI_EndGameItem[p2EndGameItems.Length];
            for (int i = 0; i < p1EndGameItems.Length; i++)
            {
                endGameItems[0][i] = p1EndGameItems[i];
                endGameItems[1][i] = p2EndGameItems[i];
                endGameItems[0][i].gameObject.SetActive(true);
                endGameItems[1][i].gameObject.SetActive(true);
            }

            // The grids are repositioned after activation, so the layout counts the items just
            // switched on. The story branch does not reposition them.
            endGameItemsGrid[0].Reposition();
            endGameItemsGrid[1].Reposition();
        }
    }

    private void SetProgressOpponents()
    {
        for (int i = 0; i < opponents.Length; i++)
        {
            //question mark
            if (i == 2)
            {
                // Slot 2 always shows the question-mark sprite, whatever opponent the table lists
                // there.
                opponentsSprites[i].spriteName = "img_question";
            }
            else
            {
                // Characters without a case here keep whatever sprite the slot already had.
                switch (opponents[i])
                {
                    case Characters.None:
                        break;

                    case Characters.Jack:
                        opponentsSprites[i].spriteName = "img_jack";
                        break;

                    case Characters.Maromba:
                        opponentsSprites[i].spriteName = "img_altmaromba";
                        break;

                    case Characters.Svet:
                        break;

                    case Characters.Miranda:
                        break;

                    case Characters.Risa:
                        break;

                    case Characters.Samuel:
                        break;

                    case Characters.Shao:
                        break;

                    case Characters.Ana:
                        break;

                    case Characters.DBJudge:
                        opponentsSprites[i].spriteName = "img_judge";
                        break;

                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// storyModeSection minus 6 gives the 1-based position of the current opponent. For section 8,
    /// slot 0 is marked cleared, slot 1 next and slots 2 and 3 hidden. Sections 7 to 10 keep every
    /// index inside the four animators: section 7 clears none and section 10 hides none.
    /// </summary>
    private void SetProgressStatus()
    {
        //build cleared opponents
        for (int i = 0; i < Singleton<FlowControl>.instance.storyModeSection - 6 - 1; i++)
        {
            opponentsAnimators[i].SetTrigger(clearedOpponentTrigger);
        }
        //build next opponent anim
        opponentsAnimators[Singleton<FlowControl>.instance.storyModeSection - 6 - 1].SetTrigger(nextOpponentTrigger);
        //build hidden opponents
        for (int i = Singleton<FlowControl>.instance.storyModeSection - 6; i < opponents.Length; i++)
        {
            opponentsAnimators[i].SetTrigger(hiddenOpponentTrigger);
        }
    }

    /// <summary>
    /// Reads the story table rows Op_7 to Op_10, one per opponent slot, matching the sections that
    /// SetProgressStatus handles. For each row it parses the column for P1's selected character
    /// into a Characters value.
    /// </summary>
    private void GetG2UOpponentsData()
    {
        for (int i = 0; i < opponents.Length; i++)
        {
            // (i + 1) + 6 turns slot 0 into 7 and slot 3 into 10.
            Google2u.G2U_StoryRow G2URow = Google2u.G2U_Story.Instance.GetRow("Op_" + ((i + 1) + 6).ToString());
            switch (Singleton<FlowControl>.instance.selectedCharP1)
            {
                case Characters.Jack:
                    // Enum.Parse throws if the cell text is not the name of a Characters member.
                    opponents[i] = (Characters)System.Enum.Parse(typeof(Characters), G2URow._Story_Jack);
                    break;

                case Characters.Maromba:
                    opponents[i] = (Characters)System.Enum.Parse(typeof(Characters), G2URow._Story_Maromba);
                    break;

                // For characters with no column handled here the slot keeps its previous value.
                // The default case logs once per slot, so four times per call.
                case Characters.Svet:
                    break;

                case Characters.Miranda:
                    break;

                case Characters.Risa:
                    break;

                case Characters.Samuel:
                    break;

                case Characters.Shao:
                    break;

                case Characters.Ana:
                    break;

                case Characters.DBJudge:
                    break;

                default:
                    Debug.LogError("Warning! Story Mode - P1 selected character is " + Singleton<FlowControl>.instance.selectedCharP1 +
                        ". If that is not None, a case should be added in code.");
                    break;
            }
        }
    }

    /// <summary>
    /// Unhighlights the item remembered for this player, highlights the new one and stores its
    /// index. OnSetup must already have filled this player's row, and lastIndex must point inside
    /// it.
    /// </summary>
    public void OnChangeSelected(int _player, int _index)
    {
        //turn off previous
        print("Turning OFF " + lastIndex[_player]);
        print("Turning ON " + _index);
        endGameItems[_player][lastIndex[_player]].Highlight(false);
        //turn on current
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

    public void OnEnterScreen(int _player, int _index)
    {
        // Resetting to 0 means the next OnChangeSelected unhighlights the first item of this
        // player's row.
        lastIndex[_player] = 0;
        // Story and online modes highlight after a 1 s Invoke. The delayed methods use lastIndex
        // rather than _index, so they light whatever item is remembered by then, which is 0 unless
        // OnChangeSelected ran in between.
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            //for some reason, story mode is messing enter highlight
            Invoke("DelayedEnterHighlight", 1f);
        }
        else if (Singleton<FlowControl>.instance.GetGeneralGameType() == GeneralGameType.Online)
        {
            // The online version also lights row 1, which OnSetup fills outside story mode.
            Invoke("DelayedEnterHighlightOnline", 1f);
        }
        else
        {
            endGameItems[_player][_index].Highlight(true);
        }
    }

    /// <summary>
    /// Story mode has only row 0, so only that row is lit.
    /// </summary>
    private void DelayedEnterHighlight()
    {
        endGameItems[0][lastIndex[0]].Highlight(true);
    }

    private void DelayedEnterHighlightOnline()
    {
        endGameItems[0][lastIndex[0]].Highlight(true);
        endGameItems[1][lastIndex[1]].Highlight(true);
    }
}
