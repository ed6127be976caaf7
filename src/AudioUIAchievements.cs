/*
 * Plays achievement and level-up stingers, loading their sound bank on first use rather than at
 * start. Awake takes AchievementManager and UI_Achievements from the same GameObject, so both
 * components must sit on it, then subscribes to the completion and level-up events. OnDestroy
 * unsubscribes, and it unloads the bank only if it was loaded.
 */
using UnityEngine;

public class AudioUIAchievements : AudioController {

    private AchievementManager achievementManager = null;
    private UI_Achievements uiAchievement = null;

    private bool _bankIsloaded = false;

    private readonly string Play_ui_overall_achiev = "Play_ui_overall_achiev";
    private readonly string Play_ui_overall_levelup = "Play_ui_overall_levelup";
    private readonly string Play_ui_overall_unlock = "Play_ui_overall_unlock";

    void Awake() {

        achievementManager = GetComponent<AchievementManager>();
        uiAchievement = GetComponent<UI_Achievements>();

        achievementManager.OnAchievementCompleted += AchievmentManager_OnAchievementCompleted;
        uiAchievement.OnLevelUpHandler += UiAchievement_OnLevelUpHandler;
    }

    private void UiAchievement_OnLevelUpHandler()
    {
        PlayLevelUpSFX();
    }

    void AchievmentManager_OnAwardedCompleted(string _key, int _fans, int _gold, int _playernum, bool _isFirstTime) {
        PlayAchievementSFX();
    }

    void AchievmentManager_OnAchievementCompleted(string _key, int _fans, int _gold) {
        PlayAchievementSFX();
    }

    void PlayAchievementSFX() {
        LoadBank();
        PlayEvent(Play_ui_overall_achiev);
    }
    void PlayLevelUpSFX() {
        LoadBank();
        PlayEvent(Play_ui_overall_levelup);
    }
    void PlayUnlockSFX() {
        LoadBank();
        PlayEvent(Play_ui_overall_unlock);
    }
    /// <summary>
    /// Loads ui_overall at most once per instance: the first call loads it and sets the flag, and
    /// later calls skip the load. OnDestroy reads the same flag, so each load is paired with one
    /// unload.
    /// </summary>
    void LoadBank() {
        if (!_bankIsloaded) {

            AkBankManager.LoadBank("ui_overall", false, false);
        }
        _bankIsloaded = true;
    }
    void OnDestroy() {
        achievementManager.OnAchievementCompleted -= AchievmentManager_OnAchievementCompleted;
        uiAchievement.OnLevelUpHandler -= UiAchievement_OnLevelUpHandler;
        if (_bankIsloaded) {
            AkBankManager.UnloadBank("ui_overall");
        }
    }
}
