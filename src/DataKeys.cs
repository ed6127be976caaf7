/// <summary>
/// Holds string constants used as save, unlock, progress and settings keys, and as the names that
/// complete them. Every value in the unlockable, achievement and award groups begins with ulk_,
/// ach_ or awr_. Values ending in an underscore are prefixes that need another name appended.
/// Values beginning with one are suffixes. Character, stage, game mode and hazard values are bare
/// names, so they can serve as that appended part. Changing any value changes the resulting key
/// string, so keys written earlier under the old text would no longer match.
/// </summary>
public class DataKeys {

	#region CHARACTERS
	/// <summary>
	/// Character values are bare names with no group prefix, so appended to a prefix they form a
	/// full key, e.g. ulk_CharSkin + char_Jack gives "ulk_CharSkin_Jack".
	/// </summary>
	public const string char_Jack = "Jack";
	public const string char_Maromba = "Maromba";
	public const string char_Svet = "Svet";
	public const string char_Miranda = "Miranda";
	public const string char_Risa = "Risa";
	public const string char_Samuel = "Samuel";
	public const string char_Shao = "Shao";
	public const string char_Ana = "Ana";
	public const string char_DBJudge = "DBJudge";
	/// <summary>
	/// Sits with the character names, so it completes prefixes the same way, e.g. ulk_GutsTeam +
	/// char_All gives "ulk_GutsTeam_All".
	/// </summary>
	public const string char_All = "All";
	#endregion

	#region STAGES
	/// <summary>
	/// Stage values are bare names like the characters, e.g. ulk_StageConceptArt + stg_Goryland
	/// gives "ulk_StageConceptArt_Goryland".
	/// </summary>
	public const string stg_LastResort = "LastResort";
	public const string stg_Goryland = "Goryland";
	public const string stg_VipGig = "VipGig";
	public const string stg_CrimsonStreet = "CrimsonStreet";
	public const string stg_TroningStage = "TroningStage";
	#endregion

	#region GameModes
	/// <summary>
	/// Game mode names complete the mode prefixes: ulk_GameMode + gmd_Versus gives
	/// "ulk_GameMode_Versus", and awr_PlayGameMode + gmd_Story gives "awr_PlayGameMode_Story".
	/// </summary>
	public const string gmd_Story = "Story";
	public const string gmd_Versus = "Versus";
	public const string gmd_SpinOffOneHitDism = "SpinOffOneHitDism";
	public const string gmd_SpinOffFullChaos = "SpinOffFullChaos";
	public const string gmd_Online = "Online";
	public const string gmd_Other = "Other";
	#endregion

	#region GENERIC
	/// <summary>
	/// gen_Fans and gen_Money carry the gen_ prefix in their values, while the value of
	/// gen_Language does not.
	/// </summary>
	public const string gen_Fans = "gen_Fans";
	public const string gen_Money = "gen_Money";
	public const string gen_Language = "Language";
	#endregion

	#region UNLOCKABLES
	/// <summary>
	/// Each key in this group ending in an underscore is a prefix; the full key is the prefix
	/// followed by a name such as a character or stage.
	/// </summary>
	public const string ulk_CharConceptArt = "ulk_CharConceptArt_";
	public const string ulk_WeaponConceptArt = "ulk_WeaponConceptArt_";

	public const string ulk_Char3DModel = "ulk_Char3DModel_";
	public const string ulk_CharSkin = "ulk_CharSkin_";
	public const string ulk_CharVoicePack = "ulk_CharVoicePack_";

	public const string ulk_IntroCutscene = "ulk_IntroCutscene_";
	public const string ulk_EndingCutscene = "ulk_EndingCutscene_";

	public const string ulk_CharBGStory = "ulk_CharBGStory_";
	public const string ulk_CharRivalry = "ulk_CharRivalry_";
	/// <summary>
	/// The value contains "Char" although the constant name does not, so searching by either
	/// spelling finds only one of them.
	/// </summary>
	public const string ulk_GutsSelections = "ulk_CharGutsSelections_";
	public const string ulk_CharMockFights = "ulk_CharMockFights_";
	public const string ulk_CharTreasureHunt = "ulk_CharTreasureHunt_";
	public const string ulk_CharGenerationsClash = "ulk_CharGenerationsClash_";

	public const string ulk_StageConceptArt = "ulk_StageConceptArt_";
	public const string ulk_Object3DModel = "ulk_Object3DModel_";

	public const string ulk_GameMode = "ulk_GameMode_";

	public const string ulk_Music = "ulk_Music_";

	/// <summary>
	/// The four blood keys have no trailing underscore, so each is a whole key by itself;
	/// ulk_WorldInfo below returns to the prefix form.
	/// </summary>
	public const string ulk_RainbowBlood = "ulk_RainbowBlood";
	public const string ulk_SentaiBlood = "ulk_SentaiBlood";
	public const string ulk_GreenBlood = "ulk_GreenBlood";
	public const string ulk_BrownBlood = "ulk_BrownBlood";
	public const string ulk_WorldInfo = "ulk_WorldInfo_";

	public const string ulk_GutsShowInfo = "ulk_GutsShowInfo_";

	public const string ulk_VideoAd = "ulk_VideoAd_";
	public const string ulk_VideoMechanic = "ulk_VideoMechanic_";
	public const string ulk_VideoMisc = "ulk_VideoMisc_";

	public const string ulk_GutsTeam = "ulk_GutsTeam_";

	/// <summary>
	/// These five are also whole keys with nothing appended.
	/// </summary>
	public const string ulk_PlayedDemo = "ulk_PlayedDemo";
	public const string ulk_GoldenSkins = "ulk_GoldenSkins";
	public const string ulk_DemoRibbon = "ulk_DemoRibbon";
	public const string ulk_FirstTimePlayed = "ulk_FirstTimePlayed";
	public const string ulk_CheckedDemo = "ulk_CheckedDemo";
	#endregion

	#region HAZARDS
	/// <summary>
	/// Hazard values are bare names, so they can complete awr_HazardHit, e.g. awr_HazardHit +
	/// haz_Saw gives "awr_HazardHit_Saw".
	/// </summary>
	public const string haz_Saw = "Saw";
	public const string haz_Dildo = "Dildo";
	public const string haz_RollerCoaster = "RollerCoaster";
	public const string haz_VikingBoat = "VikingBoat";
	public const string haz_LawrenceHat = "LawrenceHat";
	public const string haz_Sidefire = "Sidefire";
	public const string haz_PopUpLaser = "PopUpLaser";
	public const string haz_TopFire = " TopFire";
	public const string haz_MetalSaw = "MetalSaw";
	public const string haz_CrimsonDisplay = "CrimsonDisplay";
	public const string haz_RunningCar = "RunningCar";
	public const string haz_ElectricBall = "ElectricBall";
	#endregion

	#region ACHIEVEMENTS
	/// <summary>
	/// Each achievement value equals its constant name and starts with ach_.
	/// </summary>
	public const string ach_NoLimbsWin = "ach_NoLimbsWin";
	public const string ach_HazardHitEnemy = "ach_HazardHitEnemy";
	public const string ach_HazardHitSelf = "ach_HazardHitSelf";
	public const string ach_Block3GutsMove = "ach_Block3GutsMove";
	public const string ach_FirstGutsMove = "ach_FirstGutsMove";
	public const string ach_GutsMove_All = "ach_GutsMove_All";
	public const string ach_GutsMove_LaunchAll = "ach_GutsMove_LaunchAll";
	public const string ach_Dodge3GutsMove = "ach_Dodge3GutsMove";
	public const string ach_FillGutsMove = "ach_FillGutsMove";
	public const string ach_Throw10Obj = "ach_Throw10Obj";
	/// <summary>
	/// ach_popularity_ and ach_items_ end in an underscore, so unlike the other achievement keys
	/// they are prefixes that need a suffix appended.
	/// </summary>
	public const string ach_popularity_ = "ach_popularity_";
	public const string ach_Brutal = "ach_Brutal";
	public const string ach_10hitCombo = "ach_10hitCombo";
	public const string ach_Hardcore = "ach_Hardcore";
	public const string ach_MegaMen = "ach_MegaMen";
	public const string ach_BlackKnight = "ach_BlackKnight";
	public const string ach_BloodyLastResort = "ach_BloodyLastResort";
	public const string ach_FamilyFriendly = "ach_FamilyFriendly";
	public const string ach_DeadlyMoonwalk = "ach_DeadlyMoonwalk";
	public const string ach_Traditional = "ach_Traditional";
	public const string ach_ExperiencedDismembered = "ach_ExperiencedDismembered";
	public const string ach_MasterofNone = "ach_MasterofNone";
	public const string ach_items_ = "ach_items_";
	public const string ach_CompleteMatch = "ach_CompleteMatch";
	public const string ach_Win15OnlineMatch = "ach_Win15OnlineMatch";
	public const string ach_ImInARush = "ach_ImInARush";
	public const string ach_DodgeAndGutsMove = "ach_DodgeAndGutsMove";
	public const string ach_CrimsonChaos = "ach_CrimsonChaos";
	#endregion

	#region AWARDS
	/// <summary>
	/// awr_Win and awr_WinStage differ by the trailing underscore: awr_WinStage + stg_VipGig gives
	/// "awr_WinStage_VipGig", while awr_Win is complete by itself.
	/// </summary>
	public const string awr_Win = "awr_Win";
	public const string awr_WinStage = "awr_WinStage_";

	public const string awr_ComebackCotoco = "awr_ComebackCotoco";

	public const string awr_GutsMove = "awr_GutsMove_";
	public const string awr_HazardHit = "awr_HazardHit_";
	public const string awr_BlockGutsMove = "awr_BlockGutsMove";
	public const string awr_DodgeGutsMove = "awr_DodgeGutsMove";

	public const string awr_RivalObjectHit = "awr_RivalObjectHit";
	public const string awr_PlayGameMode = "awr_PlayGameMode_";

	/// <summary>
	/// Values from here to the end of the group begin with both ach_ and awr_.
	/// </summary>
	public const string ach_awr_FlawlessVictoryMatch = "ach_awr_FlawlessVictoryMatch";

	/// <summary>
	/// Each ending has a prefix form and an All form, e.g. ach_awr_StoryRegularEnding + char_Risa
	/// gives "ach_awr_StoryRegularEnding_Risa".
	/// </summary>
	public const string ach_awr_StoryRegularEnding = "ach_awr_StoryRegularEnding_";
	public const string ach_awr_StoryRegularEndingAll = "ach_awr_StoryRegularEndingAll";
	public const string ach_awr_StorySpecialEnding = "ach_awr_StorySpecialEnding_";
	public const string ach_awr_StorySpecialEndingAll = "ach_awr_StorySpecialEndingAll";

	public const string ach_awr_PlayGameMode = "ach_awr_PlayGameMode_";
	public const string ach_awr_CompleteTutorial = "ach_awr_CompleteTutorial_";

	public const string ach_awr_HealLimb = "ach_awr_HealLimb";
	public const string ach_awr_RivalThrowLimbHit = "ach_awr_RivalThrowLimbHit";
	#endregion

	#region SETTINGS
	/// <summary>
	/// Only the bindings value ends in an underscore; the other settings_ constants use a stt_
	/// prefix and are whole keys.
	/// </summary>
	public const string settings_bindings = "binding_";
	public const string settings_hazardIndicator = "stt_haz";
	public const string settings_twitterIndicator = "stt_tt";
	public const string settings_difficulty = "stt_difficulty";
	public const string settings_masterVolume = "stt_volume_master";
	public const string settings_ambientVolume = "stt_volume_ambient";
	public const string settings_announcerVolume = "stt_volume_announcer";
	public const string settings_voiceVolume = "stt_volume_voice";
	public const string settings_musicVolume = "stt_volume_music";
	public const string settings_sfxVolume = "stt_volume_sfx";
	public const string settings_screenmode = "stt_screenmode";
	public const string settings_vsync = "stt_vsync";
	public const string settings_shadows = "stt_shadows";
	public const string settings_fog = "stt_fog";
	public const string settings_aspectRatio = "stt_aspect";
	public const string settings_resolution = "stt_resolution";
	public const string settings_generalquality = "stt_generalquality";
	public const string settings_texturequality = "stt_texturequality";
	public const string settings_lightingquality = "stt_lightingquality";
	/// <summary>
	/// Starts with an underscore so it can follow another key, e.g. settings_difficulty +
	/// prog_Suffix gives "stt_difficulty_prog".
	/// </summary>
	public const string prog_Suffix = "_prog";

	public const string gutsMoves = "gutsMoves";
	#endregion

	#region ONLINE KEYS
	/// <summary>
	/// Plain words with no group prefix or underscore.
	/// </summary>
	public const string launched = "Launched";
	public const string connected = "Connected";
	#endregion

	#region SETUP KEYS
	public const string stances = "stances";
	public const string casual = "Casual";
	public const string ranked = "Ranked";
	#endregion

	#region INPUT KEYS
	/// <summary>
	/// Start with an underscore so they can end a composed key, e.g. settings_bindings, then a
	/// name, then keyboard gives "binding_", the name, and "_keyboard".
	/// </summary>
	public const string keyboard = "_keyboard";
	public const string controller = "_controller";
	#endregion
}
