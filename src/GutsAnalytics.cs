/*
 * Counts gameplay, menu and tutorial events and reports them as GameAnalytics design events.
 * SignEvents looks up the fight engine and the menu, character, stage and tutorial managers in the
 * scene, then subscribes handlers that bump counters. Fight counters are sent and zeroed by
 * SendTrackingToAnalytics when a fight ends. Menu, selection, hazard, tutorial and U-point
 * counters are sent and zeroed by SessionEnding, which runs on quit, stage selection, tutorial
 * completion, fight end and destroy. Story-mode Start, Fail and Complete progression events go
 * through GA_Progression. Update turns elapsed time and the dismember count into a blood figure.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


using GameAnalyticsSDK;
using GameAnalyticsSDK.Events;

public class GutsAnalytics : MonoBehaviour
{
    //  SetEvents
    int dismembersTotal = 0;
    int dismemberLeftArm = 0;
    int dismemberRightArm = 0;
    int dismemberLeftLeg = 0;
    int dismemberRightLeg = 0;
    int normalHitsConected = 0;
    int gutsMoveTotal = 0;
    int gutsMoveConected = 0;
    int jump = 0;
    /// <summary>
    /// Blood total for the current fight. SetValue adds 10 per normal hit and 100 per connected
    /// guts move; the time-based bloodPerSeconds is added just before the total is sent.
    /// </summary>
    int bloodLost = 0;
    /// <summary>
    /// Overwritten every frame by Update from elapsed time and dismember count, not accumulated
    /// across frames.
    /// </summary>
    float bloodPerSeconds = 0f;
    /// <summary>
    /// Fixed blood amounts: per normal hit, per connected guts move, and per second per dismember
    /// in Update.
    /// </summary>
    const int hitBloodValue = 10;
    const int gutsHitBloodValue = 100;
    const int hitPerSecondBloodValue = 3;

    /// <summary>
    /// Set when a story-mode fight begins so that Start is sent only once per run; cleared when the
    /// run is quit or completed, or by any fight in another mode.
    /// </summary>
    bool isStoryMode = false;

    /// <summary>
    /// Main-menu choice counters, one per handled MainMenuSelectables case. They persist across
    /// fights and are sent and zeroed only by SessionEnding.
    /// </summary>
    int menuClickOnline = 0;
    int menuClickVersus = 0;
    int menuClickStory = 0;
    int menuClickGutsWarmUp = 0;
    int menuClickVip = 0;
    int menuClickSoloShow= 0;
    int menuClickGutsChallenges = 0;
    int menuClickOptions = 0;
    int menuClickSpinOff = 0;
    int menuClickHowToPlay = 0;
    int menuClickExit = 0;
    int menuClickTutorial = 0;
    int menuClickWishlist = 0;

    /// <summary>
    /// Character-pick counters. Picks by either player add to the same counter for that character.
    /// </summary>
    int charClickJack = 0;
    int charClickMaromba = 0;
    int charClickSvet= 0;
    int charClickMiranda = 0;
    int charClickRisa = 0;
    int charClickSamuel = 0;
    int charClickShao = 0;
    int charClickAna = 0;
    int charClickDBJudge = 0;

    /// <summary>
    /// Stage-pick counters. A stage pick also triggers SessionEnding at once.
    /// </summary>
    int stageClickLastResort = 0;
    int stageClickTroningStage = 0;
    int stageClickGoryland = 0;
    int stageClickVIPGig = 0;
    int stageClickCrimsonStreet = 0;

    /// <summary>
    /// Tutorial start and completion counts. Completion flushes immediately, while a start waits
    /// for the next flush.
    /// </summary>
    int tutorialInit = 0;
    int tutorialEnding = 0;

    /// <summary>
    /// Members lost by each player in the current fight, in order. SetEndingFight sends one event
    /// per entry with its index, then clears the list.
    /// </summary>
    List<string> p1Dismembers;
    List<string> p2Dismembers;

    /// <summary>
    /// Per-player guts-move counts. Moves are counted in Ufe_OnGutsMove and connects in
    /// Ufe_OnDismember; ResetValues zeroes all four after each fight report.
    /// </summary>
    int p1GutsMove = 0;
    int p1GutsMoveConnect = 0;
    int p2GutsMove = 0;
    int p2GutsMoveConnect = 0;

    /// <summary>
    /// Dismembers caused by each hazard, keyed by hazard id. These are session counters flushed by
    /// SessionEnding.
    /// </summary>
    int hazardSaw1 = 0;
    int hazardRolodrill= 0;
    int hazardSaw2 = 0;
    int hazardViking = 0;
    int hazardRollercoaster = 0;
    int hazardHat = 0;
    int hazardLaser = 0;
    int hazardSidefire = 0;
    int hazardSidecar = 0;
    int hazardSawcar = 0;
    int hazardShookBall = 0;

    /// <summary>
    /// Counts of each U-point action used by either player. These are session counters flushed by
    /// SessionEnding.
    /// </summary>
    int upointHealing = 0;
    int upointthrowlimb = 0;
    int upointgutsblock = 0;
    int upointdodge = 0;
    int upointthrowobject = 0;
    int upointfillguts = 0;

    //  SetEvents
    UFE ufe;

    MainMenuManager mainMenuManager;

    CharSelectManager charSelectManager;

    StageSelectManager stageSelectManager;

    TutorialManager tutorialManager;

    /// <summary>
    /// Stays true until the first fight of this component's lifetime begins. That fight sends a
    /// single "1Fight:&lt;mode&gt;" event; nothing sets the flag back to true.
    /// </summary>
    private bool isFirstFight = true;

    /// <summary>
    /// The dismember lists are created here, so Ufe_OnDismember and SetEndingFight need Start to
    /// have run first.
    /// </summary>
    void Start ()
    {
        p1Dismembers = new List<string>();
        p2Dismembers = new List<string>();
    }

    /// <summary>
    /// Unsubscribes from the previously stored objects first, so calling this again does not stack
    /// duplicate handlers. It then finds each manager anew and subscribes only to those present;
    /// any manager absent from the scene stays null and its events are skipped.
    /// </summary>
    public void SignEvents()
    {
        UnsignedEvents();

        ufe = FindObjectOfType<UFE>();
        mainMenuManager = FindObjectOfType<MainMenuManager>();
        charSelectManager = FindObjectOfType<CharSelectManager>();
        stageSelectManager = FindObjectOfType<StageSelectManager>();
        tutorialManager = FindObjectOfType<TutorialManager>();

        if (ufe != null)
        {
            ufe.OnJump += Ufe_OnJump;
            ufe.OnGutsMove += Ufe_OnGutsMove;
            ufe.OnDismember += Ufe_OnDismember;
            ufe.OnHazardDismemberType += Ufe_OnHazardDismemberType;
            ufe.OnGameBegin += Ufe_OnGameBegin;
            ufe.OnGameEnds += Ufe_OnGameEnds;
            ufe.OnGutsBlockConfirmed += Ufe_OnGutsBlockConfirmed;
            ufe.OnUPointUse += Ufe_OnUPointUse;
            ufe.OnQuit += Ufe_OnQuit;
        }

        if (mainMenuManager != null)
        {
            mainMenuManager.OnSelectButton += MainMenuManager_OnSelectButton;
        }

        if (charSelectManager != null)
        {
            charSelectManager.OnSelectAllButtons += CharSelectManager_OnSelectAllButtons;
        }

        if (stageSelectManager != null)
        {
            stageSelectManager.OnSelectAllButtons += StageSelectManager_OnSelectAllButtons;
        }

        if (tutorialManager != null)
        {
            tutorialManager.OnCompleteTutorial += TutorialManager_OnCompleteTutorial;
            tutorialManager.OnStartTutorial += TutorialManager_OnStartTutorial;
        }
    }

    void StageSelectManager_OnSelectButton(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage)
    {
        SessionEnding();
    }

    /// <summary>
    /// Removes every handler SignEvents adds, from the references stored by the last SignEvents
    /// call. Null references are skipped, so this is harmless before the first SignEvents.
    /// </summary>
    public void UnsignedEvents()
    {
        if (ufe != null)
        {
            ufe.OnJump -= Ufe_OnJump;
            ufe.OnGutsMove -= Ufe_OnGutsMove;
            ufe.OnDismember -= Ufe_OnDismember;
            ufe.OnHazardDismemberType -= Ufe_OnHazardDismemberType;
            ufe.OnGameBegin -= Ufe_OnGameBegin;
            ufe.OnGameEnds -= Ufe_OnGameEnds;
            ufe.OnGutsBlockConfirmed -= Ufe_OnGutsBlockConfirmed;
            ufe.OnUPointUse -= Ufe_OnUPointUse;
            ufe.OnQuit -= Ufe_OnQuit;
        }

        if (mainMenuManager != null)
        {
            mainMenuManager.OnSelectButton -= MainMenuManager_OnSelectButton;
        }

        if (charSelectManager != null)
        {
            charSelectManager.OnSelectAllButtons -= CharSelectManager_OnSelectAllButtons;
        }

        if (stageSelectManager != null)
        {
            stageSelectManager.OnSelectAllButtons -= StageSelectManager_OnSelectAllButtons;
        }

        if (tutorialManager != null)
        {
            tutorialManager.OnCompleteTutorial -= TutorialManager_OnCompleteTutorial;
            tutorialManager.OnStartTutorial -= TutorialManager_OnStartTutorial;
        }
    }

    /// <summary>
    /// Flushes pending session counters before the component is destroyed. Fight counters are not
    /// sent here.
    /// </summary>
    void OnDestroy()
    {
        SessionEnding();
    }

    /// <summary>
    /// Counts the completion and flushes immediately. If no flush happened since the last one,
    /// tutorialEnd goes out with value 1.
    /// </summary>
    void TutorialManager_OnCompleteTutorial()
    {
        tutorialEnding++;
        SessionEnding();
    }

    void TutorialManager_OnStartTutorial()
    {
        tutorialInit++;
    }

    /// <summary>
    /// Counts one click per handled menu choice; unhandled choices fall to default and are ignored.
    /// The counts are sent later by SessionEnding.
    /// </summary>
    void MainMenuManager_OnSelectButton(int navigationIndex, MainMenuManager.MainMenuSelectables menuType)
    {
        switch (menuType)
        {
            case MainMenuManager.MainMenuSelectables.Online:
                menuClickOnline++;
                break;
            case MainMenuManager.MainMenuSelectables.Versus:
                menuClickVersus++;
                break;
            case MainMenuManager.MainMenuSelectables.Story:
                menuClickStory++;
                break;
            case MainMenuManager.MainMenuSelectables.GutsWarmUp:
                menuClickGutsWarmUp++;
                break;
            case MainMenuManager.MainMenuSelectables.Vip:
                menuClickVip++;
                break;
            case MainMenuManager.MainMenuSelectables.SoloShow:
                menuClickSoloShow++;
                break;
            case MainMenuManager.MainMenuSelectables.GutsChallenges:
                menuClickGutsChallenges++;
                break;
            case MainMenuManager.MainMenuSelectables.Options:
                menuClickOptions++;
                break;
            case MainMenuManager.MainMenuSelectables.SpinOff:
                menuClickSpinOff++;
                break;
            case MainMenuManager.MainMenuSelectables.HowToPlay:
                menuClickHowToPlay++;
                break;
            case MainMenuManager.MainMenuSelectables.Exit:
                menuClickExit++;
                break;
            case MainMenuManager.MainMenuSelectables.Tutorial:
                menuClickTutorial++;
                break;
            case MainMenuManager.MainMenuSelectables.Wishlist:
                menuClickWishlist++;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Only the character matters; the player number and navigation index are ignored.
    /// </summary>
    void CharSelectManager_OnSelectAllButtons(int player, int navigationIndex, Characters chars)
    {
        switch (chars)
        {
            case Characters.Jack:
                charClickJack++;
                break;
            case Characters.Maromba:
                charClickMaromba++;
                break;
            case Characters.Svet:
                charClickSvet++;
                break;
            case Characters.Miranda:
                charClickMiranda++;
                break;
            case Characters.Risa:
                charClickRisa++;
                break;
            case Characters.Samuel:
                charClickSamuel++;
                break;
            case Characters.Shao:
                charClickShao++;
                break;
            case Characters.Ana:
                charClickAna++;
                break;
            case Characters.DBJudge:
                charClickDBJudge++;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Counts the stage, then flushes, so this pick goes out together with all menu and character
    /// counts gathered so far.
    /// </summary>
    void StageSelectManager_OnSelectAllButtons(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage)
    {
        switch (stage)
        {
            case Stages.LastResort:
                stageClickLastResort++;
                break;
            case Stages.TroningStage:
                stageClickTroningStage++;
                break;
            case Stages.Goryland:
                stageClickGoryland++;
                break;
            case Stages.VIPGig:
                stageClickVIPGig++;
                break;
            case Stages.CrimsonStreet:
                stageClickCrimsonStreet++;
                break;
            default:
                break;
        }

        SessionEnding();
    }

    /// <summary>
    /// Quitting mid-run sends a story Fail, unless FlowControl reports that the story is ending.
    /// Story state is then cleared so the next story fight sends Start again, and session counters
    /// are flushed.
    /// </summary>
    void Ufe_OnQuit()
    {
        if (isStoryMode && !FlowControl.instance.endingStoryMode)
            StoryModeController(GAProgressionStatus.Fail);
        isStoryMode = false;
        
        SessionEnding();
    }

    void Ufe_OnGameBegin(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        // Clearing endGame lets Update resume accumulating blood time for the new fight.
        endGame = false;

        if (isFirstFight)
        {
            isFirstFight = false;

            // For a story fight the event id is "1Fight:Story". A mode GetAnalyticsGameName does
            // not map gives just "1Fight:".
            string gameMode = GetAnalyticsGameName(FlowControl.instance.gameMode);

            StringBuilder ID = new StringBuilder();
            ID.Append("1Fight:");
            ID.Append(gameMode);

            string CheckID = ID.ToString();
            GameAnalytics.NewDesignEvent(CheckID, 1);
        }

        // Start is sent on the first story fight of a run only; later story fights of that run
        // keep isStoryMode true and send nothing.
        if (FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            if (!isStoryMode)
            {
                StoryModeController(GAProgressionStatus.Start);
                isStoryMode = true;
            }
        }
        else
        {
            isStoryMode = false;
        }
    }

    /// <summary>
    /// Order matters here: the story Complete is sent first, then the fight summary, then
    /// SendTrackingToAnalytics flushes session counters and zeroes fight counters. If FlowControl
    /// does not report the story ending, the run continues and isStoryMode stays true.
    /// </summary>
    void Ufe_OnGameEnds(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        if (isStoryMode && FlowControl.instance.endingStoryMode)
        {
            StoryModeController(GAProgressionStatus.Complete);
            isStoryMode = false;
        }

        // The timer is cast to int, so 87.9 seconds is reported as 87.
        SetEndingFight(FlowControl.instance.gameMode, winner.characterID, loser.characterID, (int)ufe.GetTimer());
        SendTrackingToAnalytics();
    }

    /// <summary>
    /// Sends the progression event with player 1's selected character as the second field and
    /// FlowControl's storyModeSection as the third.
    /// </summary>
    void StoryModeController(GAProgressionStatus _status)
    {
        GA_Progression.NewEvent(_status, FlowControl.instance.selectedCharP1.ToString(), FlowControl.instance.storyModeSection);
    }

    /// <summary>
    /// Counts by action only; which player used it is ignored. Unhandled actions fall to default.
    /// </summary>
    void Ufe_OnUPointUse(GutsCharacterInfo player, Upoints upointAction)
    {
        switch (upointAction)
        {
            case Upoints.healing:
                upointHealing ++;
                break;
            case Upoints.throwlimb:
                upointthrowlimb++;
                break;
            case Upoints.gutsblock:
                upointgutsblock++;
                break;
            case Upoints.dodge:
                upointdodge++;
                break;
            case Upoints.throwobject:
                upointthrowobject++;
                break;
            case Upoints.fillguts:
                upointfillguts++;
                break;
            default:
                break;
        }
    }

    void Ufe_OnGutsBlockConfirmed(GutsCharacterInfo player)
    {
        
    }

    /// <summary>
    /// Counts by hazard id only; the players, member and dismember type are ignored.
    /// </summary>
    void Ufe_OnHazardDismemberType(GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType, HazardIDS hazardID)
    {
        switch (hazardID)
        {
            case HazardIDS.Saw1:
                hazardSaw1 ++;
                break;
            case HazardIDS.Rolodrill:
                hazardRolodrill++;
                break;
            case HazardIDS.Saw2:
                hazardSaw2++;
                break;
            case HazardIDS.Viking:
                hazardViking++;
                break;
            case HazardIDS.Rollercoaster:
                hazardRollercoaster++;
                break;
            case HazardIDS.Hat:
                hazardHat++;
                break;
            case HazardIDS.Laser:
                hazardLaser++;
                break;
            case HazardIDS.Sidefire:
                hazardSidefire++;
                break;
            case HazardIDS.SawCar:
                hazardSawcar++;
                break;
            case HazardIDS.SideCar:
                hazardSidecar++;
                break;
            case HazardIDS.ShockBall:
                hazardShookBall++;
                break;

            default:
                break;
        }
    }

    void Ufe_OnJump(GutsCharacterInfo player)
    {
        // Every jump by either player adds 1 to the fight's jump counter.
        SetValue(GutsAnalyticsEnum.jump, 1);
    }

    /// <summary>
    /// Adds to the shared total, then credits a player by comparing character ids, checking player
    /// 1 first. If both players use the same character, player 1 is credited every time.
    /// </summary>
    void Ufe_OnGutsMove(MoveInfo move, GutsCharacterInfo player)
    {
        SetValue(GutsAnalyticsEnum.gutsMoveTotal, 1);

        if (player.characterID == ufe.GetPlayer1().characterID)
            p1GutsMove++;
        else if (player.characterID == ufe.GetPlayer2().characterID)
            p2GutsMove++;
    }

    /// <summary>
    /// Every dismember counts toward the total. Only the four limbs listed below also have their
    /// own counter; other members fall to default.
    /// </summary>
    void Ufe_OnDismember(GutsCharacterInfo player, Members member, bool debug)
    {
        SetValue(GutsAnalyticsEnum.dismembersTotal, 1);

        switch (member)
        {
            case Members.ArmLeft:
                SetValue(GutsAnalyticsEnum.dismemberLeftArm, 1);
                break;
            case Members.ArmRight:
                SetValue(GutsAnalyticsEnum.dismemberRightArm, 1);
                break;
            case Members.LegLeft:
                SetValue(GutsAnalyticsEnum.dismemberLeftLeg, 1);
                break;
            case Members.LegRight:
                SetValue(GutsAnalyticsEnum.dismemberRightLeg, 1);
                break;
            default:
                break;
        }

        // Each dismemberment is added to the dismembered player's list.
        if (player.playerNum == 2)
            p2Dismembers.Add(member.ToString());
        else
            p1Dismembers.Add(member.ToString());

        // The opponent of the dismembered player has its guts-move-connect counter increased.
        if (player.playerNum == 1)
            p2GutsMoveConnect++;
        else if (player.playerNum == 2)
            p1GutsMoveConnect++;
    }

    /// <summary>
    /// Flushes session counters first, then reports fight counters. SendSimpleInfo skips zero
    /// counters, so a fight without jumps sends no jump event.
    /// </summary>
    void SendTrackingToAnalytics()
    {
        SessionEnding();

        // Setting endGame stops Update from accumulating blood time until the next fight begins.
        endGame = true;

        SendSimpleInfo(dismembersTotal, GutsAnalyticsEnum.dismembersTotal.ToString());
        SendSimpleInfo(dismemberLeftArm, "dismemberLArm");
        SendSimpleInfo(dismemberLeftLeg, "dismemberLLeg");
        SendSimpleInfo(dismemberRightArm, "dismemberRArm");
        SendSimpleInfo(dismemberRightLeg, "dismemberRLeg");
        SendSimpleInfo(normalHitsConected, "normalHitConect");
        SendSimpleInfo(gutsMoveConected, "gutsMoveConect");
        SendSimpleInfo(gutsMoveTotal, "gutsMoveTotal");
        SendSimpleInfo(jump, "jump");

        // Adds the time-based blood to the total, then sends it; ResetValues zeroes both
        // afterwards.
        bloodLost += (int)bloodPerSeconds;
        SendSimpleInfo(bloodLost, "bloodSpilled");

        ResetValues();
    }

    /// <summary>
    /// Does nothing for zero or negative values, so unused counters produce no events.
    /// </summary>
    void SendSimpleInfo(int _value, string _id)
    {
        if (_value > 0)
        {
            StringBuilder ID = new StringBuilder();
            ID.Append(_id);

            string CheckID = ID.ToString();

            if (CheckID.Length > 16)
            {
                CheckID.Remove(16);
            }
            GameAnalytics.NewDesignEvent(CheckID, _value);
        }
    }

    /// <summary>
    /// Adds _value to the chosen counter. Normal hits and guts connects also add a fixed blood
    /// amount per call, whatever _value is: SetValue(gutsMoveConected, 3) adds 3 to the counter but
    /// only 100 to bloodLost. Types without a case, including bloodLost, change nothing.
    /// </summary>
    public void SetValue(GutsAnalyticsEnum _type, int _value)
    {
        switch (_type)
        {
            case GutsAnalyticsEnum.dismembersTotal:
                dismembersTotal += _value;
                break;
            case GutsAnalyticsEnum.dismemberLeftArm:
                dismemberLeftArm += _value;
                break;
            case GutsAnalyticsEnum.dismemberRightArm:
                dismemberRightArm += _value;
                break;
            case GutsAnalyticsEnum.dismemberLeftLeg:
                dismemberLeftLeg += _value;
                break;
            case GutsAnalyticsEnum.dismemberRightLeg:
                dismemberRightLeg += _value;
                break;
            case GutsAnalyticsEnum.normalHitsConected:
                normalHitsConected += _value;
                bloodLost += hitBloodValue;
                break;
            case GutsAnalyticsEnum.gutsMoveTotal:
                gutsMoveTotal += _value;
                break;
            case GutsAnalyticsEnum.gutsMoveConected:
                bloodLost += gutsHitBloodValue;
                gutsMoveConected += _value;
                break;
            case GutsAnalyticsEnum.jump:
                jump += _value;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sends each session counter that is above zero, then ResetSession zeroes them all, so each
    /// click is reported at most once. Fight counters are left alone.
    /// </summary>
    void SessionEnding()
    {
        print("SessionEnding");

        SendSimpleInfo(menuClickOnline, "ClickOnline");
        SendSimpleInfo(menuClickVersus, "ClickVersus");
        SendSimpleInfo(menuClickStory, "ClickStory");
        SendSimpleInfo(menuClickGutsWarmUp, "ClickGutsWarmUp");
        SendSimpleInfo(menuClickVip, "ClickVip");
        SendSimpleInfo(menuClickSoloShow, "ClickSoloShow");
        SendSimpleInfo(menuClickGutsChallenges, "ClickGutsChallenges");
        SendSimpleInfo(menuClickOptions, "ClickOptions");
        SendSimpleInfo(menuClickSpinOff, "ClickSpinOff");
        SendSimpleInfo(menuClickHowToPlay, "lickHowToPlay");
        SendSimpleInfo(menuClickExit, "ClickExit");
        SendSimpleInfo(menuClickTutorial, "ClickTutorial");
        SendSimpleInfo(menuClickWishlist, "ClickWishlist");

        SendSimpleInfo(charClickJack, "ClickJack");
        SendSimpleInfo(charClickMaromba, "ClickMaromba");
        SendSimpleInfo(charClickSvet, "ClickSvet");
        SendSimpleInfo(charClickMiranda, "ClickMiranda");
        SendSimpleInfo(charClickRisa, "ClickRisa");
        SendSimpleInfo(charClickSamuel, "ClickSamuel");
        SendSimpleInfo(charClickShao, "ClickShao");
        SendSimpleInfo(charClickAna, "ClickAna");
        SendSimpleInfo(charClickDBJudge, "ClickDBJudge");

        SendSimpleInfo(stageClickLastResort, "ClickLastResort");
        SendSimpleInfo(stageClickTroningStage, "ClickTroning");
        SendSimpleInfo(stageClickGoryland, "ClickGoryland");
        SendSimpleInfo(stageClickVIPGig, "ClickVIPGig");
        SendSimpleInfo(stageClickCrimsonStreet, "ClickCrimsonStreet");

        SendSimpleInfo(tutorialInit, "tutorialInit");
        SendSimpleInfo(tutorialEnding, "tutorialEnd");

        SendSimpleInfo(hazardSaw1, "hazardSaw1HIT");
        SendSimpleInfo(hazardRolodrill, "hazardRolodrillHIT");
        SendSimpleInfo(hazardSaw2, "hazardSaw2HIT");
        SendSimpleInfo(hazardViking, "hazardVikingHIT");
        SendSimpleInfo(hazardRollercoaster, "hazardRollercoasterHIT");
        SendSimpleInfo(hazardHat, "hazardHatHIT");
        SendSimpleInfo(hazardLaser, "hazardLaserHIT");
        SendSimpleInfo(hazardSidefire, "hazardSidefireHIT");
        SendSimpleInfo(hazardSidecar, "hazardSidecarHIT");
        SendSimpleInfo(hazardSawcar, "hazardSawcarHIT");
        SendSimpleInfo(hazardShookBall, "hazardShookBallHIT");

        SendSimpleInfo(upointHealing, "Use Heal");
        SendSimpleInfo(upointthrowlimb, "Use Throw Limb");
        SendSimpleInfo(upointgutsblock, "Use Guts Block");
        SendSimpleInfo(upointdodge, "Use Dodge");
        SendSimpleInfo(upointthrowobject, "Use Throw Obj");
        SendSimpleInfo(upointfillguts, "Use FillGuts");

        ResetSession();
    }

    /// <summary>
    /// Zeroes only the counters SessionEnding sends. Fight counters belong to ResetValues.
    /// </summary>
    void ResetSession()
    {
        menuClickOnline = 0;
        menuClickVersus = 0;
        menuClickStory = 0;
        menuClickGutsWarmUp = 0;
        menuClickVip = 0;
        menuClickSoloShow = 0;
        menuClickGutsChallenges = 0;
        menuClickOptions = 0;
        menuClickSpinOff = 0;
        menuClickHowToPlay = 0;
        menuClickExit = 0;
        menuClickTutorial = 0;
        menuClickWishlist = 0;

        charClickJack = 0;
        charClickMaromba = 0;
        charClickSvet = 0;
        charClickMiranda = 0;
        charClickRisa = 0;
        charClickSamuel = 0;
        charClickShao = 0;
        charClickAna = 0;
        charClickDBJudge = 0;

        stageClickLastResort = 0;
        stageClickTroningStage = 0;
        stageClickGoryland = 0;
        stageClickVIPGig = 0;
        stageClickCrimsonStreet = 0;

        tutorialInit = 0;
        tutorialEnding = 0;

        hazardSaw1 = 0;
        hazardRolodrill = 0;
        hazardSaw2 = 0;
        hazardViking = 0;
        hazardRollercoaster = 0;
        hazardHat = 0;
        hazardLaser = 0;
        hazardSidefire = 0;
        hazardSidecar = 0;
        hazardSawcar = 0;
        hazardShookBall = 0;

        upointHealing = 0;
        upointthrowlimb = 0;
        upointgutsblock = 0;
        upointdodge = 0;
        upointthrowobject = 0;
        upointfillguts = 0;
    }

    /// <summary>
    /// Sends the fight summary. Mode and result events read like "Game Mode:Story" and
    /// "Jack:Winner". Each lost member reads like "Jack:dismember#0:ArmLeft" with value 1, using
    /// the current player 1 or 2 character id from ufe.
    /// </summary>
    void SetEndingFight(GameModeType _gameMode, Characters _winner, Characters _loser, int _gameTime)
    {
        //Mode
        GameAnalytics.NewDesignEvent(OptimizedString("Game Mode", GetAnalyticsGameName(_gameMode)), 1);

        //Results
        GameAnalytics.NewDesignEvent(OptimizedString(_winner.ToString(),"Winner"), 1);
        GameAnalytics.NewDesignEvent(OptimizedString(_loser.ToString(), "Loser"), 1);

        // The timer goes through SendSimpleInfo, so a zero timer sends no event.
        SendSimpleInfo(_gameTime, "Game Timer");

        for (int i = 0; i < p1Dismembers.Count; ++i)
        {
            GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer1().characterID.ToString(),"dismember#" + i, p1Dismembers[i]), 1);
        }

        for (int i = 0; i < p2Dismembers.Count; ++i)
        {
            GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer2().characterID.ToString(), "dismember#" + i, p2Dismembers[i]), 1);
        }

        // Unlike SendSimpleInfo, these four events are sent even when the count is zero.
        GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer1().characterID.ToString(),"GUTS MOVE"), p1GutsMove);
        GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer1().characterID.ToString(), "GUTS MOVE CONNECTED"), p1GutsMoveConnect);

        GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer2().characterID.ToString(), "GUTS MOVE"), p2GutsMove);
        GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer2().characterID.ToString(), "GUTS MOVE CONNECTED"), p2GutsMoveConnect);

        p1Dismembers.Clear();
        p2Dismembers.Clear();
    }

    /// <summary>
    /// Joins two parts with a colon: ("Jack", "Winner") gives "Jack:Winner".
    /// </summary>
    string OptimizedString(string _type, string _value1)
    {
        StringBuilder OptimizedString = new StringBuilder();
        OptimizedString.Append(_type);
        OptimizedString.Append(":");
        OptimizedString.Append(_value1);

        return OptimizedString.ToString();
    }

    /// <summary>
    /// Joins three parts with colons: ("Jack", "dismember#1", "LegLeft") gives
    /// "Jack:dismember#1:LegLeft".
    /// </summary>
    string OptimizedString(string _type, string _value1, string _value2)
    {
        StringBuilder OptimizedString = new StringBuilder();
        OptimizedString.Append(_type);
        OptimizedString.Append(":");
        OptimizedString.Append(_value1);
        OptimizedString.Append(":");
        OptimizedString.Append(_value2);

        return OptimizedString.ToString();
    }

    /// <summary>
    /// Returns the current fight counter for the type, or 0 for types without a case. bloodLost
    /// here excludes the time-based blood, which is added only when sending.
    /// </summary>
    public int GetValue(GutsAnalyticsEnum _type)
    {

        switch (_type)
        {
            case GutsAnalyticsEnum.dismembersTotal:
                return dismembersTotal;
            case GutsAnalyticsEnum.dismemberLeftArm:
                return dismemberLeftArm;
            case GutsAnalyticsEnum.dismemberRightArm:
                return dismemberRightArm;
            case GutsAnalyticsEnum.dismemberLeftLeg:
                return dismemberLeftLeg;
            case GutsAnalyticsEnum.dismemberRightLeg:
                return dismemberRightLeg;
            case GutsAnalyticsEnum.normalHitsConected:
                return normalHitsConected;
            case GutsAnalyticsEnum.gutsMoveTotal:
                return gutsMoveTotal;
            case GutsAnalyticsEnum.gutsMoveConected:
                return gutsMoveConected;
            case GutsAnalyticsEnum.jump:
                return jump;
            case GutsAnalyticsEnum.bloodLost:
                return bloodLost;
            default:
                return 0;
        }
    }


    /// <summary>
    /// Seconds accumulated by Update while at least one dismember has happened and the fight has
    /// not ended. Zeroed by ResetValues.
    /// </summary>
    float timeRemaining;
    /// <summary>
    /// Set by SendTrackingToAnalytics and cleared when a fight begins.
    /// </summary>
    bool endGame = false;

    /// <summary>
    /// Blood time starts only after the first dismember of the fight and stops once the fight has
    /// been reported.
    /// </summary>
    void Update()
    {
        if (dismembersTotal > 0)
        {
            if (!endGame)
            {
                timeRemaining += Time.deltaTime;

                // Example: 75.4 accumulated seconds gives floor(75.4 % 60) = 15. With 2
                // dismembers, bloodPerSeconds = 15 × 2 × 3 = 90.
                float sec = Mathf.Floor(timeRemaining % 60);

                bloodPerSeconds = (sec * dismembersTotal) * hitPerSecondBloodValue;
                
            }
        }


    }

    /// <summary>
    /// Zeroes fight counters, blood and elapsed time. Session counters and dismember lists are
    /// handled by ResetSession and SetEndingFight.
    /// </summary>
    void ResetValues()
    {
        dismembersTotal = 0;
        dismemberLeftArm = 0;
        dismemberLeftLeg = 0;
        dismemberRightArm = 0;
        dismemberRightLeg = 0;
        normalHitsConected = 0;
        gutsMoveConected = 0;
        gutsMoveTotal = 0;
        jump = 0;
        bloodLost = 0;
        bloodPerSeconds = 0f;
        timeRemaining = 0f;

        p2GutsMoveConnect = 0;
        p2GutsMove = 0;
        p1GutsMoveConnect = 0;
        p1GutsMove = 0;
    }


    /// <summary>
    /// Maps a game mode to its analytics label. Modes without a case return an empty string.
    /// </summary>
    string GetAnalyticsGameName(GameModeType _type)
    {
        string gameMode = string.Empty;

        switch (_type)
        {
            case GameModeType.SinglePlayer_Pratice:
                gameMode = "pratice";
                break;
            case GameModeType.SinglePlayer_Tutorial:
                gameMode = "tutorial";
                break;
            case GameModeType.SinglePlayer_IA:
                gameMode = "VS_IA";
                break;
            case GameModeType.SinglePlayer_StoryMode:
                gameMode = "Story";
                break;
            case GameModeType.Multiplayer_LocalVersus:
                gameMode = "VS_local";
                break;
            case GameModeType.Multiplayer_OnlineNormal:
                gameMode = "VS_online";
                break;
            case GameModeType.Multiplayer_OnlineRanked:
                gameMode = "VS_rank";
                break;
            default:
                break;
        }

        return gameMode;
    }
}
