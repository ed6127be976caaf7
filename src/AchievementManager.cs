// The game's achievement and award keeper (missing from src): pays end-of-match awards and queues them for the screens.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// EndGameAwards works out the awards the local player earned in the match that just ended,
/// pays their fans and gold into the save through FlowControl, and queues them for the studio
/// screen (GetAwardListP1/P2, GetAwardP1/P2). An award whose key is also an achievement
/// (ach_awr_...) completes that achievement the first time: it is queued for the popup
/// (GetAchievementList) and announced through OnAchievementCompleted. Amounts come from the
/// G2U_Achievements sheet; gold is fans / 100 rounded up, at least 50, as the extras screen shows.
/// Winning a story season's last fight earns its ending (regular, or special for the alternate outro).
/// The local player's fight events (guts moves launched and landed, guts blocks, dodges, U-moves,
/// hazards, thrown limbs and objects, heals, combos), the tutorial's end, popularity level-ups and
/// the extras bought earn the awards and achievements their keys name; where the sheet gives a
/// target (achiev_progress), the count is kept in the save (<key>_prog) until it is reached.
/// </summary>
public class AchievementManager : MonoBehaviour
{
    public delegate void AchievementHandler(string _key, int _fans, int _gold);
    public event AchievementHandler OnAchievementCompleted;

    private Queue<AchievementObject> achievementList = new Queue<AchievementObject>();
    private Queue<AwardObject> awardListP1 = new Queue<AwardObject>();
    private Queue<AwardObject> awardListP2 = new Queue<AwardObject>();
    private LanguageManager lang;
    private UFE ufe;
    private TutorialManager tutorial;
    private LateralBar extras;
    // The hazards' award names (awr_HazardHit_<name>), by HazardIDS.
    private static readonly string[] hazardNames = { null, "Saw", "Dildo", "MetalSaw", "VikingBoat", "RollerCoaster", "LawrenceHat", "PopUpLaser", "Sidefire", "CrimsonDisplay", "RunningCar", "ElectricBall" };
    private MoveInfo lastGutsMove;
    private bool dodgedGutsMove;
    private bool gutsMoveAfterDodge;
    private int gutsBlocks;

    void Awake()
    {
        // The fight's events where there is a fight, the tutorial's and the extras' where they are in the scene.
        ufe = FindObjectOfType<UFE>();
        tutorial = FindObjectOfType<TutorialManager>();
        extras = FindObjectOfType<LateralBar>();
        if (ufe)
        {
            ufe.OnStoryModeCompleted += StoryModeCompleted;
            ufe.OnGutsMove += GutsMove;
            ufe.OnDismemberType += Dismember;
            ufe.OnHazardDismemberType += HazardDismember;
            ufe.OnGutsBlockConfirmed += GutsBlock;
            ufe.OnUPointUse += UPointUse;
            ufe.OnHealing += Healing;
            ufe.OnCombo += Combo;
        }
        if (tutorial)
            tutorial.OnTutorialEnded += TutorialEnded;
        if (extras)
            extras.OnBuy += Buy;
        Singleton<FlowControl>.instance.popularityManager.OnLevelUp += LevelUp;
    }

    void OnDestroy()
    {
        if (ufe)
        {
            ufe.OnStoryModeCompleted -= StoryModeCompleted;
            ufe.OnGutsMove -= GutsMove;
            ufe.OnDismemberType -= Dismember;
            ufe.OnHazardDismemberType -= HazardDismember;
            ufe.OnGutsBlockConfirmed -= GutsBlock;
            ufe.OnUPointUse -= UPointUse;
            ufe.OnHealing -= Healing;
            ufe.OnCombo -= Combo;
        }
        if (tutorial)
            tutorial.OnTutorialEnded -= TutorialEnded;
        if (extras)
            extras.OnBuy -= Buy;
        if (Singleton<FlowControl>.instance && Singleton<FlowControl>.instance.popularityManager)
            Singleton<FlowControl>.instance.popularityManager.OnLevelUp -= LevelUp;
    }

    /// <summary>
    /// A fighter's first ending completes its achievement and counts toward all nine (the _All row).
    /// </summary>
    private void StoryModeCompleted(Characters _char, CutsceneType _outro)
    {
        string ending = _outro == CutsceneType.Outro2 ? DataKeys.ach_awr_StorySpecialEnding : DataKeys.ach_awr_StoryRegularEnding;
        bool first = !Singleton<FlowControl>.instance.GetAchievementData(ending + _char);
        Grant(ending + _char);
        if (first)
            AddProgress(ending + "All");
    }

    /// <summary>
    /// A guts move launched (by its gutsMoveID), kept per fighter in the save: all twelve of all nine fighters earn
    /// GUTS Encyclopedia. The move is the one a following dismember lands; it comes right after a dodge or not.
    /// </summary>
    private void GutsMove(MoveInfo _move, GutsCharacterInfo _player)
    {
        if (_player.playerNum != LocalPlayer())
            return;
        lastGutsMove = _move;
        gutsMoveAfterDodge = dodgedGutsMove;
        dodgedGutsMove = false;
        if (_move.gutsMoveID != GutsMoves.None && MarkGutsMove(_player.characterID, "launched"))
        {
            bool all = true;
            for (Characters character = Characters.Jack; character <= Characters.DBJudge; character++)
                all &= System.Array.TrueForAll(Singleton<FlowControl>.instance.LoadGutsMoves(character, "launched"), launched => launched);
            if (all)
                Grant(DataKeys.ach_GutsMove_LaunchAll);
        }
    }

    /// <summary>
    /// A limb the local player took: by a guts move (the first one; all twelve of a fighter landed; right after a
    /// dodge), by a thrown limb or by a thrown object.
    /// </summary>
    private void Dismember(GutsCharacterInfo _player, GutsCharacterInfo _opponent, Members _member, DismemberType _type)
    {
        if (_player.playerNum != LocalPlayer())
            return;
        if (_type == DismemberType.ThrowLimb)
            Grant(DataKeys.ach_awr_RivalThrowLimbHit);
        else if (_type == DismemberType.ThrowObject)
            Grant(DataKeys.awr_RivalObjectHit);
        else if (_type == DismemberType.GutsMove)
        {
            Grant(DataKeys.ach_FirstGutsMove);
            if (gutsMoveAfterDodge)
                Grant(DataKeys.ach_DodgeAndGutsMove);
            if (lastGutsMove != null && lastGutsMove.gutsMoveID != GutsMoves.None && MarkGutsMove(_player.characterID, "landed")
                && System.Array.TrueForAll(Singleton<FlowControl>.instance.LoadGutsMoves(_player.characterID, "landed"), landed => landed))
            {
                Grant(DataKeys.awr_GutsMove + _player.characterID);
                Grant(DataKeys.ach_GutsMove_All);
            }
        }
    }

    /// <summary>
    /// Marks the last guts move in the fighter's saved list of that kind; whether it was new.
    /// </summary>
    private bool MarkGutsMove(Characters _character, string _kind)
    {
        bool[] moves = Singleton<FlowControl>.instance.LoadGutsMoves(_character, _kind);
        bool isNew = !moves[(int)lastGutsMove.gutsMoveID - 1];
        moves[(int)lastGutsMove.gutsMoveID - 1] = true;
        Singleton<FlowControl>.instance.SaveGutsMoves(_character, moves, _kind);
        return isNew;
    }

    /// <summary>
    /// A hazard took a limb (UFE hands on the victim second): the rival's earns the hazard's award, one's own its
    /// achievement.
    /// </summary>
    private void HazardDismember(GutsCharacterInfo _other, GutsCharacterInfo _victim, Members _member, DismemberType _type, HazardIDS _hazard)
    {
        if (_type != DismemberType.HazardHit)
            return;
        if (_victim.playerNum == LocalPlayer())
            Grant(DataKeys.ach_HazardHitSelf);
        else
        {
            Grant(DataKeys.awr_HazardHit + hazardNames[(int)_hazard]);
            Grant(DataKeys.ach_HazardHitEnemy);
        }
    }

    /// <summary>
    /// The local player blocked the rival's guts move; three in one match earn The Beast.
    /// </summary>
    private void GutsBlock(GutsCharacterInfo _player)
    {
        if (_player.playerNum != LocalPlayer())
            return;
        Grant(DataKeys.awr_BlockGutsMove);
        if (++gutsBlocks == 3)
            Grant(DataKeys.ach_Block3GutsMove);
    }

    /// <summary>
    /// The U-moves counted in the save: dodging the rival's guts move, filling the guts bar, throwing an object.
    /// </summary>
    private void UPointUse(GutsCharacterInfo _player, Upoints _action)
    {
        if (_player.playerNum != LocalPlayer())
            return;
        MoveInfo rivalMove = ufe.GetControlsScript(3 - _player.playerNum).currentMove;
        if (_action == Upoints.dodge && rivalMove != null && rivalMove.gutsMove)
        {
            dodgedGutsMove = true;
            Grant(DataKeys.awr_DodgeGutsMove);
            AddProgress(DataKeys.ach_Dodge3GutsMove);
        }
        else if (_action == Upoints.fillguts)
            AddProgress(DataKeys.ach_FillGutsMove);
        else if (_action == Upoints.throwobject)
            AddProgress(DataKeys.ach_Throw10Obj);
    }

    private void Healing(GutsCharacterInfo _player, Members _member)
    {
        if (_player.playerNum == LocalPlayer())
            Grant(DataKeys.ach_awr_HealLimb);
    }

    private void Combo(int _combo, GutsCharacterInfo _player, bool _state)
    {
        if (_combo >= 10 && _player.playerNum == LocalPlayer())
            Grant(DataKeys.ach_10hitCombo);
    }

    /// <summary>
    /// The beginner tutorial (section 8) is the first, the advanced one (section 7) the second.
    /// </summary>
    private void TutorialEnded()
    {
        int section = Singleton<FlowControl>.instance.tutorialSection;
        if (section >= 7)
            Grant(DataKeys.ach_awr_CompleteTutorial + (9 - section));
    }

    /// <summary>
    /// Popularity climbs from level 20 down to 1; ach_popularity_N counts the levels climbed (N - 1).
    /// </summary>
    private void LevelUp(int _newLevel)
    {
        foreach (int n in new[] { 2, 10, 15, 20 })
            Progress(DataKeys.ach_popularity_ + n, 20 - _newLevel);
    }

    private void Buy(int _index, bool _result, ExtrasNavegation _navegation, bool _isFullScreen)
    {
        if (!_result)
            return;
        foreach (int n in new[] { 10, 75, 200 })
            AddProgress(DataKeys.ach_items_ + n);
    }

    public Queue<AchievementObject> GetAchievementList()
    {
        return achievementList;
    }

    public Queue<AwardObject> GetAwardListP1()
    {
        return awardListP1;
    }

    public Queue<AwardObject> GetAwardListP2()
    {
        return awardListP2;
    }

    public AwardObject GetAwardP1()
    {
        return awardListP1.Dequeue();
    }

    public AwardObject GetAwardP2()
    {
        return awardListP2.Dequeue();
    }

    /// <summary>
    /// Awards go to the player whose save this is: player 2 for the client of an online match,
    /// player 1 otherwise. Playing the mode always earns its award; winning adds the win, the
    /// stage win and, with no life lost, the flawless victory.
    /// </summary>
    public void EndGameAwards()
    {
        FlowControl flowControl = Singleton<FlowControl>.instance;
        GutsCharacterInfo winner = FindObjectOfType<EndGameManager>().GetWinnerInfo();
        int localPlayer = LocalPlayer();

        GiveAward("awr_PlayGameMode_" + GameModeName(flowControl.gameMode), localPlayer);
        if (winner.playerNum == localPlayer)
        {
            GiveAward("awr_Win", localPlayer);
            string stageName = StageName(flowControl.currentStage);
            if (stageName != null)
                GiveAward("awr_WinStage_" + stageName, localPlayer);
            if (winner.currentLifePoints >= winner.lifePoints)
                GiveAward("ach_awr_FlawlessVictoryMatch", localPlayer);
            if (winner.currentCombatStance == CombatStances.Stance16)
                Grant(DataKeys.ach_NoLimbsWin);
        }
        if (flowControl.specialMode != SpecialModes.None)
            GiveAward(DataKeys.ach_awr_PlayGameMode + (flowControl.specialMode == SpecialModes.OneHitDismember ? "SpinOffOneHitDism" : "SpinOffFullChaos"), localPlayer);
        // Online, casual (quick play) or ranked: both played complete a match of each; the wins count to 15.
        if (flowControl.gameMode == GameModeType.Multiplayer_OnlineNormal || flowControl.gameMode == GameModeType.Multiplayer_OnlineRanked)
        {
            flowControl.SetIntData(DataKeys.ach_CompleteMatch + "_" + flowControl.gameMode, 1);
            if (flowControl.GetIntData(DataKeys.ach_CompleteMatch + "_" + GameModeType.Multiplayer_OnlineNormal) + flowControl.GetIntData(DataKeys.ach_CompleteMatch + "_" + GameModeType.Multiplayer_OnlineRanked) == 2)
                Grant(DataKeys.ach_CompleteMatch);
            if (winner.playerNum == localPlayer)
                AddProgress(DataKeys.ach_Win15OnlineMatch);
        }
        flowControl.SaveData();
    }

    private int LocalPlayer()
    {
        return IsOnline(Singleton<FlowControl>.instance.gameMode) && MatchmakingController.Instance.isClient ? 2 : 1;
    }

    /// <summary>
    /// An event's award (awr_, ach_awr_) is paid each time it is earned, a plain achievement (ach_) once; into the save.
    /// </summary>
    private void Grant(string _key)
    {
        if (_key.Contains("awr_"))
            GiveAward(_key, LocalPlayer());
        else if (!Singleton<FlowControl>.instance.GetAchievementData(_key))
            CompleteAchievement(_key, Google2u.G2U_Achievements.Instance.GetRow(_key));
        Singleton<FlowControl>.instance.SaveData();
    }

    private void AddProgress(string _key)
    {
        Progress(_key, Singleton<FlowControl>.instance.GetIntData(_key + "_prog") + 1);
    }

    /// <summary>
    /// Keeps the count toward the sheet's target in the save; reaching it earns the key.
    /// </summary>
    private void Progress(string _key, int _count)
    {
        Singleton<FlowControl>.instance.SetIntData(_key + "_prog", _count);
        if (_count >= Singleton<FlowControl>.instance.GetMaxProgress(_key))
            Grant(_key);
        Singleton<FlowControl>.instance.SaveData();
    }

    private void GiveAward(string _key, int _player)
    {
        FlowControl flowControl = Singleton<FlowControl>.instance;
        Google2u.G2U_AchievementsRow row = Google2u.G2U_Achievements.Instance.GetRow(_key);
        bool firstTime = !flowControl.GetAwardtData(_key);
        int fans = ParseAmount(firstTime ? row._award_firstTimeFans : row._award_otherTimesFans);
        int gold = GoldForFans(fans);

        AwardObject award = new AwardObject();
        award.key = _key;
        award.description = row._Name;
        award.gainFans = fans;
        award.gainMoney = gold;
        award.isFirstTime = firstTime;
        if (_player == 2)
            awardListP2.Enqueue(award);
        else
            awardListP1.Enqueue(award);

        flowControl.SetAwardData(_key, true);
        flowControl.AddFans(fans);
        flowControl.AddMoney(gold);

        if (_key.StartsWith("ach_") && !flowControl.GetAchievementData(_key))
            CompleteAchievement(_key, row);
    }

    private void CompleteAchievement(string _key, Google2u.G2U_AchievementsRow _row)
    {
        FlowControl flowControl = Singleton<FlowControl>.instance;
        if (lang == null)
            lang = new LanguageManager();

        int fans = ParseAmount(_row._achiev_fans);
        int gold = GoldForFans(fans);

        AchievementObject achievement = new AchievementObject();
        achievement.key = _key;
        achievement.title = lang.UIGetRow(_key + "_TITLE")._TEXT;
        achievement.description = lang.UIGetRow(_key + "_DESCRIPTION")._TEXT;
        achievement.gainFans = fans;
        achievement.gainMoney = gold;
        achievementList.Enqueue(achievement);

        flowControl.SetAchievementData(_key, true);
        flowControl.UnlockSteamAchievement(_key);
        flowControl.AddFans(fans);
        flowControl.AddMoney(gold);

        if (OnAchievementCompleted != null)
            OnAchievementCompleted(_key, fans, gold);
    }

    private static int ParseAmount(string _cell)
    {
        int amount;
        return int.TryParse(_cell, out amount) ? amount : 0;
    }

    private static int GoldForFans(int _fans)
    {
        return Mathf.Max(50, Mathf.CeilToInt(_fans / 100f));
    }

    private static bool IsOnline(GameModeType _mode)
    {
        return _mode == GameModeType.Multiplayer_OnlineNormal || _mode == GameModeType.Multiplayer_OnlineRanked || _mode == GameModeType.Multiplayer_OnlineFriendly;
    }

    private static string GameModeName(GameModeType _mode)
    {
        if (_mode == GameModeType.SinglePlayer_StoryMode || _mode == GameModeType.StoryMode)
            return "Story";
        if (_mode == GameModeType.Multiplayer_LocalVersus)
            return "Versus";
        if (IsOnline(_mode))
            return "Online";
        return "Other";
    }

    private static string StageName(Stages _stage)
    {
        switch (_stage)
        {
            case Stages.LastResort:
                return "LastResort";
            case Stages.Goryland:
                return "Goryland";
            case Stages.VIPGig:
                return "VipGig";
            case Stages.CrimsonStreet:
                return "CrimsonStreet";
            case Stages.TroningStage:
                return "TroningStage";
            default:
                return null;
        }
    }
}
