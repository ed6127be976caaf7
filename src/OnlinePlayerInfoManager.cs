/*
 * Fills the two player info panels whenever matchmaking reports opponent data: nickname, win and
 * quit percentages, and a localized popularity level text. Awake finds the selection managers and
 * subscribes to the matchmaking event, and OnDestroy removes the same subscriptions. The local
 * player's data goes to index 1 when isClient is true and to index 0 otherwise, and the opponent's
 * data goes to the other index.
 */
using UnityEngine;

public class OnlinePlayerInfoManager : MonoBehaviour
{
    #region Variables

    [Header("Player Infos (Player 1 and 2)")]
    public UILabel[] usernames;
    public UILabel[] winRatio;
    public UILabel[] quitRatio;
    public UILabel[] levelDescription;
    private CharSelectManager charSelectManager;
    private StageSelectManager stageSelectManager;
    private bool infosSet = false;
    private LanguageManager lang;

    #endregion Variables

    #region Initialize

    private void Awake()
    {
        charSelectManager = FindObjectOfType<CharSelectManager>();
        stageSelectManager = FindObjectOfType<StageSelectManager>();
        // No null check here, so MatchmakingController.Instance must already exist when this
        // object wakes.
        MatchmakingController.Instance.OnReceivedOponnentInfo += OnReceivedOpponentInfo;

        if (charSelectManager != null)
            charSelectManager.OnEnterScreen += OnEnterScreen;

        if (lang == null)
        {
            lang = new LanguageManager();
        }
    }

    private void OnDestroy()
    {
        if (charSelectManager != null)
            charSelectManager.OnEnterScreen -= OnEnterScreen;
        MatchmakingController.Instance.OnReceivedOponnentInfo -= OnReceivedOpponentInfo;
    }

    #endregion Initialize

    #region Receivers

    private void OnEnterScreen(int player, int navigationIndex)
    {
    }

    private void OnEnterScreen(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage)
    {
    }

    private void OnReceivedOpponentInfo()
    {
        FillInfos();
    }

    #endregion Receivers

    #region Methods

    private void FillInfos()
    {
        // Without a controller nothing is written. Each side is filled only when its data is
        // non-null, so an absent opponent leaves that panel unchanged.
        if (MatchmakingController.Instance != null)
        {
            if (MatchmakingController.Instance.mySelf != null)
            {
                usernames[MatchmakingController.Instance.isClient ? 1 : 0].text = MatchmakingController.Instance.mySelf.nickName;
                // The ratio is shown with a percent sign added; for example, a winRatio of 55
                // shows as "55%".
                winRatio[MatchmakingController.Instance.isClient ? 1 : 0].text = MatchmakingController.Instance.mySelf.winRatio + "%";
                quitRatio[MatchmakingController.Instance.isClient ? 1 : 0].text = MatchmakingController.Instance.mySelf.quitRatio + "%";
                // currentLevel builds a popularity row key such as "Popularity_3". That row's
                // _Name is then used as a key into the language table, and its _TEXT is what the
                // label shows.
                levelDescription[MatchmakingController.Instance.isClient ? 1 : 0].text = lang.UIGetRow(Google2u.G2U_Popularity.Instance.GetRow("Popularity_" + MatchmakingController.Instance.mySelf.currentLevel)._Name)._TEXT;
            }

            if (MatchmakingController.Instance.opponent != null)
            {
                usernames[MatchmakingController.Instance.isClient ? 0 : 1].text = MatchmakingController.Instance.opponent.nickName;
                winRatio[MatchmakingController.Instance.isClient ? 0 : 1].text = MatchmakingController.Instance.opponent.winRatio + "%";
                quitRatio[MatchmakingController.Instance.isClient ? 0 : 1].text = MatchmakingController.Instance.opponent.quitRatio + "%";
                levelDescription[MatchmakingController.Instance.isClient ? 0 : 1].text = lang.UIGetRow(Google2u.G2U_Popularity.Instance.GetRow("Popularity_" + MatchmakingController.Instance.opponent.currentLevel)._Name)._TEXT;
            }

            infosSet = true;
        }
    }

    #endregion Methods
}
