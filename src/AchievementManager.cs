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

    void Awake()
    {
        ufe = FindObjectOfType<UFE>();
        ufe.OnStoryModeCompleted += StoryModeCompleted;
    }

    void OnDestroy()
    {
        ufe.OnStoryModeCompleted -= StoryModeCompleted;
    }

    private void StoryModeCompleted(Characters _char, CutsceneType _outro)
    {
        GiveAward((_outro == CutsceneType.Outro2 ? DataKeys.ach_awr_StorySpecialEnding : DataKeys.ach_awr_StoryRegularEnding) + _char, 1);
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
        int localPlayer = IsOnline(flowControl.gameMode) && MatchmakingController.Instance.isClient ? 2 : 1;

        GiveAward("awr_PlayGameMode_" + GameModeName(flowControl.gameMode), localPlayer);
        if (winner.playerNum == localPlayer)
        {
            GiveAward("awr_Win", localPlayer);
            string stageName = StageName(flowControl.currentStage);
            if (stageName != null)
                GiveAward("awr_WinStage_" + stageName, localPlayer);
            if (winner.currentLifePoints >= winner.lifePoints)
                GiveAward("ach_awr_FlawlessVictoryMatch", localPlayer);
        }
        flowControl.SaveData();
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
