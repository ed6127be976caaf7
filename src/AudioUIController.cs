/*
 * Holds the name strings used by the spin-off, tutorial and character select sound classes, which
 * derive from it and read them as protected fields. Most groups are a Play_ event, its switch
 * group and the switch names that pick a variant, passed as PlaySwitchEvent(event, group, switch)
 * in those subclasses. The rest are standalone Play_ or Stop_ events for PlayEvent or StopEvent.
 * Each value names an item in the sound project, so an edited value must still match that name
 * exactly.
 */
using UnityEngine;

public class AudioUIController : AudioController {

    #region SwitchNames
    /// <summary>
    /// The general menu event and its group. The switch names down to wooshOutMenuSwitchName pick
    /// its variant, as when AudioSpinOff passes refuseSwitchName with this pair on a failed
    /// purchase. musicExtraMenu in this region is a standalone event, not a switch name.
    /// </summary>
    protected readonly string menuAudioEvent = "Play_ui_menu";
    protected readonly string menuSwitchGroup = "ui_menu";

    protected readonly string actionMenuSwitchName = "ui_menu_button_press_strong";
    protected readonly string backMenuSwitchName = "ui_menu_button_press_back";
    protected readonly string wooshBasicMenuSwitchName = "ui_menu_woosh";
    protected readonly string gutsWooshBasicMenuSwitchName = "ui_menu_guts_woosh";

    protected readonly string loadginMenuSwitchName = "ui_menu_loading_sign";
    protected readonly string playMenuSwitchName = "ui_menu_play";
    protected readonly string selectMenuSwitchName = "ui_menu_button_move_medium";
    protected readonly string charSelectSwitchName = "ui_menu_char_select";
    protected readonly string stageSelectSwitchName = "ui_menu_button_move_light";
    protected readonly string introGutsSmashSwitchName = "ui_menu_logo_impact";
    protected readonly string musicExtraMenu = "Play_music_menu_submenu";
    protected readonly string acceptsSwitchName = "ui_menu_buy_accept";
    protected readonly string refuseSwitchName = "ui_menu_buy_refuse";
    protected readonly string moveSettingsSwitchName = "ui_menu_button_move_settings";
    protected readonly string wooshInMenuSwitchName = "ui_menu_guts_woosh_in";
    protected readonly string wooshOutMenuSwitchName = "ui_menu_guts_woosh_out";
    #endregion

    #region JUDGE CHAR SELECT

    /// <summary>
    /// Judge narration for character select. CharNameByIndex in AudioUICharSelect passes this pair
    /// with one of the nine per-character switch names below, chosen by the Characters value.
    /// </summary>
    protected readonly string hostCharSelectEvent = "Play_judge_vo_narration_charselect";
    protected readonly string hostCharSelectSwitchGroup = "judge_vo_narration_charselect";

    protected readonly string anaCharSelectSwitchName = "judge_vo_charselect_ana";
    /// <summary>
    /// Played for Characters.Shao in AudioUICharSelect.
    /// </summary>
    protected readonly string dongCharSelectSwitchName = "judge_vo_charselect_dong";
    protected readonly string marombaCharSelectSwitchName = "judge_vo_charselect_father";
    protected readonly string jackCharSelectSwitchName = "judge_vo_charselect_jack";
    protected readonly string judgeCharSelectSwitchName = "judge_vo_charselect_judge";
    protected readonly string mirandaCharSelectSwitchName = "judge_vo_charselect_miranda";
    protected readonly string risaCharSelectSwitchName = "judge_vo_charselect_risa";
    protected readonly string samCharSelectSwitchName = "judge_vo_charselect_sam";
    protected readonly string svetCharSelectSwitchName = "judge_vo_charselect_svet";
    #endregion

    #region JUDGE Stage SELECT

    /// <summary>
    /// Judge narration for stage select, with one switch name per stage below.
    /// hostStageSelectStopEvent further down is its Stop_ counterpart.
    /// </summary>
    protected readonly string hostStageSelectEvent = "Play_judge_vo_narration_leveselect";
    protected readonly string hostStageSelectSwitchGroup = "judge_vo_narration_levelselect";

    protected readonly string hostLastResortSwitchName= "judge_vo_levelselect_last_resort";
    protected readonly string hostGorylandSwitchName = "judge_vo_levelselect_goryland";
    protected readonly string hostVipGigSwitchName = "judge_vo_levelselect_vipgig";
    protected readonly string hostCrimsonStreetSwitchName = "judge_vo_levelselect_crimsonstreet";
    protected readonly string hostTrainingSwitchName = "judge_vo_levelselect_training_stage";
    #endregion

    protected readonly string hostStageSelectStopEvent = "Stop_judge_vo_narration_leveselect";
    

    #region JUDGE Main Menu

    /// <summary>
    /// Main menu judge narration. AudioSpinOff uses hostOneHit and hostFullchaos for its first two
    /// buttons, and AudioUICharSelect uses hostGoToCharSelect for its entry announcement.
    /// </summary>
    protected readonly string hostMainMenuEvent = "Play_judge_vo_narration_menu";
    protected readonly string hostMainMenuSwitchGroup = "judge_vo_narration_menu";

    protected readonly string hostGoToStage= "judge_vo_menu_chosearena";
    protected readonly string hostFullchaos= "judge_vo_menu_fullcaos";
    protected readonly string hostGutsChallengers= "judge_vo_menu_gutschallengers";
    protected readonly string hostGutsSpinoffs= "judge_vo_menu_gutsspinoffs";
    protected readonly string hostGutsWarmup= "judge_vo_menu_gutswarmup";
    protected readonly string hostChooseLocalVersus= "judge_vo_menu_localversus";
    protected readonly string hostChooseLogo= "judge_vo_menu_logo";
    protected readonly string hostOneHit= "judge_vo_menu_onehitdismember";
    protected readonly string hostOnline= "judge_vo_menu_onlinecarnage";
    protected readonly string hostOptions = "judge_vo_menu_options";
    protected readonly string hostGoToCharSelect= "judge_vo_menu_pickfighter";
    protected readonly string hostSoloShow= "judge_vo_menu_soloshow";
    protected readonly string hostStoryMode= "judge_vo_menu_storyseason";
    protected readonly string hostChooseVip= "judge_vo_menu_vipstuff";
    protected readonly string hostChooseHowToPlay= "judge_vo_menu_howtoplay";
    protected readonly string hostChooseTutorialAdvanced = "judge_vo_menu_tutorialadvanced";
    protected readonly string hostChooseFreetraining = "judge_vo_menu_freetraining";
    #endregion





    /// <summary>
    /// AudioUICharSelect posts this through PlayEvent just before each character name line.
    /// </summary>
    protected readonly string hostMainMenuStopEvent = "Stop_judge_vo_narration_menu";

    /// <summary>
    /// Three standalone events for the guts bar's active, loop and end sounds, not one switched
    /// event.
    /// </summary>
    protected readonly string activeBarAudioEventName = "Play_ui_gp_gutsbar_active";
    protected readonly string loopBarAudioEventName = "Play_ui_gp_gutsbar_loop";
    protected readonly string endBarAudioEventName = "Play_ui_gp_gutsbar_end";
    /// <summary>
    /// AudioTutorial plays this on pause, and the two blood wooshes on its animation-in and
    /// completed-action events, each with the gameplay UI event and group.
    /// </summary>
    protected readonly string gutsMoveWooshSwitchName = "ui_gameplay_woosh";
    /// <summary>
    /// Has the same value as wooshBasicMenuSwitchName, so both name one switch.
    /// </summary>
    protected readonly string IntroWooshSwitchName = "ui_menu_woosh";
    protected readonly string tutorialWoosh01SwitchName = "ui_gameplay_woosh_blood_01";
    protected readonly string tutorialWoosh02SwitchName = "ui_gameplay_woosh_blood_02";





    //INTERVENTION
    protected readonly string hostInterventionEventName = "Play_judge_vo_narration_intervention";
    /// <summary>
    /// Intervention narration event and its group. This class declares no switch names for it.
    /// </summary>
    protected readonly string hostInterventionSwitchGroup = "judge_vo_narration_intervention";

    //Gameplay UI
    protected readonly string gameplayUIEventName = "Play_ui_gameplay";
    /// <summary>
    /// Group for gameplayUIEventName. AudioTutorial pairs it with the woosh switch names, and the
    /// int and twitter in and out names share its ui_gameplay prefix.
    /// </summary>
    protected readonly string gameplayUISwitchGroup = "ui_gameplay";

    protected readonly string hostInterventionPanelInSwitchName = "ui_gameplay_int_in";
    protected readonly string hostInterventionPanelOutMoveSwitchName = "ui_gameplay_int_out";

    protected readonly string twitterSwitchNameIN = "ui_gameplay_twitter_in";
    protected readonly string twitterSwitchNameOUT = "ui_gameplay_twitter_out";

    protected readonly string uPointEventName = "Play_ui_gameplay_upoints";
    /// <summary>
    /// uPoint sounds have their own event and group, and the three switch names below choose error,
    /// gain or use.
    /// </summary>
    protected readonly string uPointSwitchGroup = "ui_gameplay_upoints";

    protected readonly string uPointErrorSwitchName = "ui_gameplay_upoints_error";
    protected readonly string uPointGainSwitchName = "ui_gameplay_upoints_gain";
    protected readonly string uPointUseSwitchName = "ui_gameplay_upoints_use";

    protected readonly string gutsBlockEventName = "Play_ui_gameplay_gutsmove_def";
    /// <summary>
    /// gutsBlock event and group, with shield, right and wrong switch names.
    /// </summary>
    protected readonly string gutsBlockSwitchGroup = "ui_gameplay_gutsmove_def";

    protected readonly string gutsBlockShieldSwitchName = "ui_gameplay_gutsmove_def_shield";
    protected readonly string gutsBlockRightSwitchName = "ui_gameplay_gutsmove_def_right";
    protected readonly string gutsBlockWrongSwitchName = "ui_gameplay_gutsmove_def_wrong";

    protected readonly string gameplayInfoSwitchName = "ui_menu_gameplayinfo";
    
    //BLOOD
    protected readonly string bloodMediumEventName = "Play_sfx_vsf_blood_squirt_medium";
    /// <summary>
    /// Three standalone blood events. The heavy and weak names end in _loop, while the medium one
    /// does not.
    /// </summary>
    protected readonly string bloodHeavyEventName = "Play_sfx_vsf_blood_squirt_heavy_loop";
    protected readonly string bloodWeakEventName = "Play_sfx_vsf_blood_squirt_weak_loop";


    //ONLINE MENU

    protected readonly string menuOnlineAudioEvent = "Play_ui_menu_online";
    /// <summary>
    /// Online menu event and group. The switch names below mark the start or end of looking for a
    /// match and finding one, or the start of not finding one.
    /// </summary>
    protected readonly string menuOnlineSwitchGroup = "ui_menu_online";

    protected readonly string lookingmatchEndSwitchName = "ui_menu_online_lookingmatch_end";

    protected readonly string lookingmatchStartSwitchName = "ui_menu_online_lookingmatch_start";
    protected readonly string matchfoundEndSwitchName = "ui_menu_online_matchfound_end";
    protected readonly string matchfoundStartSwitchName = "ui_menu_online_matchfound_start";
    protected readonly string matchNotfoundStartSwitchName = "ui_menu_online_matchnotfound_start";

    //STAGE ONLINE MENU

    protected readonly string stageOnlineAudioEvent = "Play_ui_menu_online_stage";
    /// <summary>
    /// Online stage menu event and group, with switch names for the panel, randomizing and
    /// selecting.
    /// </summary>
    protected readonly string stageOnlineSwitchGroup = "ui_menu_online_stage";

    
    protected readonly string openPanelEndSwitchName = "ui_menu_online_stage_painel";
    protected readonly string randomizePanelEndSwitchName = "ui_menu_online_stage_random";
    protected readonly string randomizeSelectedEndSwitchName = "ui_menu_online_stage_select";
    
}
