/*
 * Builds the English text table for the singleton enUS: rowNames lists 1441 keys, and the private
 * constructor appends one enUSRow per key, pairing rowNames[i] with its English text. Because the
 * list starts empty and the Add calls run from index 0 to 1440 in order, Rows[i] is always the row
 * for key i. The getters in enUS.cs turn a rowIds value into an int and index Rows with it, and
 * they never search rowNames, so a key's position is the identifier callers use. C# runs the
 * rowNames field initialiser before the constructor body, which lets every Add read the array.
 * Related keys are grouped, but many groups are split across the table, so an index has to be
 * found from its key and not from its group.
 */
using Google2u;
using System;
using System.Collections.Generic;

namespace Google2u
{
	public sealed partial class enUS : IGoogle2uDB
	{
		/// <summary>
		/// Holds the row keys in table order; the key at position i is the one the constructor
		/// passes with the i-th text, so positions here must change only together with the matching
		/// Add. A lookup by name never reads this array: GetRow(string) parses the name into a
		/// rowIds value and uses that number as the list index. Keys are case-sensitive to
		/// Enum.Parse and are spelled differently from group to group (jack_age, Jack_Intro_1,
		/// Jack_01_Before, Jack_Clone, story1_Jack), so a caller has to use the exact key of the
		/// group it wants.
		/// </summary>
		public string[] rowNames = {
			"guts",
			"intervention_boostgutsbar",
			"intervention_unlimitedguts",
			"intervention_newhazard",
			"intervention_hazardmix",
			"intervention_onehit",
			"intervention_doubled",
			"intervention_noheal",
			"intervention_noblock",
			"intervention_nojumping",
			"btn_story",
			"subt_story",
			"btn_solo",
			"subt_solo",
			"btn_exit",
			"subt_exit",
			"btn_warm",
			"subt_warm",
			"btn_vip",
			"subt_vip",
			"btn_online",
			"subt_online",
			"btn_tuto",
			"subt_tuto",
			"btn_freetraining",
			"subt_freetraining",
			"btn_local",
			"subt_local",
			"btn_spin",
			"subt_spin",
			"btn_options",
			"subt_oprions",
			"btn_howtoplay",
			"subt_howtoplay",
			"subt_wishlist",
			"btn_1hit",
			"subt_1hit",
			"btn_fullchaos",
			"subt_fullchaos",
			"guts_live",
			"btn_nav0",
			"btn_nav1",
			"btn_nav2",
			"btn_nav3",
			"btn_nav4",
			"btn_nav5",
			"btn_nav6",
			"charinfo1",
			"charinfo2",
			"charinfo3",
			"title_storymode",
			"title_versus",
			"title_online",
			"title_single",
			"title_warm",
			"title_challenge",
			"title_VIP",
			"title_Spin",
			"title_Options",
			"title_howtoplay",
			"title_exit",
			"sub",
			"sub2",
			"scenario1",
			"scenario2",
			"scenario3",
			"scenario4",
			"scenario5",
			"diff_1",
			"diff_2",
			"diff_3",
			"diff_info1",
			"diff_info2",
			"diff_info3",
			"menu_p2",
			"achiev1",
			"achiev2",
			"achiev3",
			"achiev4",
			"achiev5",
			"endpanel1",
			"endpanel2",
			"endpanel3",
			"endpanel4",
			"endpanel5",
			"startpanel1",
			"startpanel2",
			"finalKo",
			"timeline1",
			"timeline2",
			"timeline3",
			"timeline4",
			"timeline5",
			"timeline6",
			"timeline7",
			"timeline8",
			"timeline9",
			"menu1",
			"menu2",
			"menu3",
			"menu4",
			"menu5",
			"menu6",
			"menu7",
			"menu8",
			"menu9",
			"menu10",
			"menu11",
			"menu12",
			"menu13",
			"menu14",
			"menu15",
			"victory",
			"newtier",
			"rankedmatch",
			"victorymatch",
			"opponenttier",
			"timer",
			"helpusmake",
			"menuonline",
			"menuonline2",
			"menuonline3",
			"menuonline4",
			"menuonline5",
			"menuonline6",
			"menuonline7",
			"menuonline8",
			"menuonline9",
			"menuonline10",
			"menuonline11",
			"menuonline12",
			"menuonline13",
			"menuonline14",
			"menuonline15",
			"gameplayonline1",
			"gameplayonline2",
			"tier1",
			"tier2",
			"tier3",
			"tier4",
			"tier5",
			"tier6",
			"tier7",
			"gameplayonline3",
			"gameplayonline4",
			"gameplayonline5",
			"gameplayonline6",
			"profile",
			"profile1",
			"profile2",
			"profile3",
			"profile4",
			"profile5",
			"profile6",
			"profile7",
			"profile8",
			"popuperror1",
			"popuperror2",
			"popuperror3",
			"popuperror4",
			"popuperror5",
			"popuperror6",
			"age",
			"country",
			"occupation",
			"rival",
			"popularity",
			"weapon1",
			"weapon2",
			"height",
			"weight",
			"jack_weight",
			"maromba_weight",
			"svet_weight",
			"miranda_weight",
			"risa_weight",
			"samuel_weight",
			"dong_weight",
			"ana_weight",
			"dbjudge_weight",
			"jack_height",
			"maromba_height",
			"svet_height",
			"miranda_height",
			"risa_height",
			"samuel_height",
			"dong_height",
			"ana_height",
			"dbjudge_height",
			"jack_phrase1",
			"maromba_phrase1",
			"svet_phrase1",
			"miranda_phrase1",
			"risa_phrase1",
			"samuel_phrase1",
			"dong_phrase1",
			"ana_phrase1",
			"dbjudge_phrase1",
			"jack_age",
			"maromba_age",
			"svet_age",
			"miranda_age",
			"risa_age",
			"samuel_age",
			"dong_age",
			"ana_age",
			"dbjudge_age",
			"jack_country",
			"maromba_country",
			"svet_country",
			"miranda_country",
			"risa_country",
			"samuel_country",
			"dong_country",
			"ana_country",
			"dbjudge_country",
			"jack_phrase2",
			"maromba_phrase2",
			"svet_phrase2",
			"miranda_phrase2",
			"risa_phrase2",
			"samuel_phrase2",
			"dong_phrase2",
			"ana_phrase2",
			"dbjudge_phrase2",
			"jack_occupation",
			"maromba_occupation",
			"svet_occupation",
			"miranda_occupation",
			"risa_occupation",
			"samuel_occupation",
			"dong_occupation",
			"ana_occupation",
			"dbjudge_occupation",
			"jack_rival",
			"maromba_rival",
			"svet_rival",
			"miranda_rival",
			"risa_rival",
			"samuel_rival",
			"dong_rival",
			"ana_rival",
			"dbjudge_rival",
			"jack_phrase3",
			"maromba_phrase3",
			"svet_phrase3",
			"miranda_phrase3",
			"risa_phrase3",
			"samuel_phrase3",
			"dong_phrase3",
			"ana_phrase3",
			"dbjudge_phrase3",
			"jack_popularity",
			"maromba_popularity",
			"svet_popularity",
			"miranda_popularity",
			"risa_popularity",
			"samuel_popularity",
			"dong_popularity",
			"ana_popularity",
			"dbjudge_popularity",
			"jack_weapon1",
			"maromba_weapon1",
			"svet_weapon1",
			"miranda_weapon1",
			"risa_weapon1",
			"samuel_weapon1",
			"dong_weapon1",
			"ana_weapon1",
			"dbjudge_weapon1",
			"jack_phrase4",
			"maromba_phrase4",
			"svet_phrase4",
			"miranda_phrase4",
			"risa_phrase4",
			"samuel_phrase4",
			"dong_phrase4",
			"ana_phrase4",
			"dbjudge_phrase4",
			"jack_weapon2",
			"maromba_weapon2",
			"svet_weapon2",
			"miranda_weapon2",
			"risa_weapon2",
			"samuel_weapon2",
			"dong_weapon2",
			"ana_weapon2",
			"dbjudge_weapon2",
			"popularity_20",
			"popularity_19",
			"popularity_18",
			"popularity_17",
			"popularity_16",
			"popularity_15",
			"popularity_14",
			"popularity_13",
			"popularity_12",
			"popularity_11",
			"popularity_10",
			"popularity_9",
			"popularity_8",
			"popularity_7",
			"popularity_6",
			"popularity_5",
			"popularity_4",
			"popularity_3",
			"popularity_2",
			"popularity_1",
			"howto1",
			"howto2",
			"howto3",
			"howto4",
			"howto5",
			"howto6",
			"howto7",
			"howto8",
			"howto9",
			"howto10",
			"howto11",
			"howto12",
			"howto13",
			"howto14",
			"howto15",
			"howto16",
			"howto17",
			"howto18",
			"howto19",
			"howto20",
			"howto21",
			"howto22",
			"howto23",
			"howto24",
			"howto25",
			"howto26",
			"howto27",
			"howto28",
			"howto29",
			"howto30",
			"howto31",
			"howto32",
			"howto33",
			"howto34",
			"howto35",
			"howto36",
			"howto37",
			"howto38",
			"howto39",
			"howto40",
			"howto41",
			"howto42",
			"howto43",
			"howto44",
			"howto45",
			"howto46",
			"howto47",
			"howto48",
			"pause1",
			"pause2",
			"pause3",
			"pause4",
			"pause5",
			"pause6",
			"pause7",
			"pause8",
			"pause9",
			"pause10",
			"pause11",
			"pause12",
			"pause13",
			"pause14",
			"pause15",
			"pause16",
			"pause17",
			"pause18",
			"pause19",
			"pause20",
			"pause21",
			"pause22",
			"pause23",
			"pause24",
			"pause25",
			"pause26",
			"pause27",
			"pause28",
			"pause29",
			"pause30",
			"pause31",
			"pause32",
			"pause33",
			"pause34",
			"pause35",
			"pause36",
			"pause37",
			"pause38",
			"pause39",
			"pause40",
			"pause41",
			"pause42",
			"pause43",
			"pause44",
			"pause45",
			"pause46",
			"pause47",
			"pause48",
			"pause49",
			"pause50",
			"pause51",
			"pause52",
			"pause53",
			"pause54",
			"pause55",
			"ach_HazardHitEnemy_TITLE",
			"ach_HazardHitEnemy_DESCRIPTION",
			"ach_NoLimbsWin_TITLE",
			"ach_NoLimbsWin_DESCRIPTION",
			"ach_HazardHitSelf_TITLE",
			"ach_HazardHitSelf_DESCRIPTION",
			"ach_Block3GutsMove_TITLE",
			"ach_Block3GutsMove_DESCRIPTION",
			"ach_FirstGutsMove_TITLE",
			"ach_FirstGutsMove_DESCRIPTION",
			"ach_GutsMove_All_TITLE",
			"ach_GutsMove_All_DESCRIPTION",
			"ach_GutsMove_LaunchAll_TITLE",
			"ach_GutsMove_LaunchAll_DESCRIPTION",
			"ach_Dodge3GutsMove_TITLE",
			"ach_Dodge3GutsMove_DESCRIPTION",
			"ach_FillGutsMove_TITLE",
			"ach_FillGutsMove_DESCRIPTION",
			"ach_Throw10Obj_TITLE",
			"ach_Throw10Obj_DESCRIPTION",
			"ach_popularity_2_TITLE",
			"ach_popularity_2_DESCRIPTION",
			"ach_popularity_10_TITLE",
			"ach_popularity_10_DESCRIPTION",
			"ach_popularity_15_TITLE",
			"ach_popularity_15_DESCRIPTION",
			"ach_popularity_20_TITLE",
			"ach_popularity_20_DESCRIPTION",
			"ach_Brutal_TITLE",
			"ach_Brutal_DESCRIPTION",
			"ach_10hitCombo_TITLE",
			"ach_10hitCombo_DESCRIPTION",
			"ach_Hardcore_TITLE",
			"ach_Hardcore_DESCRIPTION",
			"ach_MegaMen_TITLE",
			"ach_MegaMen_DESCRIPTION",
			"ach_BlackKnight_TITLE",
			"ach_BlackKnight_DESCRIPTION",
			"ach_BloodyLastResort_TITLE",
			"ach_BloodyLastResort_DESCRIPTION",
			"ach_FamilyFriendly_TITLE",
			"ach_FamilyFriendly_DESCRIPTION",
			"ach_DeadlyMoonwalk_TITLE",
			"ach_DeadlyMoonwalk_DESCRIPTION",
			"ach_CrimsonChaos_TITLE",
			"ach_CrimsonChaos_DESCRIPTION",
			"ach_Traditional_TITLE",
			"ach_Traditional_DESCRIPTION",
			"ach_ExperiencedDismembered_TITLE",
			"ach_ExperiencedDismembered_DESCRIPTION",
			"ach_MasterofNone_TITLE",
			"ach_MasterofNone_DESCRIPTION",
			"ach_items_10_TITLE",
			"ach_items_10_DESCRIPTION",
			"ach_items_75_TITLE",
			"ach_items_75_DESCRIPTION",
			"ach_items_200_TITLE",
			"ach_items_200_DESCRIPTION",
			"ach_CompleteMatch_TITLE",
			"ach_CompleteMatch_DESCRIPTION",
			"ach_Win15OnlineMatch_TITLE",
			"ach_Win15OnlineMatch_DESCRIPTION",
			"ach_ImInARush_TITLE",
			"ach_ImInARush_DESCRIPTION",
			"ach_DodgeAndGutsMove_TITLE",
			"ach_DodgeAndGutsMove_DESCRIPTION",
			"ach_awr_FlawlessVictoryMatch_TITLE",
			"ach_awr_FlawlessVictoryMatch_DESCRIPTION",
			"ach_awr_StoryRegularEnding_Jack_TITLE",
			"ach_awr_StoryRegularEnding_Jack_DESCRIPTION",
			"ach_awr_StoryRegularEnding_Maromba_TITLE",
			"ach_awr_StoryRegularEnding_Maromba_DESCRIPTION",
			"ach_awr_StoryRegularEnding_Svet_TITLE",
			"ach_awr_StoryRegularEnding_Svet_DESCRIPTION",
			"ach_awr_StoryRegularEnding_Miranda_TITLE",
			"ach_awr_StoryRegularEnding_Miranda_DESCRIPTION",
			"ach_awr_StoryRegularEnding_Risa_TITLE",
			"ach_awr_StoryRegularEnding_Risa_DESCRIPTION",
			"ach_awr_StoryRegularEnding_Samuel_TITLE",
			"ach_awr_StoryRegularEnding_Samuel_DESCRIPTION",
			"ach_awr_StoryRegularEnding_Shao_TITLE",
			"ach_awr_StoryRegularEnding_Shao_DESCRIPTION",
			"ach_awr_StoryRegularEnding_Ana_TITLE",
			"ach_awr_StoryRegularEnding_Ana_DESCRIPTION",
			"ach_awr_StoryRegularEnding_DBJudge_TITLE",
			"ach_awr_StoryRegularEnding_DBJudge_DESCRIPTION",
			"ach_awr_StoryRegularEnding_All_TITLE",
			"ach_awr_StoryRegularEnding_All_DESCRIPTION",
			"ach_awr_StorySpecialEnding_Jack_TITLE",
			"ach_awr_StorySpecialEnding_Jack_DESCRIPTION",
			"ach_awr_StorySpecialEnding_Maromba_TITLE",
			"ach_awr_StorySpecialEnding_Maromba_DESCRIPTION",
			"ach_awr_StorySpecialEnding_Svet_TITLE",
			"ach_awr_StorySpecialEnding_Svet_DESCRIPTION",
			"ach_awr_StorySpecialEnding_Miranda_TITLE",
			"ach_awr_StorySpecialEnding_Miranda_DESCRIPTION",
			"ach_awr_StorySpecialEnding_Risa_TITLE",
			"ach_awr_StorySpecialEnding_Risa_DESCRIPTION",
			"ach_awr_StorySpecialEnding_Samuel_TITLE",
			"ach_awr_StorySpecialEnding_Samuel_DESCRIPTION",
			"ach_awr_StorySpecialEnding_Shao_TITLE",
			"ach_awr_StorySpecialEnding_Shao_DESCRIPTION",
			"ach_awr_StorySpecialEnding_Ana_TITLE",
			"ach_awr_StorySpecialEnding_Ana_DESCRIPTION",
			"ach_awr_StorySpecialEnding_DBJudge_TITLE",
			"ach_awr_StorySpecialEnding_DBJudge_DESCRIPTION",
			"ach_awr_StorySpecialEnding_All_TITLE",
			"ach_awr_StorySpecialEnding_All_DESCRIPTION",
			"ach_awr_PlayGameMode_SpinOffOneHitDism_TITLE",
			"ach_awr_PlayGameMode_SpinOffOneHitDism_DESCRIPTION",
			"ach_awr_PlayGameMode_SpinOffFullChaos_TITLE",
			"ach_awr_PlayGameMode_SpinOffFullChaos_DESCRIPTION",
			"ach_awr_CompleteTutorial_1_TITLE",
			"ach_awr_CompleteTutorial_1_DESCRIPTION",
			"ach_awr_CompleteTutorial_2_TITLE",
			"ach_awr_CompleteTutorial_2_DESCRIPTION",
			"ach_awr_CompleteTutorial_3_TITLE",
			"ach_awr_CompleteTutorial_3_DESCRIPTION",
			"ach_awr_CompleteTutorial_4_TITLE",
			"ach_awr_CompleteTutorial_4_DESCRIPTION",
			"ach_awr_CompleteTutorial_5_TITLE",
			"ach_awr_CompleteTutorial_5_DESCRIPTION",
			"ach_awr_CompleteTutorial_6_TITLE",
			"ach_awr_CompleteTutorial_6_DESCRIPTION",
			"ach_awr_CompleteTutorial_7_TITLE",
			"ach_awr_CompleteTutorial_7_DESCRIPTION",
			"ach_awr_HealLimb_TITLE",
			"ach_awr_HealLimb_DESCRIPTION",
			"ach_awr_RivalThrowLimbHit_TITLE",
			"ach_awr_RivalThrowLimbHit_DESCRIPTION",
			"awr_Win_TITLE",
			"awr_WinStage_LastResort_TITLE",
			"awr_WinStage_Goryland_TITLE",
			"awr_WinStage_VipGig_TITLE",
			"awr_WinStage_CrimsonStreet_TITLE",
			"awr_WinStage_TroningStage_TITLE",
			"awr_ComebackCotoco_TITLE",
			"awr_PlayGameMode_Story_TITLE",
			"awr_PlayGameMode_Versus_TITLE",
			"awr_PlayGameMode_Online_TITLE",
			"awr_PlayGameMode_Other_TITLE",
			"awr_GutsMove_Jack_TITLE",
			"awr_GutsMove_Maromba_TITLE",
			"awr_GutsMove_Svet_TITLE",
			"awr_GutsMove_Miranda_TITLE",
			"awr_GutsMove_Risa_TITLE",
			"awr_GutsMove_Samuel_TITLE",
			"awr_GutsMove_Shao_TITLE",
			"awr_GutsMove_Ana_TITLE",
			"awr_GutsMove_DBJudge_TITLE",
			"awr_HazardHit_Saw_TITLE",
			"awr_HazardHit_Dildo_TITLE",
			"awr_HazardHit_RollerCoaster_TITLE",
			"awr_HazardHit_VikingBoat_TITLE",
			"awr_HazardHit_LawrenceHat_TITLE",
			"awr_HazardHit_Sidefire_TITLE",
			"awr_HazardHit_PopUpLaser_TITLE",
			"awr_HazardHit_TopFire_TITLE",
			"awr_HazardHit_MetalSaw_TITLE",
			"awr_HazardHit_CrimsonDisplay_TITLE",
			"awr_HazardHit_RunningCar_TITLE",
			"awr_HazardHit_ElectricBall_TITLE",
			"awr_BlockGutsMove_TITLE",
			"awr_DodgeGutsMove_TITLE",
			"awr_RivalObjectHit_TITLE",
			"endgame_result1",
			"endgame_result2",
			"tip_1",
			"tip_2",
			"tip_3",
			"tip_4",
			"tip_5",
			"tip_6",
			"tip_7",
			"tip_8",
			"tip_9",
			"tip_10",
			"tip_11",
			"tip_12",
			"tip_13",
			"tip_14",
			"tip_15",
			"tip_16",
			"tip_17",
			"tip_18",
			"tip_19",
			"tip_20",
			"demo1",
			"demo2",
			"demo3",
			"demo4",
			"demo5",
			"demo6",
			"demo7",
			"demo8",
			"demo9",
			"demo10",
			"btn_pause1",
			"btn_pause2",
			"btn_pause3",
			"btn_pause4",
			"btn_pause5",
			"btn_pause6",
			"btn_pause7",
			"btn_pause8",
			"btn_pause9",
			"btn_pause10",
			"btn_pause11",
			"pauseresume",
			"pausemainmenu",
			"pauseretry",
			"pausehowtoplay",
			"pausechangestage",
			"pausechangecharacter",
			"popupexit2",
			"popuptuto",
			"popuptuto1",
			"popuptuto2",
			"popuptuto3",
			"popuptuto4",
			"tuto1",
			"tuto2",
			"tuto3",
			"tuto4",
			"tuto5",
			"tuto6",
			"tuto7",
			"tuto8",
			"tuto9",
			"tuto10",
			"tuto11",
			"tuto12",
			"tuto13",
			"tuto14",
			"tuto15",
			"tuto16",
			"tuto17",
			"tuto18",
			"tuto19",
			"tuto20",
			"set1",
			"set2",
			"set3",
			"set4",
			"set5",
			"set6",
			"set7",
			"set8",
			"set9",
			"set10",
			"set11",
			"set12",
			"set13",
			"set14",
			"set15",
			"set16",
			"set17",
			"set18",
			"set19",
			"set20",
			"set21",
			"set22",
			"set23",
			"set24",
			"set25",
			"set26",
			"set27",
			"set28",
			"error1",
			"error2",
			"error3",
			"error4",
			"load1",
			"load2",
			"load3",
			"load4",
			"load5",
			"load6",
			"load7",
			"load8",
			"Maromba_Intro_1",
			"Maromba_Intro_2",
			"Maromba_Intro_3",
			"Maromba_Intro_4",
			"Maromba_Intro_5",
			"Maromba_Intro_6",
			"Maromba_Intro_7",
			"Maromba_Intro_8",
			"Maromba_Intro_9",
			"Maromba_Intro_10",
			"Maromba_Intro_11",
			"Maromba_Intro_12",
			"Maromba_Outro1_1",
			"Maromba_Outro1_2",
			"Maromba_Outro1_3",
			"Maromba_Outro1_4",
			"Maromba_Outro1_5",
			"Maromba_Outro1_6",
			"Maromba_Outro1_7",
			"Maromba_Outro1_8",
			"Maromba_Outro1_9",
			"Maromba_Outro1_10",
			"Maromba_Outro1_11",
			"Maromba_Outro1_12",
			"Maromba_Outro1_13",
			"Maromba_Outro2_1",
			"Maromba_Outro2_2",
			"Maromba_Outro2_3",
			"Maromba_Outro2_4",
			"Maromba_Outro2_5",
			"Maromba_Outro2_6",
			"Maromba_Outro2_7",
			"Maromba_Outro2_8",
			"Maromba_Outro2_9",
			"Maromba_Outro2_10",
			"Maromba_Outro2_11",
			"Miranda_Intro_1",
			"Miranda_Intro_2",
			"Miranda_Intro_3",
			"Miranda_Intro_4",
			"Miranda_Intro_5",
			"Miranda_Intro_6",
			"Miranda_Intro_7",
			"Miranda_Intro_8",
			"Miranda_Intro_9",
			"Miranda_Intro_10",
			"Miranda_Intro_11",
			"Miranda_Intro_12",
			"Miranda_Outro1_1",
			"Miranda_Outro1_2",
			"Miranda_Outro1_3",
			"Miranda_Outro1_4",
			"Miranda_Outro1_5",
			"Miranda_Outro1_6",
			"Miranda_Outro1_7",
			"Miranda_Outro1_8",
			"Miranda_Outro1_9",
			"Miranda_Outro1_10",
			"Miranda_Outro1_11",
			"Miranda_Outro2_1",
			"Miranda_Outro2_2",
			"Miranda_Outro2_3",
			"Miranda_Outro2_4",
			"Miranda_Outro2_5",
			"Miranda_Outro2_6",
			"Miranda_Outro2_7",
			"Miranda_Outro2_8",
			"Miranda_Outro2_9",
			"Miranda_Outro2_10",
			"Miranda_Outro2_11",
			"Svet_Intro_1",
			"Svet_Intro_2",
			"Svet_Intro_3",
			"Svet_Intro_4",
			"Svet_Intro_5",
			"Svet_Intro_6",
			"Svet_Intro_7",
			"Svet_Intro_8",
			"Svet_Intro_9",
			"Svet_Intro_10",
			"Svet_Intro_11",
			"Svet_Intro_12",
			"Svet_Outro1_1",
			"Svet_Outro1_2",
			"Svet_Outro1_3",
			"Svet_Outro1_4",
			"Svet_Outro1_5",
			"Svet_Outro1_6",
			"Svet_Outro1_7",
			"Svet_Outro1_8",
			"Svet_Outro1_9",
			"Svet_Outro1_10",
			"Svet_Outro1_11",
			"Svet_Outro2_1",
			"Svet_Outro2_2",
			"Svet_Outro2_3",
			"Svet_Outro2_4",
			"Svet_Outro2_5",
			"Svet_Outro2_6",
			"Svet_Outro2_7",
			"Svet_Outro2_8",
			"Svet_Outro2_9",
			"Svet_Outro2_10",
			"Svet_Outro2_11",
			"Svet_Outro2_12",
			"Svet_Outro2_13",
			"Samuel_Intro_1",
			"Samuel_Intro_2",
			"Samuel_Intro_3",
			"Samuel_Intro_4",
			"Samuel_Intro_5",
			"Samuel_Intro_6",
			"Samuel_Intro_7",
			"Samuel_Intro_8",
			"Samuel_Intro_9",
			"Samuel_Intro_10",
			"Samuel_Intro_11",
			"Samuel_Intro_12",
			"Samuel_Outro1_1",
			"Samuel_Outro1_2",
			"Samuel_Outro1_3",
			"Samuel_Outro1_4",
			"Samuel_Outro1_5",
			"Samuel_Outro1_6",
			"Samuel_Outro1_7",
			"Samuel_Outro1_8",
			"Samuel_Outro1_9",
			"Samuel_Outro1_10",
			"Samuel_Outro2_1",
			"Samuel_Outro2_2",
			"Samuel_Outro2_3",
			"Samuel_Outro2_4",
			"Samuel_Outro2_5",
			"Samuel_Outro2_6",
			"Samuel_Outro2_7",
			"Samuel_Outro2_8",
			"Samuel_Outro2_9",
			"Samuel_Outro2_10",
			"Samuel_Outro2_11",
			"Risa_Intro_1",
			"Risa_Intro_2",
			"Risa_Intro_3",
			"Risa_Intro_4",
			"Risa_Intro_5",
			"Risa_Intro_6",
			"Risa_Intro_7",
			"Risa_Intro_8",
			"Risa_Intro_9",
			"Risa_Intro_10",
			"Risa_Intro_11",
			"Risa_Intro_12",
			"Risa_Outro1_1",
			"Risa_Outro1_2",
			"Risa_Outro1_3",
			"Risa_Outro1_4",
			"Risa_Outro1_5",
			"Risa_Outro1_6",
			"Risa_Outro1_7",
			"Risa_Outro1_8",
			"Risa_Outro1_9",
			"Risa_Outro1_10",
			"Risa_Outro1_11",
			"Risa_Outro1_12",
			"Risa_Outro2_1",
			"Risa_Outro2_2",
			"Risa_Outro2_3",
			"Risa_Outro2_4",
			"Risa_Outro2_5",
			"Risa_Outro2_6",
			"Risa_Outro2_7",
			"Risa_Outro2_8",
			"Risa_Outro2_9",
			"Risa_Outro2_10",
			"Risa_Outro2_11",
			"Risa_Outro2_12",
			"DBJudge_Intro_1",
			"DBJudge_Intro_2",
			"DBJudge_Intro_3",
			"DBJudge_Intro_4",
			"DBJudge_Intro_5",
			"DBJudge_Intro_6",
			"DBJudge_Intro_7",
			"DBJudge_Intro_8",
			"DBJudge_Intro_9",
			"DBJudge_Intro_10",
			"DBJudge_Intro_11",
			"DBJudge_Intro_12",
			"DBJudge_Outro1_1",
			"DBJudge_Outro1_2",
			"DBJudge_Outro1_3",
			"DBJudge_Outro1_4",
			"DBJudge_Outro1_5",
			"DBJudge_Outro1_6",
			"DBJudge_Outro1_7",
			"DBJudge_Outro1_8",
			"DBJudge_Outro1_9",
			"DBJudge_Outro1_10",
			"DBJudge_Outro1_11",
			"DBJudge_Outro1_12",
			"DBJudge_Outro1_13",
			"DBJudge_Outro2_1",
			"DBJudge_Outro2_2",
			"DBJudge_Outro2_3",
			"DBJudge_Outro2_4",
			"DBJudge_Outro2_5",
			"DBJudge_Outro2_6",
			"DBJudge_Outro2_7",
			"DBJudge_Outro2_8",
			"DBJudge_Outro2_9",
			"DBJudge_Outro2_10",
			"DBJudge_Outro2_11",
			"DBJudge_Outro2_12",
			"Shao_Intro_1",
			"Shao_Intro_2",
			"Shao_Intro_3",
			"Shao_Intro_4",
			"Shao_Intro_5",
			"Shao_Intro_6",
			"Shao_Intro_7",
			"Shao_Intro_8",
			"Shao_Intro_9",
			"Shao_Intro_10",
			"Shao_Intro_11",
			"Shao_Intro_12",
			"Shao_Outro1_1",
			"Shao_Outro1_2",
			"Shao_Outro1_3",
			"Shao_Outro1_4",
			"Shao_Outro1_5",
			"Shao_Outro1_6",
			"Shao_Outro1_7",
			"Shao_Outro1_8",
			"Shao_Outro1_9",
			"Shao_Outro1_10",
			"Shao_Outro1_11",
			"Shao_Outro2_1",
			"Shao_Outro2_2",
			"Shao_Outro2_3",
			"Shao_Outro2_4",
			"Shao_Outro2_5",
			"Shao_Outro2_6",
			"Shao_Outro2_7",
			"Shao_Outro2_8",
			"Shao_Outro2_9",
			"Shao_Outro2_10",
			"Shao_Outro2_11",
			"Shao_Outro2_12",
			"Jack_Intro_1",
			"Jack_Intro_2",
			"Jack_Intro_3",
			"Jack_Intro_4",
			"Jack_Intro_5",
			"Jack_Intro_6",
			"Jack_Intro_7",
			"Jack_Intro_8",
			"Jack_Intro_9",
			"Jack_Intro_10",
			"Jack_Intro_11",
			"Jack_Intro_12",
			"Jack_Outro1_1",
			"Jack_Outro1_2",
			"Jack_Outro1_3",
			"Jack_Outro1_4",
			"Jack_Outro1_5",
			"Jack_Outro1_6",
			"Jack_Outro1_7",
			"Jack_Outro1_8",
			"Jack_Outro1_9",
			"Jack_Outro1_10",
			"Jack_Outro1_11",
			"Jack_Outro1_12",
			"Jack_Outro2_1",
			"Jack_Outro2_2",
			"Jack_Outro2_3",
			"Jack_Outro2_4",
			"Jack_Outro2_5",
			"Jack_Outro2_6",
			"Jack_Outro2_7",
			"Jack_Outro2_8",
			"Jack_Outro2_9",
			"Jack_Outro2_10",
			"Jack_Outro2_11",
			"Jack_Outro2_12",
			"Ana_Intro_1",
			"Ana_Intro_2",
			"Ana_Intro_3",
			"Ana_Intro_4",
			"Ana_Intro_5",
			"Ana_Intro_6",
			"Ana_Intro_7",
			"Ana_Intro_8",
			"Ana_Intro_9",
			"Ana_Intro_10",
			"Ana_Intro_11",
			"Ana_Intro_12",
			"Ana_Outro1_1",
			"Ana_Outro1_2",
			"Ana_Outro1_3",
			"Ana_Outro1_4",
			"Ana_Outro1_5",
			"Ana_Outro1_6",
			"Ana_Outro1_7",
			"Ana_Outro1_8",
			"Ana_Outro1_9",
			"Ana_Outro1_10",
			"Ana_Outro1_11",
			"Ana_Outro1_12",
			"Ana_Outro2_1",
			"Ana_Outro2_2",
			"Ana_Outro2_3",
			"Ana_Outro2_4",
			"Ana_Outro2_5",
			"Ana_Outro2_6",
			"Ana_Outro2_7",
			"Ana_Outro2_8",
			"Ana_Outro2_9",
			"Ana_Outro2_10",
			"Ana_Outro2_11",
			"Ana_Outro2_12",
			"Maromba_01_Before",
			"Maromba_01_After",
			"Maromba_02_Before",
			"Maromba_02_After",
			"Maromba_03_Before",
			"Maromba_03_After",
			"Maromba_04_Before",
			"Maromba_04_After",
			"Maromba_05_Before",
			"Maromba_05_After",
			"Maromba_06_Before",
			"Maromba_06_After",
			"Maromba_07_Before",
			"Maromba_07_After",
			"Maromba_08_Before",
			"Maromba_08_After",
			"Maromba_09_Before",
			"Maromba_09_After",
			"Maromba_10_Before",
			"Samuel_01_Before",
			"Samuel_01_After",
			"Samuel_02_Before",
			"Samuel_02_After",
			"Samuel_03_Before",
			"Samuel_03_After",
			"Samuel_04_Before",
			"Samuel_04_After",
			"Samuel_05_Before",
			"Samuel_05_After",
			"Samuel_06_Before",
			"Samuel_06_After",
			"Samuel_07_Before",
			"Samuel_07_After",
			"Samuel_08_Before",
			"Samuel_08_After",
			"Samuel_09_Before",
			"Samuel_09_After",
			"Samuel_10_Before",
			"Miranda_01_Before",
			"Miranda_01_After",
			"Miranda_02_Before",
			"Miranda_02_After",
			"Miranda_03_Before",
			"Miranda_03_After",
			"Miranda_04_Before",
			"Miranda_04_After",
			"Miranda_05_Before",
			"Miranda_05_After",
			"Miranda_06_Before",
			"Miranda_06_After",
			"Miranda_07_Before",
			"Miranda_07_After",
			"Miranda_08_Before",
			"Miranda_08_After",
			"Miranda_09_Before",
			"Miranda_09_After",
			"Miranda_10_Before",
			"Jack_01_Before",
			"Jack_01_After",
			"Jack_02_Before",
			"Jack_02_After",
			"Jack_03_Before",
			"Jack_03_After",
			"Jack_04_Before",
			"Jack_04_After",
			"Jack_05_Before",
			"Jack_05_After",
			"Jack_06_Before",
			"Jack_06_After",
			"Jack_07_Before",
			"Jack_07_After",
			"Jack_08_Before",
			"Jack_08_After",
			"Jack_09_Before",
			"Jack_09_After",
			"Jack_10_Before",
			"Svet_01_Before",
			"Svet_01_After",
			"Svet_02_Before",
			"Svet_02_After",
			"Svet_03_Before",
			"Svet_03_After",
			"Svet_04_Before",
			"Svet_04_After",
			"Svet_05_Before",
			"Svet_05_After",
			"Svet_06_Before",
			"Svet_06_After",
			"Svet_07_Before",
			"Svet_07_After",
			"Svet_08_Before",
			"Svet_08_After",
			"Svet_09_Before",
			"Svet_09_After",
			"Svet_10_Before",
			"Risa_01_Before",
			"Risa_01_After",
			"Risa_02_Before",
			"Risa_02_After",
			"Risa_03_Before",
			"Risa_03_After",
			"Risa_04_Before",
			"Risa_04_After",
			"Risa_05_Before",
			"Risa_05_After",
			"Risa_06_Before",
			"Risa_06_After",
			"Risa_07_Before",
			"Risa_07_After",
			"Risa_08_Before",
			"Risa_08_After",
			"Risa_09_Before",
			"Risa_09_After",
			"Risa_10_Before",
			"Shao_01_Before",
			"Shao_01_After",
			"Shao_02_Before",
			"Shao_02_After",
			"Shao_03_Before",
			"Shao_03_After",
			"Shao_04_Before",
			"Shao_04_After",
			"Shao_05_Before",
			"Shao_05_After",
			"Shao_06_Before",
			"Shao_06_After",
			"Shao_07_Before",
			"Shao_07_After",
			"Shao_08_Before",
			"Shao_08_After",
			"Shao_09_Before",
			"Shao_09_After",
			"Shao_10_Before",
			"Ana_01_Before",
			"Ana_01_After",
			"Ana_02_Before",
			"Ana_02_After",
			"Ana_03_Before",
			"Ana_03_After",
			"Ana_04_Before",
			"Ana_04_After",
			"Ana_05_Before",
			"Ana_05_After",
			"Ana_06_Before",
			"Ana_06_After",
			"Ana_07_Before",
			"Ana_07_After",
			"Ana_08_Before",
			"Ana_08_After",
			"Ana_09_Before",
			"Ana_09_After",
			"Ana_10_Before",
			"DBJudge_01_Before",
			"DBJudge_01_After",
			"DBJudge_02_Before",
			"DBJudge_02_After",
			"DBJudge_03_Before",
			"DBJudge_03_After",
			"DBJudge_04_Before",
			"DBJudge_04_After",
			"DBJudge_05_Before",
			"DBJudge_05_After",
			"DBJudge_06_Before",
			"DBJudge_06_After",
			"DBJudge_07_Before",
			"DBJudge_07_After",
			"DBJudge_08_Before",
			"DBJudge_08_After",
			"DBJudge_09_Before",
			"DBJudge_09_After",
			"DBJudge_10_Before",
			"Miranda_Clone",
			"Maromba_Clone",
			"Sam_Clone",
			"Jack_Clone",
			"Svet_Clone",
			"Risa_Clone",
			"Dong_Clone",
			"Anita_Clone",
			"Judge_Clone",
			"extra1",
			"extra2",
			"extra3",
			"extra4",
			"extra5",
			"extra6",
			"extra7",
			"extra8",
			"extra9",
			"extra10",
			"extra11",
			"extra12",
			"extra13",
			"extra18",
			"extra19",
			"extra20",
			"extra21",
			"extra22",
			"extra23",
			"extra24",
			"extra25",
			"extra26",
			"extra27",
			"extra28",
			"extra29",
			"extra30",
			"extra31",
			"extra32",
			"extra33",
			"extra34",
			"extra35",
			"extra36",
			"extra37",
			"extra38",
			"extra39",
			"extra40",
			"ranked1",
			"pause56",
			"gamemodes1",
			"menu16",
			"set29",
			"set30",
			"set31",
			"btn_tuto2",
			"set32",
			"set33",
			"set34",
			"set35",
			"pause57",
			"pause58",
			"pause59",
			"pause60",
			"pause61",
			"pause62",
			"pause63",
			"sub3",
			"language1",
			"language2",
			"language3",
			"language4",
			"language5",
			"language6",
			"language7",
			"language8",
			"language9",
			"language10",
			"ratepopup1",
			"ratepopup2",
			"ratepopup3",
			"ratepopup4",
			"ratepopup5",
			"ratepopup6",
			"ratepopup7",
			"ratepopup8",
			"extra41",
			"extra42",
			"extra43",
			"extra44",
			"extra45",
			"extra46",
			"extra47",
			"extra48",
			"extra50",
			"extra51",
			"extra52",
			"team1",
			"team2",
			"team3",
			"team4",
			"team5",
			"team6",
			"team7",
			"team8",
			"team9",
			"team10",
			"team11",
			"team12",
			"team13",
			"team14",
			"team15",
			"team16",
			"team17",
			"team18",
			"team19",
			"team20",
			"team21",
			"team22",
			"team23",
			"team24",
			"team25",
			"team26",
			"team27",
			"team28",
			"team29",
			"team30",
			"team31",
			"team32",
			"team33",
			"team34",
			"team35",
			"team36",
			"team37",
			"team38",
			"team39",
			"team40",
			"open",
			"pause64",
			"pause65",
			"block1",
			"block2",
			"load9",
			"reward1",
			"reward2",
			"reward3",
			"reward4",
			"reward5",
			"reward6",
			"reward7",
			"reward8",
			"reward9",
			"reward10",
			"reward11",
			"reward12",
			"reward13",
			"menu17",
			"menu18",
			"menu19",
			"story1",
			"endgame",
			"endgame2",
			"popuperror7",
			"popuperror8",
			"popuperror9",
			"popuperror10",
			"set36",
			"skin1",
			"skin2",
			"extras53",
			"gameplayonline7",
			"gameplayonline8",
			"gameplayonline9",
			"gameplayonline10",
			"gameplayonline11",
			"menu20",
			"menu21",
			"menu22",
			"menu23",
			"tuto21",
			"tuto22",
			"tuto23",
			"tuto24",
			"tuto25",
			"tuto26",
			"tuto27",
			"tuto28",
			"tuto29",
			"tuto30",
			"tuto31",
			"tuto32",
			"tuto33",
			"tuto34",
			"tuto35",
			"tuto36",
			"tuto37",
			"tuto38",
			"tuto39",
			"tuto40",
			"tuto41",
			"tuto42",
			"tuto43",
			"tuto44",
			"tuto45",
			"tuto46",
			"tuto47",
			"reward14",
			"pause66",
			"team41",
			"team42",
			"extra53",
			"extra54",
			"note1",
			"note2",
			"note3",
			"note4",
			"pause67",
			"pause68",
			"load10",
			"load11",
			"intervention_title",
			"version",
			"eula",
			"aspect",
			"reward15",
			"note5",
			"note6",
			"note7",
			"gameplayonline12",
			"btn_buy",
			"storyinfo1",
			"storyinfo2",
			"story1_Jack",
			"story2_Jack",
			"story1_Shao",
			"story2_Shao",
			"story1_Maromba",
			"story2_Maromba",
			"story1_Miranda",
			"story2_Miranda",
			"story1_Svet",
			"story2_Svet",
			"story1_Risa",
			"story2_Risa",
			"story1_Samuel",
			"story2_Samuel",
			"story1_Ana",
			"story2_Ana",
			"story1_DBJudge",
			"story2_DBJudge",
			"scenario6",
			"btn_hazardonly",
			"subt_hazardonly",
			"set37",
			"set38",
			"btn_single",
			"btn_multi",
			"subt_single",
			"subt_multi",
			"btn_physics",
			"subt_physics",
			"btn_hardcore",
			"subt_hardcore"
		};

		/// <summary>
		/// Starts empty, so once the constructor finishes, Rows.Count equals the number of Add
		/// calls (1441) and Rows[i] is the row built from rowNames[i]. The getters index this list
		/// directly with the int value of a rowIds member, so it is the list order that gives rows
		/// their identity. The list is public and can be changed: removing Rows[0] would make id 12
		/// return the row built from rowNames[13] ("Play an exhibition single player match...")
		/// where "Solo Show" is expected.
		/// </summary>
		public List<enUSRow> Rows = new List<enUSRow>();

		/// <summary>
		/// Has no access modifier, so it is private; the only instance is the one the nested
		/// singleton in enUS.cs creates, on first use of Instance. The body is one straight run of
		/// appends, with no branching or checks. The calls must stay in ascending index order with
		/// none missing: List.Add only appends, so a skipped or swapped call moves every later row
		/// to another id. A repeated index would add a second row with the same key and push the
		/// rest down by one.
		/// </summary>
		enUS()
		{
			// Index 0 is the first append into the empty list, so id 0 returns this row. Every
			// call below has the same form: index i reads rowNames[i], and the literal is the
			// English text for that key. For example, i = 12 pairs btn_solo with "Solo Show". To
			// change wording, edit the literal and leave the index alone. To add a key, add it to
			// rowNames and add a call with the same index in the same place in the order.
			Rows.Add(new enUSRow(rowNames[0], "Play Guts"));
			// Indices 1 to 9 are the intervention_ keys, one per rule modifier, so the key for the
			// k-th modifier is at index k. For example, intervention_noblock is the eighth, at 8.
			// The heading that goes with them is at index 1398 under intervention_title, far from
			// this block. That is one of many places where a group's rows are not adjacent, so
			// code should fetch each key by name and not step through indices.
			Rows.Add(new enUSRow(rowNames[1], "GUTS Bar +++"));
			Rows.Add(new enUSRow(rowNames[2], "Unlimited GUTS"));
			Rows.Add(new enUSRow(rowNames[3], "New Hazard"));
			Rows.Add(new enUSRow(rowNames[4], "Hazard Mix"));
			Rows.Add(new enUSRow(rowNames[5], "1-Hit Dismember"));
			Rows.Add(new enUSRow(rowNames[6], "Double Dismember"));
			Rows.Add(new enUSRow(rowNames[7], "No Healing"));
			Rows.Add(new enUSRow(rowNames[8], "No Blocking"));
			Rows.Add(new enUSRow(rowNames[9], "No Jumping"));
			// From index 10 the main menu entries alternate btn_ and subt_: the button label is at
			// an even index and its subtitle at the odd index after it, from btn_story 10 /
			// subt_story 11 through btn_howtoplay 32 / subt_howtoplay 33. Within that run, the
			// subtitle for a button at index b is at b + 1. For example, btn_online at 20 has
			// subt_online at 21, and btn_local at 26 has subt_local at 27.
			Rows.Add(new enUSRow(rowNames[10], "Story - Season 50"));
			Rows.Add(new enUSRow(rowNames[11], "Play the story with all GUTS characters and climb your way to true stardom"));
			Rows.Add(new enUSRow(rowNames[12], "Solo Show"));
			Rows.Add(new enUSRow(rowNames[13], "Play an exhibition single player match against a computer-controlled rival"));
			Rows.Add(new enUSRow(rowNames[14], "EXIT"));
			Rows.Add(new enUSRow(rowNames[15], "Wanna leave?"));
			Rows.Add(new enUSRow(rowNames[16], "GUTS Warm-up"));
			Rows.Add(new enUSRow(rowNames[17], "Get ready! Learn the basics of GUTS and its fighting, dismemberment and fun mechanics"));
			Rows.Add(new enUSRow(rowNames[18], "VIP Stuff"));
			Rows.Add(new enUSRow(rowNames[19], "Enjoy all the great things fame has b(r)ought you! Models, Art, Audio, Achievements and more!"));
			Rows.Add(new enUSRow(rowNames[20], "Online Carnage"));
			Rows.Add(new enUSRow(rowNames[21], "Play GUTS online against contender from all over the world"));
			Rows.Add(new enUSRow(rowNames[22], "TUTORIAL"));
			Rows.Add(new enUSRow(rowNames[23], "Learn the basic"));
			Rows.Add(new enUSRow(rowNames[24], "FREE TRAINING"));
			Rows.Add(new enUSRow(rowNames[25], "Enjoy spanking the dummies while practing your favorite skills"));
			Rows.Add(new enUSRow(rowNames[26], "Local Versus"));
			Rows.Add(new enUSRow(rowNames[27], "A little couch digital violence to bond with your friends"));
			Rows.Add(new enUSRow(rowNames[28], "GUTS Spin-offs"));
			Rows.Add(new enUSRow(rowNames[29], "Enjoy all the Spin-offs the showrunners created with these modified GUTS rules!"));
			Rows.Add(new enUSRow(rowNames[30], "Options"));
			Rows.Add(new enUSRow(rowNames[31], "Fine tune all game settings for a pleasant gory limb-chopping experience"));
			Rows.Add(new enUSRow(rowNames[32], "How To Play"));
			Rows.Add(new enUSRow(rowNames[33], "Discover how to play GUTS"));
			// Index 34 is a subt_ key with no btn_ key in front of it, which breaks the even/odd
			// pairing. From here on, btn_1hit and btn_fullchaos sit at the odd indices 35 and 37,
			// and their subtitles at 36 and 38. A rule that finds a subtitle from the parity of a
			// button index gives the wrong row after this point, so subtitles are found by key
			// name.
			Rows.Add(new enUSRow(rowNames[34], "Add GUTS to your wishlist"));
			Rows.Add(new enUSRow(rowNames[35], "1-HIT"));
			Rows.Add(new enUSRow(rowNames[36], "One shot, one kill! Every hit severes a limb in this crazy mode!"));
			Rows.Add(new enUSRow(rowNames[37], "FULL CHAOS"));
			Rows.Add(new enUSRow(rowNames[38], "Less is more? I don't think so! Experience full power in this mode!"));
			// guts_live at 39 stands apart from both the menu pairs before it and the btn_nav run
			// after it. It is its own row and has no subt_ partner.
			Rows.Add(new enUSRow(rowNames[39], "LIVE NOW"));
			// btn_nav0 to btn_nav6 fill indices 40 to 46, so btn_navN is at 40 + N; for example,
			// btn_nav6 is at 46. The same words appear again under other keys: the text at 44 is
			// also stored at 1198 (extra9) and at 1329 (reward9). Each literal is a separate
			// value, so changing one does not change the others.
			Rows.Add(new enUSRow(rowNames[40], "CANCEL"));
			Rows.Add(new enUSRow(rowNames[41], "CONFIRM"));
			Rows.Add(new enUSRow(rowNames[42], "BACK"));
			Rows.Add(new enUSRow(rowNames[43], "BUTTONS"));
			Rows.Add(new enUSRow(rowNames[44], "SKINS"));
			Rows.Add(new enUSRow(rowNames[45], "CUSTOM"));
			Rows.Add(new enUSRow(rowNames[46], "OK"));
			// charinfo1 to charinfo3 are at 46 + N, from 47 to 49. Two of them differ only in
			// their last words, so check the exact key a screen asks for when changing either.
			Rows.Add(new enUSRow(rowNames[47], "GUTS MULTIPLIER"));
			Rows.Add(new enUSRow(rowNames[48], "UPOINT PER LIMB"));
			Rows.Add(new enUSRow(rowNames[49], "UPOINT AT START"));
			// The title_ keys from 50 to 60 are upper-case headings that repeat the menu wording
			// under separate keys. title_online at 52 has the same text as menuonline at 119, and
			// btn_online at 20 has the same words in different capitalisation. All three are
			// independent rows, so a change to one heading has to be made in each place that
			// should change.
			Rows.Add(new enUSRow(rowNames[50], "STORY SEASON 50"));
			Rows.Add(new enUSRow(rowNames[51], "LOCAL VERSUS"));
			Rows.Add(new enUSRow(rowNames[52], "ONLINE CARNAGE"));
			Rows.Add(new enUSRow(rowNames[53], "SOLO SHOW"));
			Rows.Add(new enUSRow(rowNames[54], "GUTS WARM-UP"));
			Rows.Add(new enUSRow(rowNames[55], "GUTS CHALLENGES"));
			Rows.Add(new enUSRow(rowNames[56], "VIP STUFF"));
			Rows.Add(new enUSRow(rowNames[57], "GUTS SPIN OFFS"));
			Rows.Add(new enUSRow(rowNames[58], "OPTIONS"));
			Rows.Add(new enUSRow(rowNames[59], "HOW TO PLAY"));
			// title_exit at 60 holds the same text as btn_exit at 14. They are two rows with two
			// ids, and editing one literal leaves the other as it is.
			Rows.Add(new enUSRow(rowNames[60], "EXIT"));
			// The sub keys are not contiguous: sub and sub2 are at 61 and 62, and sub3 is at 1245,
			// where it holds the opponent counterpart of the contestant heading at 61. A caller
			// that builds "sub" + N cannot assume the results are neighbours.
			Rows.Add(new enUSRow(rowNames[61], "CHOOSE YOUR CONTESTANT"));
			Rows.Add(new enUSRow(rowNames[62], "STAGE SELECT"));
			// scenario1 to scenario5 are at 62 + N (63 to 67), and scenario6 is at 1428. The
			// achievement titles at 542 to 546 use the same five stage names under awr_WinStage_
			// keys, in a different order (542 is LAST RESORT, 543 GORYLAND, 546 TRONING STAGE). So
			// a stage's scenario index cannot be turned into its achievement index by adding a
			// fixed offset.
			Rows.Add(new enUSRow(rowNames[63], "LAST RESORT"));
			Rows.Add(new enUSRow(rowNames[64], "TRONING STAGE"));
			Rows.Add(new enUSRow(rowNames[65], "GORYLAND"));
			Rows.Add(new enUSRow(rowNames[66], "VIP GIG"));
			Rows.Add(new enUSRow(rowNames[67], "CRIMSON STREET"));
			// diff_N is at 67 + N (68 to 70), and the three diff_info rows run beside them at 70 +
			// N (71 to 73). The EASY, MEDIUM and HARD labels are elsewhere, under extra50 to
			// extra52 at 1272 to 1274. The "diff" in these keys does not place them next to those
			// labels.
			Rows.Add(new enUSRow(rowNames[68], "GUTS"));
			Rows.Add(new enUSRow(rowNames[69], "MIXED"));
			Rows.Add(new enUSRow(rowNames[70], "CLASSIC"));
			Rows.Add(new enUSRow(rowNames[71], "Hazards"));
			Rows.Add(new enUSRow(rowNames[72], "Objects"));
			Rows.Add(new enUSRow(rowNames[73], "Intervention"));
			// menu_p2 at 74 is a single prompt word. Similar prompt fragments are separate rows
			// with their own capitalisation: 633 (tuto3) and 681 (set31... see the set block) each
			// hold their own form of "press", so a screen shows exactly the case stored under its
			// own key.
			Rows.Add(new enUSRow(rowNames[74], "PRESS"));
			// achievN is at 74 + N (75 to 79). These short banner texts are separate from the ach_
			// title and description rows that start at 411, and their keys share no number with
			// those rows.
			Rows.Add(new enUSRow(rowNames[75], "ACHIEVEMENT!"));
			Rows.Add(new enUSRow(rowNames[76], "POPULARITY UP!"));
			Rows.Add(new enUSRow(rowNames[77], "NEW POSITION"));
			Rows.Add(new enUSRow(rowNames[78], "NEW ITEM UNLOCKED"));
			Rows.Add(new enUSRow(rowNames[79], "CHECK IT AT VIP STUFF"));
			// endpanelN is at 79 + N (80 to 84). The rows at 80 to 83 store their own trailing
			// colon as part of the text, and the one at 84 ends without a colon. Any value shown
			// after these labels comes from outside this table.
			Rows.Add(new enUSRow(rowNames[80], "Blood Shed:"));
			Rows.Add(new enUSRow(rowNames[81], "Consecutive Wins:"));
			Rows.Add(new enUSRow(rowNames[82], "GUTS MOVES Connected:"));
			Rows.Add(new enUSRow(rowNames[83], "Most Awesome Combo:"));
			Rows.Add(new enUSRow(rowNames[84], "THIS MATCH WAS BROUGHT TO YOU BY:"));
			// startpanel1 and startpanel2 are at 85 and 86. The row at 85 is stored in lower case
			// while most nearby rows are upper case. The table keeps the case exactly as written,
			// so whatever case appears on screen comes from the literal or from the code showing
			// it.
			Rows.Add(new enUSRow(rowNames[85], "get ready suckers"));
			Rows.Add(new enUSRow(rowNames[86], "DISMEMBER"));
			// finalKo at 87 is a single row with no numbered partner, between the startpanel pair
			// and the timeline run.
			Rows.Add(new enUSRow(rowNames[87], "QUARTERED!"));
			// timelineN is at 87 + N, from timeline1 at 88 to timeline9 at 96. The texts are short
			// labels; the next row's text ends in a space that is part of its value.
			Rows.Add(new enUSRow(rowNames[88], "THIS MATCH"));
			// The space at the end of this text is stored as part of the value, so trimming the
			// literal changes what every caller of timeline2 receives.
			Rows.Add(new enUSRow(rowNames[89], "RIGHT "));
			Rows.Add(new enUSRow(rowNames[90], "LIMB LOST"));
			Rows.Add(new enUSRow(rowNames[91], "DODGE"));
			Rows.Add(new enUSRow(rowNames[92], "THROW LIMB"));
			Rows.Add(new enUSRow(rowNames[93], "THROW OBJECT"));
			Rows.Add(new enUSRow(rowNames[94], "GUTS MOVE CONNECTED"));
			Rows.Add(new enUSRow(rowNames[95], "HEALED"));
			Rows.Add(new enUSRow(rowNames[96], "1 HIT"));
			// menu1 to menu15 are at 96 + N (97 to 111), but the menu keys continue much later:
			// menu16 is at 1229, menu17 to menu19 at 1333 + N (1334 to 1336), and menu20 to menu23
			// at 1333 + N (1353 to 1356). For example, menu21 is at 1354. No single offset maps
			// every menuN to its index.
			Rows.Add(new enUSRow(rowNames[97], "REPLAY"));
			Rows.Add(new enUSRow(rowNames[98], "change stage"));
			Rows.Add(new enUSRow(rowNames[99], "change character"));
			Rows.Add(new enUSRow(rowNames[100], "MAIN MENU"));
			Rows.Add(new enUSRow(rowNames[101], "NEXT"));
			Rows.Add(new enUSRow(rowNames[102], "TRY AGAIN"));
			Rows.Add(new enUSRow(rowNames[103], "GIVE UP"));
			Rows.Add(new enUSRow(rowNames[104], "CONTINUE"));
			Rows.Add(new enUSRow(rowNames[105], "REPLAY AND CHANGE SETTINGS"));
			Rows.Add(new enUSRow(rowNames[106], "NEW MATCH"));
			Rows.Add(new enUSRow(rowNames[107], "RANKED MATCH"));
			Rows.Add(new enUSRow(rowNames[108], "BACK TO LOBBY"));
			Rows.Add(new enUSRow(rowNames[109], "FIND NEW MATCH"));
			Rows.Add(new enUSRow(rowNames[110], "DB JUDGE INTERVENTIONS"));
			Rows.Add(new enUSRow(rowNames[111], "SAVE CHANGES?"));
			// victory, newtier, rankedmatch, victorymatch and opponenttier (112 to 116) are stored
			// partly in lower case, and victorymatch keeps its own colon. timer at 117 and
			// helpusmake at 118 follow. None of these keys carries a number, so each is reached
			// only by its exact name.
			Rows.Add(new enUSRow(rowNames[112], "VICTORY"));
			Rows.Add(new enUSRow(rowNames[113], "new tier"));
			Rows.Add(new enUSRow(rowNames[114], "ranked match"));
			Rows.Add(new enUSRow(rowNames[115], "victory:"));
			Rows.Add(new enUSRow(rowNames[116], "opponent tier"));
			Rows.Add(new enUSRow(rowNames[117], "TIME LEFT"));
			Rows.Add(new enUSRow(rowNames[118], "HELP US MAKE A BETTER MATCHMAKING!"));
			// menuonline at 119 has no number and takes the place of 1. menuonline2 to
			// menuonline15 follow at 118 + N, so menuonline2 is at 120 and menuonline15 at 133. A
			// caller that asks for "menuonline1" gets no row, because that key is not in rowNames.
			Rows.Add(new enUSRow(rowNames[119], "ONLINE CARNAGE"));
			Rows.Add(new enUSRow(rowNames[120], "CHALLENGE INTERNATIONAL CONTESTANTS"));
			Rows.Add(new enUSRow(rowNames[121], "QUICK PLAY"));
			Rows.Add(new enUSRow(rowNames[122], "RANKED"));
			Rows.Add(new enUSRow(rowNames[123], "CHALLENGE A FRIEND"));
			Rows.Add(new enUSRow(rowNames[124], "PROFILE"));
			Rows.Add(new enUSRow(rowNames[125], "MAIN MENU"));
			Rows.Add(new enUSRow(rowNames[126], "RANDOMIZING"));
			Rows.Add(new enUSRow(rowNames[127], "Victory Rate:"));
			Rows.Add(new enUSRow(rowNames[128], "Quit Rate:"));
			Rows.Add(new enUSRow(rowNames[129], "Enter a rankless quick match!"));
			Rows.Add(new enUSRow(rowNames[130], "Challenge the best in a ranked match!"));
			Rows.Add(new enUSRow(rowNames[131], "Choose a friend for a showdown!"));
			Rows.Add(new enUSRow(rowNames[132], "Check the statistics of your profile"));
			Rows.Add(new enUSRow(rowNames[133], "back to main menu"));
			// gameplayonline keys come in four separate runs: 1 and 2 at 133 + N (134, 135), 3 to
			// 6 at 140 + N (143 to 146), 7 to 11 at 1341 + N (1348 to 1352), and 12 alone at 1406.
			// For example, gameplayonline9 is at 1350. Stepping through neighbouring indices from
			// gameplayonline2 reaches the tier rows, not gameplayonline3.
			Rows.Add(new enUSRow(rowNames[134], "LOST CONNECTION"));
			Rows.Add(new enUSRow(rowNames[135], "BAD INTERNET CONNECTION"));
			// tierN is at 135 + N, from tier1 at 136 to tier7 at 142. The text at tier7 is the
			// same as the text at diff_1 (68) and at pause11 (366); they are separate rows.
			Rows.Add(new enUSRow(rowNames[136], "Rookie"));
			Rows.Add(new enUSRow(rowNames[137], "Bronze"));
			Rows.Add(new enUSRow(rowNames[138], "Silver"));
			Rows.Add(new enUSRow(rowNames[139], "Gold"));
			Rows.Add(new enUSRow(rowNames[140], "Platinum"));
			Rows.Add(new enUSRow(rowNames[141], "Diamond"));
			Rows.Add(new enUSRow(rowNames[142], "GUTS"));
			// gameplayonline3 to gameplayonline6 continue the online texts here, at 140 + N.
			Rows.Add(new enUSRow(rowNames[143], "QUIT PENALTY"));
			Rows.Add(new enUSRow(rowNames[144], "LET THE CARNAGE BEGIN!!!"));
			Rows.Add(new enUSRow(rowNames[145], "POINTS"));
			Rows.Add(new enUSRow(rowNames[146], "YOU WILL LOSE RANK POINTS"));
			// profile at 147 has no number, and profile1 to profile8 follow at 147 + N (148 to
			// 155). The plain key holds the same heading text as menuonline6 at 124. Most profileN
			// texts end in a colon stored in the value; profile3 at 150 has none.
			Rows.Add(new enUSRow(rowNames[147], "PROFILE"));
			Rows.Add(new enUSRow(rowNames[148], "RANK:"));
			Rows.Add(new enUSRow(rowNames[149], "POINTS:"));
			Rows.Add(new enUSRow(rowNames[150], "WINNING MATCHES"));
			Rows.Add(new enUSRow(rowNames[151], "LOSE MATCHES:"));
			Rows.Add(new enUSRow(rowNames[152], "TOTAL MATCHES:"));
			Rows.Add(new enUSRow(rowNames[153], "VICTORY RATE:"));
			Rows.Add(new enUSRow(rowNames[154], "QUIT RATE:"));
			Rows.Add(new enUSRow(rowNames[155], "MAIN CHARACTER"));
			// popuperror1 to popuperror6 are at 155 + N (156 to 161). The numbering resumes with
			// popuperror7 to popuperror10 at 1333 + N (1340 to 1343), so popuperror8 is at 1341.
			Rows.Add(new enUSRow(rowNames[156], "Lost connection with opponent!"));
			Rows.Add(new enUSRow(rowNames[157], "Connection Error"));
			Rows.Add(new enUSRow(rowNames[158], "No Internet Connection"));
			Rows.Add(new enUSRow(rowNames[159], "PLEASE, TRY AGAIN IN A FEW MINUTES."));
			Rows.Add(new enUSRow(rowNames[160], "No match available! Try again later. (Timed out)"));
			Rows.Add(new enUSRow(rowNames[161], "Are you sure you wanna leave the match?"));
			// The attribute captions run age, country, occupation, rival, popularity, weapon1,
			// weapon2, height, weight (162 to 170). The per-character value blocks that follow
			// start with weight and height and put the phrase rows between attributes. So the
			// position of a caption here says nothing about where its values are; use the key
			// name, such as svet_age.
			Rows.Add(new enUSRow(rowNames[162], "AGE:"));
			Rows.Add(new enUSRow(rowNames[163], "COUNTRY:"));
			Rows.Add(new enUSRow(rowNames[164], "OCCUPATION:"));
			Rows.Add(new enUSRow(rowNames[165], "RIVAL:"));
			Rows.Add(new enUSRow(rowNames[166], "POPULARITY:"));
			Rows.Add(new enUSRow(rowNames[167], "WEAPON #1:"));
			Rows.Add(new enUSRow(rowNames[168], "WEAPON #2:"));
			Rows.Add(new enUSRow(rowNames[169], "HEIGHT:"));
			Rows.Add(new enUSRow(rowNames[170], "WEIGHT:"));
			// From 171 to 287 there are thirteen blocks of nine per-character rows, each in the
			// same character order: jack, maromba, svet, miranda, risa, samuel, dong, ana, dbjudge
			// (positions 0 to 8). Block k starts at 171 + 9k, in the order weight, height,
			// phrase1, age, country, phrase2, occupation, rival, phrase3, popularity, weapon1,
			// phrase4, weapon2. So a row is at 171 + 9k + p. For example, svet_age is age (k = 3),
			// p = 2: 171 + 27 + 2 = 200. The weight values are plain digit strings, with no unit
			// stored.
			Rows.Add(new enUSRow(rowNames[171], "96"));
			Rows.Add(new enUSRow(rowNames[172], "119"));
			Rows.Add(new enUSRow(rowNames[173], "80"));
			Rows.Add(new enUSRow(rowNames[174], "132"));
			Rows.Add(new enUSRow(rowNames[175], "49"));
			Rows.Add(new enUSRow(rowNames[176], "92"));
			Rows.Add(new enUSRow(rowNames[177], "67"));
			Rows.Add(new enUSRow(rowNames[178], "250"));
			Rows.Add(new enUSRow(rowNames[179], "72"));
			// The height block (k = 1) starts at 180 and ends with dbjudge_height at 188. These
			// values use a dot as the decimal separator. If a caller parses them as numbers, a
			// culture whose decimal separator is a comma will not read "1.80" as 1.8 unless the
			// invariant culture is used.
			Rows.Add(new enUSRow(rowNames[180], "1.80"));
			Rows.Add(new enUSRow(rowNames[181], "2.01"));
			Rows.Add(new enUSRow(rowNames[182], "1.77"));
			Rows.Add(new enUSRow(rowNames[183], "1.81"));
			Rows.Add(new enUSRow(rowNames[184], "1.70"));
			Rows.Add(new enUSRow(rowNames[185], "1.84"));
			Rows.Add(new enUSRow(rowNames[186], "1.80"));
			Rows.Add(new enUSRow(rowNames[187], "2.15"));
			Rows.Add(new enUSRow(rowNames[188], "1.83"));
			// The phrase1 block (k = 2) runs from 189 to 197. The quotation marks are part of the
			// stored text: some rows use escaped straight quotes, others typographic ones, and a
			// few mix the two. All of them are kept exactly as written, so changing one row's
			// quote style does not affect the rest.
			Rows.Add(new enUSRow(rowNames[189], "\"Time to chop some shit!\""));
			Rows.Add(new enUSRow(rowNames[190], "\"Look at this muscle, mothefucka!\""));
			Rows.Add(new enUSRow(rowNames[191], "“Time to fight like a girl!\""));
			Rows.Add(new enUSRow(rowNames[192], "\"Poor dear, you lack soooo much class”"));
			Rows.Add(new enUSRow(rowNames[193], "“But murder is cute!”"));
			Rows.Add(new enUSRow(rowNames[194], "“Fire first, ask questions later!“"));
			Rows.Add(new enUSRow(rowNames[195], "“Can I interest you in a piece of Dong?”"));
			Rows.Add(new enUSRow(rowNames[196], "“Hello fellow human. Did you know I am human too?”"));
			Rows.Add(new enUSRow(rowNames[197], "\"Let the carnage begin!\""));
			// The age block (k = 3) is 198 to 206. Each value includes its own unit word, so
			// callers get ready-to-show text and not a number. Worked lookup: miranda is p = 3, so
			// miranda_age is at 198 + 3 = 201.
			Rows.Add(new enUSRow(rowNames[198], "28 years"));
			Rows.Add(new enUSRow(rowNames[199], "33 years"));
			Rows.Add(new enUSRow(rowNames[200], "29 years"));
			Rows.Add(new enUSRow(rowNames[201], "34 years"));
			Rows.Add(new enUSRow(rowNames[202], "22 years"));
			Rows.Add(new enUSRow(rowNames[203], "64 years"));
			Rows.Add(new enUSRow(rowNames[204], "40 years"));
			Rows.Add(new enUSRow(rowNames[205], "10 years"));
			Rows.Add(new enUSRow(rowNames[206], "40 years"));
			// The country block (k = 4) is 207 to 215. jack_country and maromba_country have the
			// same text at 207 and 208, but they are two rows under two keys, and one can be
			// edited without touching the other.
			Rows.Add(new enUSRow(rowNames[207], "U.S.A."));
			Rows.Add(new enUSRow(rowNames[208], "U.S.A."));
			Rows.Add(new enUSRow(rowNames[209], "Russia"));
			Rows.Add(new enUSRow(rowNames[210], "Monaco"));
			Rows.Add(new enUSRow(rowNames[211], "Japan"));
			Rows.Add(new enUSRow(rowNames[212], "U.S.A. / Egypt"));
			Rows.Add(new enUSRow(rowNames[213], "China"));
			Rows.Add(new enUSRow(rowNames[214], "Brazil"));
			Rows.Add(new enUSRow(rowNames[215], "England"));
			// The phrase2 block (k = 5) is 216 to 224. It follows the same character order, so
			// dbjudge_phrase2 is at 216 + 8 = 224.
			Rows.Add(new enUSRow(rowNames[216], "\"I'm hotter than a goat’s butt in a pepper patch\""));
			Rows.Add(new enUSRow(rowNames[217], "\"Praise the Lord, creator of muscles!\""));
			Rows.Add(new enUSRow(rowNames[218], "\"Svet's the name, punk's my game!\""));
			Rows.Add(new enUSRow(rowNames[219], "\"I'll teach you the meaning of gourmet!\""));
			Rows.Add(new enUSRow(rowNames[220], "\"Art requires sacrifices!\""));
			Rows.Add(new enUSRow(rowNames[221], "\"Sergeant Sam reporting for duty!\""));
			Rows.Add(new enUSRow(rowNames[222], "\"It only hurts at the begining!\""));
			Rows.Add(new enUSRow(rowNames[223], "\"I don't know anything about world domination.\""));
			Rows.Add(new enUSRow(rowNames[224], "\"I am the brightest star in the universe!\""));
			// The occupation block (k = 6) covers 225 to 233. Some values hold two roles separated
			// by a slash, and one adds a parenthesised note; all of it is one string for its key.
			Rows.Add(new enUSRow(rowNames[225], "Unemployed Lumberjack"));
			Rows.Add(new enUSRow(rowNames[226], "Religious Leader / Incarnation of God"));
			Rows.Add(new enUSRow(rowNames[227], "Professional Stunt Biker / Heavy Metal Bass Player"));
			Rows.Add(new enUSRow(rowNames[228], "Professional Eating Sports Athlete"));
			Rows.Add(new enUSRow(rowNames[229], "Avant-garde painter"));
			Rows.Add(new enUSRow(rowNames[230], "Veteran retired Soldier"));
			Rows.Add(new enUSRow(rowNames[231], "Businessman / Pimp (previous Porn Star)"));
			Rows.Add(new enUSRow(rowNames[232], "Just a regular human"));
			Rows.Add(new enUSRow(rowNames[233], "GUTS Showrunner"));
			// The rival block (k = 7) is 234 to 242. The values are display names, which are
			// spelled differently from the key prefixes (for example, the dong prefix appears in
			// display text as a two-word name). dbjudge_rival at 242 holds a phrase rather than a
			// name.
			Rows.Add(new enUSRow(rowNames[234], "Shao Dong"));
			Rows.Add(new enUSRow(rowNames[235], "Miranda Hut"));
			Rows.Add(new enUSRow(rowNames[236], "Risa Akabane"));
			Rows.Add(new enUSRow(rowNames[237], "Father Maromba"));
			Rows.Add(new enUSRow(rowNames[238], "Svet 'Kanyvel'"));
			Rows.Add(new enUSRow(rowNames[239], "Anita Vanilla"));
			Rows.Add(new enUSRow(rowNames[240], "Jack Slumber"));
			Rows.Add(new enUSRow(rowNames[241], "Sergeant Sam"));
			Rows.Add(new enUSRow(rowNames[242], "No one matches me"));
			// The phrase3 block (k = 8) runs from 243 to 251. These nine texts are repeated word
			// for word, in the same order, by the phrase4 block at 270 to 278. Since the two
			// blocks are separate rows, keeping them the same when editing means changing both
			// places.
			Rows.Add(new enUSRow(rowNames[243], "\"I'm granny-slappin’ good, ain't I?\""));
			Rows.Add(new enUSRow(rowNames[244], "\"You go to gym or you go to hell!\""));
			Rows.Add(new enUSRow(rowNames[245], "\"Let's ride to Metal Land!\""));
			Rows.Add(new enUSRow(rowNames[246], "\"Eat up until you are gorgeous!\""));
			Rows.Add(new enUSRow(rowNames[247], "\"GUTS is ART\""));
			Rows.Add(new enUSRow(rowNames[248], "\"Never leave a man behind!\""));
			Rows.Add(new enUSRow(rowNames[249], "\"You never met a Dong like mine.\""));
			Rows.Add(new enUSRow(rowNames[250], "\"Oh my. It sure feels good to be human.\""));
			Rows.Add(new enUSRow(rowNames[251], "\"Fame, fortune, power and GUTS!\""));
			// The popularity block (k = 9) is 252 to 260. Each value is a single letter, stored as
			// text under its character's key, and several characters share the same letter.
			Rows.Add(new enUSRow(rowNames[252], "C"));
			Rows.Add(new enUSRow(rowNames[253], "B"));
			Rows.Add(new enUSRow(rowNames[254], "C"));
			Rows.Add(new enUSRow(rowNames[255], "A"));
			Rows.Add(new enUSRow(rowNames[256], "B"));
			Rows.Add(new enUSRow(rowNames[257], "D"));
			Rows.Add(new enUSRow(rowNames[258], "A"));
			Rows.Add(new enUSRow(rowNames[259], "B"));
			Rows.Add(new enUSRow(rowNames[260], "S"));
			// The weapon1 block (k = 10) fills 261 to 269, one weapon name per character in the
			// shared order. For example, risa_weapon1 is at 261 + 4 = 265.
			Rows.Add(new enUSRow(rowNames[261], "The Wood Unmaker"));
			Rows.Add(new enUSRow(rowNames[262], "The Holy Muscle Crossblade"));
			Rows.Add(new enUSRow(rowNames[263], "The Power Chord"));
			Rows.Add(new enUSRow(rowNames[264], "The Swiss Army Tableware"));
			Rows.Add(new enUSRow(rowNames[265], "Inky-chan"));
			Rows.Add(new enUSRow(rowNames[266], "The Bringer of War"));
			Rows.Add(new enUSRow(rowNames[267], "The ‘Mini-Dong’ Golden Cannon"));
			Rows.Add(new enUSRow(rowNames[268], "The Human Arm"));
			Rows.Add(new enUSRow(rowNames[269], "D.B. Puncher"));
			// The phrase4 block (k = 11) is 270 to 278. Its texts match phrase3 at 243 to 251
			// index for index (243 and 270, 251 and 278), but they are separate values under
			// separate keys.
			Rows.Add(new enUSRow(rowNames[270], "\"I'm granny-slappin’ good, ain't I?\""));
			Rows.Add(new enUSRow(rowNames[271], "\"You go to gym or you go to hell!\""));
			Rows.Add(new enUSRow(rowNames[272], "\"Let's ride to Metal Land!\""));
			Rows.Add(new enUSRow(rowNames[273], "\"Eat up until you are gorgeous!\""));
			Rows.Add(new enUSRow(rowNames[274], "\"GUTS is ART\""));
			Rows.Add(new enUSRow(rowNames[275], "\"Never leave a man behind!\""));
			Rows.Add(new enUSRow(rowNames[276], "\"You never met a Dong like mine.\""));
			Rows.Add(new enUSRow(rowNames[277], "\"Oh my. It sure feels good to be human.\""));
			Rows.Add(new enUSRow(rowNames[278], "\"Fame, fortune, power and GUTS!\""));
			// The weapon2 block is the last one, k = 12, at 171 + 108 = 279, running through
			// dbjudge_weapon2 at 287. Several names use typographic apostrophes or quotes, which
			// stay in the text as written.
			Rows.Add(new enUSRow(rowNames[279], "The Laborer’s Chain-Axe"));
			Rows.Add(new enUSRow(rowNames[280], "The Anabolic Penitence Gun"));
			Rows.Add(new enUSRow(rowNames[281], "The Trailblazer"));
			Rows.Add(new enUSRow(rowNames[282], "The Gourmet Bombardier"));
			Rows.Add(new enUSRow(rowNames[283], "The Hater-Cutter"));
			Rows.Add(new enUSRow(rowNames[284], "The Pathfinder"));
			Rows.Add(new enUSRow(rowNames[285], "The Lover Tamer"));
			Rows.Add(new enUSRow(rowNames[286], "The Human Leg"));
			Rows.Add(new enUSRow(rowNames[287], "D.B. Kicker"));
			// popularity_20 down to popularity_1 run from 288 to 307 in descending key order, so
			// popularity_N is at 308 − N: popularity_20 is at 288, popularity_10 at 298,
			// popularity_1 at 307. The ach_popularity_ keys at 431 to 438 use their own numbers;
			// for example, the description for ach_popularity_2 names level 19. The digits in
			// those keys therefore do not give a popularity index.
			Rows.Add(new enUSRow(rowNames[288], "The Insignificant One"));
			Rows.Add(new enUSRow(rowNames[289], "Attention Beggar"));
			Rows.Add(new enUSRow(rowNames[290], "Low-Life Orkut Material"));
			Rows.Add(new enUSRow(rowNames[291], "Wish You Were Funny"));
			Rows.Add(new enUSRow(rowNames[292], "Local Relevant Person"));
			Rows.Add(new enUSRow(rowNames[293], "MySpace Genius 80 Years Late"));
			Rows.Add(new enUSRow(rowNames[294], "Positive Followers/Following Ratio"));
			Rows.Add(new enUSRow(rowNames[295], "People Kinda Like U"));
			Rows.Add(new enUSRow(rowNames[296], "Solid Social Skills"));
			Rows.Add(new enUSRow(rowNames[297], "Trending Influencer"));
			Rows.Add(new enUSRow(rowNames[298], "People That Don't know U Love U"));
			Rows.Add(new enUSRow(rowNames[299], "Meme Trend Creator"));
			Rows.Add(new enUSRow(rowNames[300], "Hype Specialist"));
			Rows.Add(new enUSRow(rowNames[301], "Others Pay to Be On Your Videos"));
			Rows.Add(new enUSRow(rowNames[302], "World Influencer"));
			Rows.Add(new enUSRow(rowNames[303], "Trending Celebrity"));
			Rows.Add(new enUSRow(rowNames[304], "Popular Internet Meme"));
			Rows.Add(new enUSRow(rowNames[305], "World Class Celebrity"));
			Rows.Add(new enUSRow(rowNames[306], "GUTS Champion Celebrity"));
			Rows.Add(new enUSRow(rowNames[307], "GUTS Overlord & Showrunner"));
			// howto1 to howto48 are at 307 + N (308 to 355), so howto20 is at 327. The first of
			// them has the same text as tuto1 at 631; the two are independent rows.
			Rows.Add(new enUSRow(rowNames[308], "WELCOME TO"));
			Rows.Add(new enUSRow(rowNames[309], "SEVERE YOUR RIVAL'S LIMBS TO WIN!"));
			Rows.Add(new enUSRow(rowNames[310], "controllers"));
			Rows.Add(new enUSRow(rowNames[311], "PC PLAYER"));
			Rows.Add(new enUSRow(rowNames[312], "PC PLAYER 2"));
			Rows.Add(new enUSRow(rowNames[313], "GUTS is a hilarious fighting game with DISMEMBERMENT!"));
			Rows.Add(new enUSRow(rowNames[314], "EACH BUTTON CONTROLS A LIMB - EACH LIMB HAS A SPECIFIC MOVE SET"));
			Rows.Add(new enUSRow(rowNames[315], "RIGHT LEG"));
			Rows.Add(new enUSRow(rowNames[316], "ATTACKS"));
			Rows.Add(new enUSRow(rowNames[317], "GUTS MOVES"));
			Rows.Add(new enUSRow(rowNames[318], "RIGHT ARM"));
			Rows.Add(new enUSRow(rowNames[319], "LEFT LEG"));
			Rows.Add(new enUSRow(rowNames[320], "LEFT ARM"));
			Rows.Add(new enUSRow(rowNames[321], "IF YOU LOSE A LIMB, YOU LOSE THAT MOVE SET AND GAIN ANOTHER!"));
			Rows.Add(new enUSRow(rowNames[322], "NO left arm"));
			Rows.Add(new enUSRow(rowNames[323], "Same Buttons, Different Move SETS"));
			Rows.Add(new enUSRow(rowNames[324], "There are a lot of ways to dismember your opponent! Check them out!"));
			Rows.Add(new enUSRow(rowNames[325], "Fill your GUTS BAR and choose a command to unleash a super cool deadly move!"));
			Rows.Add(new enUSRow(rowNames[326], "HAZARDS"));
			Rows.Add(new enUSRow(rowNames[327], "Make your opponent fall into a hazard and the hazard will do the job for you!"));
			Rows.Add(new enUSRow(rowNames[328], "THROW LIMB"));
			Rows.Add(new enUSRow(rowNames[329], "How good is your aim? Use this skill to throw a limb at your opponent! Trust me, it's fun!"));
			Rows.Add(new enUSRow(rowNames[330], "- FIGHT TO FILL YOUR GUTS BAR"));
			Rows.Add(new enUSRow(rowNames[331], "GUTS READY!"));
			Rows.Add(new enUSRow(rowNames[332], "- CHOOSE AN AVAILABLE LIMB'S GUTS MOVE"));
			// howto26 to howto29 (333 to 336) contain a carriage return and line feed inside the
			// text. The value therefore holds two lines, and any code that measures or compares
			// these strings sees both characters.
			Rows.Add(new enUSRow(rowNames[333], "GUTS\r\nRIGHT KICK"));
			Rows.Add(new enUSRow(rowNames[334], "GUTS\r\nRIGHT PUNCH"));
			Rows.Add(new enUSRow(rowNames[335], "GUTS\r\nLEFT KICK"));
			Rows.Add(new enUSRow(rowNames[336], "GUTS\r\nLEFT PUNCH"));
			Rows.Add(new enUSRow(rowNames[337], "- VOILÁ"));
			// This text ends with a space, which is part of the stored value; trimming the literal
			// changes the string every caller of howto31 receives.
			Rows.Add(new enUSRow(rowNames[338], "REMEMBER: YOU CAN'T BLOCK A GUTS MOVE JUST PRESSING "));
			Rows.Add(new enUSRow(rowNames[339], "HAZARDS can severe limbs! Use it at your favor and surprise your opponent!"));
			Rows.Add(new enUSRow(rowNames[340], "SPECIAL MOVES have a strong knock back!"));
			Rows.Add(new enUSRow(rowNames[341], "Use U-POINTS to throw limbs at your opponent and win from afar!"));
			Rows.Add(new enUSRow(rowNames[342], "dynamic gameplay"));
			Rows.Add(new enUSRow(rowNames[343], "Are you a PRO player? Show your skills with these moves and have fun!"));
			Rows.Add(new enUSRow(rowNames[344], "SPECIAL MOVES"));
			// howto38 here and howto41 at 348 join their lines with a carriage return and line
			// feed, and each also ends with a lone carriage return. That last character is part of
			// the value, so equality checks against a version without it will fail.
			Rows.Add(new enUSRow(rowNames[345], "- Have a strong knock back\r\n- Gives you more GUTS BAR\r"));
			Rows.Add(new enUSRow(rowNames[346], "OR"));
			Rows.Add(new enUSRow(rowNames[347], "U-POINT SKILLS"));
			Rows.Add(new enUSRow(rowNames[348], "- Lose a limb = gain a U-POINT\r\n- Use U-POINTS to use skills\r"));
			Rows.Add(new enUSRow(rowNames[349], "HEAL"));
			Rows.Add(new enUSRow(rowNames[350], "THROW OBJECT"));
			Rows.Add(new enUSRow(rowNames[351], "DODGE"));
			Rows.Add(new enUSRow(rowNames[352], "GUTS BLOCK"));
			Rows.Add(new enUSRow(rowNames[353], "LIMB BUTTON DURING BLOCK PANEL"));
			Rows.Add(new enUSRow(rowNames[354], "SKIP"));
			Rows.Add(new enUSRow(rowNames[355], "FILL GUTS"));
			// pause1 to pause55 are at 355 + N (356 to 410), so pause10 is at 365. Later pause
			// keys are scattered: pause56 at 1227, pause57 to 63 at 1181 + N (1238 to 1244),
			// pause64 and 65 at 1316 and 1317, pause66 at 1385, and pause67 and 68 at 1394 and
			// 1395.
			Rows.Add(new enUSRow(rowNames[356], "PLAYER 1 paused"));
			Rows.Add(new enUSRow(rowNames[357], "PLAYER 2 paused"));
			Rows.Add(new enUSRow(rowNames[358], "MENU"));
			Rows.Add(new enUSRow(rowNames[359], "RESUME"));
			Rows.Add(new enUSRow(rowNames[360], "RETRY"));
			Rows.Add(new enUSRow(rowNames[361], "Character change"));
			Rows.Add(new enUSRow(rowNames[362], "stage change"));
			Rows.Add(new enUSRow(rowNames[363], "how to play"));
			Rows.Add(new enUSRow(rowNames[364], "main menu"));
			// This value contains a run of several spaces between its words. It is kept as
			// written, and collapsing the spaces changes the text returned for pause10.
			Rows.Add(new enUSRow(rowNames[365], "full guts bar     input"));
			Rows.Add(new enUSRow(rowNames[366], "GUTS"));
			Rows.Add(new enUSRow(rowNames[367], "RIGHT LEG (RK)"));
			Rows.Add(new enUSRow(rowNames[368], "LEFT ARM (LP)"));
			Rows.Add(new enUSRow(rowNames[369], "RIGHT ARM (RP)"));
			Rows.Add(new enUSRow(rowNames[370], "LEFT LEG (LK)"));
			Rows.Add(new enUSRow(rowNames[371], "GUTS RIGHT LEG"));
			Rows.Add(new enUSRow(rowNames[372], "GUTS RIGHT ARM"));
			Rows.Add(new enUSRow(rowNames[373], "GUTS LEFT LEG"));
			Rows.Add(new enUSRow(rowNames[374], "GUTS LEFT ARM"));
			Rows.Add(new enUSRow(rowNames[375], "HAZARD INDICATOR"));
			Rows.Add(new enUSRow(rowNames[376], "SPITTER"));
			Rows.Add(new enUSRow(rowNames[377], "MASTER VOLUME"));
			Rows.Add(new enUSRow(rowNames[378], "MUSIC VOLUME"));
			Rows.Add(new enUSRow(rowNames[379], "AMBIENT VOLUME"));
			Rows.Add(new enUSRow(rowNames[380], "ANNOUCER VOLUME"));
			Rows.Add(new enUSRow(rowNames[381], "VOICE VOLUME"));
			Rows.Add(new enUSRow(rowNames[382], "SFX VOLUME"));
			Rows.Add(new enUSRow(rowNames[383], "UP"));
			Rows.Add(new enUSRow(rowNames[384], "LEFT"));
			Rows.Add(new enUSRow(rowNames[385], "RIGHT"));
			Rows.Add(new enUSRow(rowNames[386], "DOWN"));
			Rows.Add(new enUSRow(rowNames[387], "CHANGE STANCE TO CHECK MOVES:"));
			Rows.Add(new enUSRow(rowNames[388], "CHANGE STANCE:"));
			Rows.Add(new enUSRow(rowNames[389], "CHANGE DUMMIE STANCE:"));
			Rows.Add(new enUSRow(rowNames[390], "[FACING RIGHT]"));
			Rows.Add(new enUSRow(rowNames[391], "STARTUP"));
			Rows.Add(new enUSRow(rowNames[392], "ACTIVE"));
			Rows.Add(new enUSRow(rowNames[393], "RECOVERY"));
			Rows.Add(new enUSRow(rowNames[394], "KNOCKBACK"));
			// pause40 to pause47 (395 to 402) hold short limb abbreviations. The four at 399 to
			// 402 space their letters in different ways, and each string is returned exactly as
			// typed.
			Rows.Add(new enUSRow(rowNames[395], "RL"));
			Rows.Add(new enUSRow(rowNames[396], "LA"));
			Rows.Add(new enUSRow(rowNames[397], "RA"));
			Rows.Add(new enUSRow(rowNames[398], "LL"));
			Rows.Add(new enUSRow(rowNames[399], "GUTS R L"));
			Rows.Add(new enUSRow(rowNames[400], "GUTS L L"));
			Rows.Add(new enUSRow(rowNames[401], "GUTS RA"));
			Rows.Add(new enUSRow(rowNames[402], "GUTS L A"));
			Rows.Add(new enUSRow(rowNames[403], "GUARD:"));
			Rows.Add(new enUSRow(rowNames[404], "ACTIONS:"));
			Rows.Add(new enUSRow(rowNames[405], "ME"));
			Rows.Add(new enUSRow(rowNames[406], "DUMMIE"));
			Rows.Add(new enUSRow(rowNames[407], "GUTS MOVES"));
			Rows.Add(new enUSRow(rowNames[408], "SPECIALS"));
			Rows.Add(new enUSRow(rowNames[409], "BASIC MOVES"));
			Rows.Add(new enUSRow(rowNames[410], "COMBOS"));
			// The ach_ keys from 411 to 540 come in TITLE/DESCRIPTION pairs, so pair j (counting
			// from 0) has its title at 411 + 2j and its description at 412 + 2j. Worked:
			// ach_Brutal is pair 14, so its title is at 411 + 28 = 439 and its description at 440.
			// Deriving one index from the other works only inside this range.
			Rows.Add(new enUSRow(rowNames[411], "LITTLE HELP FROM MY FRIENDS"));
			Rows.Add(new enUSRow(rowNames[412], "Use a Hazard to dismember a rival"));
			Rows.Add(new enUSRow(rowNames[413], "STUMP-POWER"));
			Rows.Add(new enUSRow(rowNames[414], "Win a match with no limbs left"));
			Rows.Add(new enUSRow(rowNames[415], "DIDN'T LIKE IT ANYWAY"));
			Rows.Add(new enUSRow(rowNames[416], "Fall into a hazard by yourself"));
			Rows.Add(new enUSRow(rowNames[417], "THE BEAST"));
			Rows.Add(new enUSRow(rowNames[418], "Block 3 GUTS Moves in one Match"));
			Rows.Add(new enUSRow(rowNames[419], "AAAAAAND.......GUTS!"));
			Rows.Add(new enUSRow(rowNames[420], "Apply your first successful GUTS move"));
			Rows.Add(new enUSRow(rowNames[421], "ANYWAY, EVERYWAY"));
			Rows.Add(new enUSRow(rowNames[422], "Connect all 12 GUTS Moves available for one Character at least once"));
			Rows.Add(new enUSRow(rowNames[423], "GUTS ENCYCLOPEDIA"));
			Rows.Add(new enUSRow(rowNames[424], "Launch all 12 GUTS Moves available for all Season 50 Characters (Total: 108)"));
			Rows.Add(new enUSRow(rowNames[425], "CAN'T TOUCH ME"));
			Rows.Add(new enUSRow(rowNames[426], "Dodge a GUTS move using the Dodge U-Move 3 times"));
			Rows.Add(new enUSRow(rowNames[427], "ULTIMATE UNDERDOG"));
			Rows.Add(new enUSRow(rowNames[428], "Fill your GUTS Bar using the Fill U-Move 10 times"));
			Rows.Add(new enUSRow(rowNames[429], "RESOURCEFUL"));
			Rows.Add(new enUSRow(rowNames[430], "Use object in the scenario 10 times with the Throw Object U-Move"));
			// The four ach_popularity pairs are at 431 to 438. The number in each key is not the
			// level its description gives: the key ending in 2 describes level 19 and the key
			// ending in 20 describes level 1. The related popularity_N rank names are at 308 − N
			// (popularity_19 at 289).
			Rows.Add(new enUSRow(rowNames[431], "A LONG ROAD TO STARDOM"));
			Rows.Add(new enUSRow(rowNames[432], "Reach Popularity Level 19"));
			Rows.Add(new enUSRow(rowNames[433], "PEOPLE THAT DON'T KNOW U LOVE U"));
			Rows.Add(new enUSRow(rowNames[434], "Reach Popularity Level 10"));
			Rows.Add(new enUSRow(rowNames[435], "TRENDING CELEBRITY"));
			Rows.Add(new enUSRow(rowNames[436], "Reach Popularity Level 5"));
			Rows.Add(new enUSRow(rowNames[437], "GUTS OVERLORD & SHOWRUNNER"));
			Rows.Add(new enUSRow(rowNames[438], "Reach Popularity Level 1"));
			// From 439 to 462 come twelve more pairs in the same title/description layout, from
			// ach_Brutal to ach_MasterofNone. For example, ach_Traditional is pair 23, so its
			// title is at 411 + 46 = 457.
			Rows.Add(new enUSRow(rowNames[439], "BRUTAL AWESOMENESS"));
			Rows.Add(new enUSRow(rowNames[440], "Combo regular moves into a GUTS Move that sends your rival into a hazard"));
			Rows.Add(new enUSRow(rowNames[441], "ARE YOU DONE YET?"));
			Rows.Add(new enUSRow(rowNames[442], "Get a 10-Hit Combo"));
			Rows.Add(new enUSRow(rowNames[443], "NO COUNTRY FOR CASUAL MEN"));
			Rows.Add(new enUSRow(rowNames[444], "Beat the game in Hardcore Mode"));
			Rows.Add(new enUSRow(rowNames[445], "MEGA MEN"));
			Rows.Add(new enUSRow(rowNames[446], "Beat all characters on JB Judge Endurance Match in your first try on that story run"));
			Rows.Add(new enUSRow(rowNames[447], "BLACK KNIGHT LEGACY"));
			Rows.Add(new enUSRow(rowNames[448], "Make a comeback while having no limbs and your rival still with all limbs"));
			Rows.Add(new enUSRow(rowNames[449], "BLOODY RESORT"));
			Rows.Add(new enUSRow(rowNames[450], "Get all hazards covered in blood at The Last Resort in GUTS mode"));
			Rows.Add(new enUSRow(rowNames[451], "FAMILY FRIENDLY"));
			Rows.Add(new enUSRow(rowNames[452], "Get your rival to be severed by the roller coaster and the boat in the same match at The GUTS Park"));
			Rows.Add(new enUSRow(rowNames[453], "DEADLY MOONWALK"));
			Rows.Add(new enUSRow(rowNames[454], "Have your rival losing a limb to Lawrence Blaze's Hat at VIP Gig stage"));
			Rows.Add(new enUSRow(rowNames[455], "CRIMSON CHAOS"));
			Rows.Add(new enUSRow(rowNames[456], "In a single match, get a player to lose limbs being run over, in a electric ball and in the Crimson display"));
			Rows.Add(new enUSRow(rowNames[457], "TRADITIONAL"));
			Rows.Add(new enUSRow(rowNames[458], "Play 5 matches on Classic Mode"));
			Rows.Add(new enUSRow(rowNames[459], "EXPERIENCED DISMEMBERED"));
			Rows.Add(new enUSRow(rowNames[460], "Play in all 16 stances of one character (any character)"));
			Rows.Add(new enUSRow(rowNames[461], "MASTER OF NONE"));
			Rows.Add(new enUSRow(rowNames[462], "Spend 5 minutes practicing on Training Mode"));
			// The three ach_items_ pairs are at 463 to 468. Here the key numbers do match the
			// counts in their descriptions: 10 at 464, 75 at 466, 200 at 468.
			Rows.Add(new enUSRow(rowNames[463], "SNOOPER"));
			Rows.Add(new enUSRow(rowNames[464], "Check out 10 items you Unlocked on the Extras menu"));
			Rows.Add(new enUSRow(rowNames[465], "CONAISSEUR"));
			Rows.Add(new enUSRow(rowNames[466], "Check out 75 items you Unlocked on the Extras menu"));
			Rows.Add(new enUSRow(rowNames[467], "GUTS MANIAC"));
			Rows.Add(new enUSRow(rowNames[468], "Check out 200 items you Unlocked on the Extras menu"));
			// ach_CompleteMatch, ach_Win15OnlineMatch, ach_ImInARush and ach_DodgeAndGutsMove fill
			// 469 to 476, still in title/description pairs.
			Rows.Add(new enUSRow(rowNames[469], "SOCIAL FUN GETS REAL"));
			Rows.Add(new enUSRow(rowNames[470], "Complete a Casual and a Ranked Online Match"));
			Rows.Add(new enUSRow(rowNames[471], "GUTS MATERIAL"));
			Rows.Add(new enUSRow(rowNames[472], "Win 15 Online Matches (Casual or Ranked)"));
			Rows.Add(new enUSRow(rowNames[473], "I'M IN A RUSH"));
			Rows.Add(new enUSRow(rowNames[474], "Start a combo with a non-full GUTS Bar, use GUTS Fill and deliver a GUTS Move without losing the combo counter"));
			Rows.Add(new enUSRow(rowNames[475], "NOW YOU SEE ME..."));
			Rows.Add(new enUSRow(rowNames[476], "Dodge a GUTS Move and connect your GUTS move right away"));
			// From 477 the keys add an awr_ segment after ach_, but they keep the same pairing.
			// ach_awr_FlawlessVictoryMatch has its title at 477 and its description at 478. A
			// caller has to include that middle segment exactly.
			Rows.Add(new enUSRow(rowNames[477], "FLAWLESS VICTORY MATCH"));
			Rows.Add(new enUSRow(rowNames[478], "Win a match with all limbs."));
			// The regular-ending pairs run from 479 to 498 in the order Jack, Maromba, Svet,
			// Miranda, Risa, Samuel, Shao, Ana, DBJudge, then All. Character p (from 0) has its
			// title at 479 + 2p and its description at 480 + 2p. Worked: Risa is p = 4, so her
			// title is at 487. This order is not the one used by the per-character attribute
			// blocks.
			Rows.Add(new enUSRow(rowNames[479], "FAKE PLASTIC TREES"));
			Rows.Add(new enUSRow(rowNames[480], "Complete Jack Slumber's story and view the Regular Ending"));
			Rows.Add(new enUSRow(rowNames[481], "MUSCLE MUSCLE MARTYR"));
			Rows.Add(new enUSRow(rowNames[482], "Finish Father Maromba's story and view the Regular Ending"));
			Rows.Add(new enUSRow(rowNames[483], "DON'T NEED NO MERCY"));
			Rows.Add(new enUSRow(rowNames[484], "Finish Svet Kanyvel's story and view the Regular Ending"));
			Rows.Add(new enUSRow(rowNames[485], "ONE IN A MILLION"));
			Rows.Add(new enUSRow(rowNames[486], "Finish Miranda Hut's story and view the Regular Ending"));
			Rows.Add(new enUSRow(rowNames[487], "YOU'RE FAMO..WHOOPS, NOT ANYMORE!"));
			Rows.Add(new enUSRow(rowNames[488], "Finish Risa Akabane's story and view the Regular Ending"));
			Rows.Add(new enUSRow(rowNames[489], "FOOL ME ONCE"));
			Rows.Add(new enUSRow(rowNames[490], "Finish Sergeant Sam's story and view the Regular Ending"));
			Rows.Add(new enUSRow(rowNames[491], "DELIVERY MAN"));
			Rows.Add(new enUSRow(rowNames[492], "Finish Shao Dong's story and view the Regular Ending"));
			Rows.Add(new enUSRow(rowNames[493], "TRUMAN STYLE"));
			Rows.Add(new enUSRow(rowNames[494], "Finish Anita Vanilla's story and view the Regular Ending"));
			Rows.Add(new enUSRow(rowNames[495], "ITS'N NOT OVER YET"));
			Rows.Add(new enUSRow(rowNames[496], "Finish D.B. Judge's story and view the Regular Ending"));
			// The _All pair for regular endings (497, 498) closes the ten pairs. Its description
			// refers to nine stories, matching the nine character pairs before it.
			Rows.Add(new enUSRow(rowNames[497], "IT'S A WICKED WORLD"));
			Rows.Add(new enUSRow(rowNames[498], "Complete all 9 GUTS Character Stories' regular endings"));
			// The special-ending pairs follow the regular ones in the same character order, twenty
			// indices later, at 499 + 2p and 500 + 2p. For example, the title for Samuel (p = 5)
			// is at 509, which is 487 + 20 + 2 when counted from Risa's regular-ending title.
			Rows.Add(new enUSRow(rowNames[499], "DRINKING, CHILLING, CHOPPING"));
			Rows.Add(new enUSRow(rowNames[500], "Finish Jack Slumber's story and view the True Ending"));
			Rows.Add(new enUSRow(rowNames[501], "GOD ON EARTH"));
			Rows.Add(new enUSRow(rowNames[502], "Finish Father Maromba's story and view the True Ending"));
			Rows.Add(new enUSRow(rowNames[503], "DEATH DEFYING"));
			Rows.Add(new enUSRow(rowNames[504], "Finish Svet Kanyvel's story and view the True Ending"));
			Rows.Add(new enUSRow(rowNames[505], "ONE OF A KIND"));
			Rows.Add(new enUSRow(rowNames[506], "Finish Miranda Hut's story and view the True Ending"));
			Rows.Add(new enUSRow(rowNames[507], "BUT MURDER IS CUTE!"));
			Rows.Add(new enUSRow(rowNames[508], "Finish Risa Akabane's story and view the True Ending"));
			Rows.Add(new enUSRow(rowNames[509], "WAR NEVER CHANGES"));
			Rows.Add(new enUSRow(rowNames[510], "Finish Sergeant Sam's story and view the True Ending"));
			Rows.Add(new enUSRow(rowNames[511], "MY LITTLE B**CH"));
			Rows.Add(new enUSRow(rowNames[512], "Finish Shao Dong's story and view the True Ending"));
			Rows.Add(new enUSRow(rowNames[513], "METAMATRIX"));
			Rows.Add(new enUSRow(rowNames[514], "Finish Anita's story and view the True Ending"));
			Rows.Add(new enUSRow(rowNames[515], "BEYOND ALL STARS"));
			Rows.Add(new enUSRow(rowNames[516], "Complete JB Judge Campaign and watch the true ending"));
			Rows.Add(new enUSRow(rowNames[517], "SEASON 50 RULER"));
			Rows.Add(new enUSRow(rowNames[518], "Complete all 9 GUTS Character Stories' true endings"));
			// The two spin-off pairs are at 519 to 522. Their keys name the modes differently from
			// the main menu keys btn_1hit and btn_fullchaos at 35 and 37, so the menu rows and the
			// achievement rows cannot be matched by key name.
			Rows.Add(new enUSRow(rowNames[519], "1-HIT WONDER"));
			Rows.Add(new enUSRow(rowNames[520], "Finish a 1-Hit Dismember match"));
			Rows.Add(new enUSRow(rowNames[521], "GLORIOUS MESS"));
			Rows.Add(new enUSRow(rowNames[522], "Finish a Full Chaos match"));
			// ach_awr_CompleteTutorial_N has its title at 521 + 2N and its description at 522 +
			// 2N, so tutorial 1 is at 523/524 and tutorial 7 at 535/536. Worked: tutorial 4 has
			// its title at 529.
			Rows.Add(new enUSRow(rowNames[523], "HELLO WORLD"));
			Rows.Add(new enUSRow(rowNames[524], "Finish GUTS beginner tutorial"));
			Rows.Add(new enUSRow(rowNames[525], "CONTENDER"));
			Rows.Add(new enUSRow(rowNames[526], "Finish GUTS advanced tutorial"));
			Rows.Add(new enUSRow(rowNames[527], "MAMA, I'M SPECIAL"));
			Rows.Add(new enUSRow(rowNames[528], "Master the Special and GUTS Moves Challenge on GUTS Fighting Trials"));
			Rows.Add(new enUSRow(rowNames[529], "LOOK MA, NO LIMBS!"));
			Rows.Add(new enUSRow(rowNames[530], "Master the Limbless Fighting Challenge on GUTS Fighting Trials"));
			Rows.Add(new enUSRow(rowNames[531], "UNDERDOG FTW"));
			Rows.Add(new enUSRow(rowNames[532], "Master the U-Moves Challenge on GUTS Fighting Trials"));
			Rows.Add(new enUSRow(rowNames[533], "MY BEST FRIENDS"));
			Rows.Add(new enUSRow(rowNames[534], "Master the Hazards Challenge on GUTS Fighting Trials"));
			Rows.Add(new enUSRow(rowNames[535], "KILLER GUTS"));
			Rows.Add(new enUSRow(rowNames[536], "Master the Combo Challenge on GUTS Fighting Trials (Training Mode)"));
			// The last two described achievements, HealLimb and RivalThrowLimbHit, take 537 to
			// 540. After 540 the awr_ keys have titles only.
			Rows.Add(new enUSRow(rowNames[537], "THIS BELONGS TO ME"));
			Rows.Add(new enUSRow(rowNames[538], "Heal a limb"));
			Rows.Add(new enUSRow(rowNames[539], "LIKE YOUR TASTE?"));
			Rows.Add(new enUSRow(rowNames[540], "Successfully throw a Limb and connect it on an adversary"));
			// From 541 to 575 each awr_ key is a _TITLE with no _DESCRIPTION row anywhere in
			// rowNames. A caller that builds a description key from one of these titles gets no
			// row: GetRow logs the failed name and returns null.
			Rows.Add(new enUSRow(rowNames[541], "WIN A MATCH"));
			Rows.Add(new enUSRow(rowNames[542], "WIN AT LAST RESORT"));
			Rows.Add(new enUSRow(rowNames[543], "WIN AT GORYLAND"));
			Rows.Add(new enUSRow(rowNames[544], "WIN AT VIP GIG"));
			Rows.Add(new enUSRow(rowNames[545], "WIN AT CRIMSON STREET"));
			Rows.Add(new enUSRow(rowNames[546], "WIN AT TRONING STAGE"));
			Rows.Add(new enUSRow(rowNames[547], "MAKE A COME BACK FROM COTOCO STATE"));
			Rows.Add(new enUSRow(rowNames[548], "PLAY A NEW GAME MODE - STORY"));
			Rows.Add(new enUSRow(rowNames[549], "PLAY A NEW GAME MODE - VERSUS"));
			Rows.Add(new enUSRow(rowNames[550], "PLAY A NEW GAME MODE - ONLINE"));
			Rows.Add(new enUSRow(rowNames[551], "PLAY A NEW GAME MODE - OTHER"));
			// The awr_GutsMove_ titles (552 to 560) list the characters in the attribute-block
			// order. The keys use Shao where the display text uses another short name, and similar
			// differences appear for Samuel, Ana and DBJudge.
			Rows.Add(new enUSRow(rowNames[552], "LAND EVERY GUTS MOVE (JACK)"));
			Rows.Add(new enUSRow(rowNames[553], "LAND EVERY GUTS MOVE (MAROMBA)"));
			Rows.Add(new enUSRow(rowNames[554], "LAND EVERY GUTS MOVE (SVET)"));
			Rows.Add(new enUSRow(rowNames[555], "LAND EVERY GUTS MOVE (MIRANDA)"));
			Rows.Add(new enUSRow(rowNames[556], "LAND EVERY GUTS MOVE (RISA)"));
			Rows.Add(new enUSRow(rowNames[557], "LAND EVERY GUTS MOVE (SAM)"));
			Rows.Add(new enUSRow(rowNames[558], "LAND EVERY GUTS MOVE (DONG)"));
			Rows.Add(new enUSRow(rowNames[559], "LAND EVERY GUTS MOVE (ANITA)"));
			Rows.Add(new enUSRow(rowNames[560], "LAND EVERY GUTS MOVE (JUDGE)"));
			// The twelve awr_HazardHit_ titles are at 561 to 572. Each key names its hazard in one
			// word, while the display text adds a prefix and sometimes different wording, so key
			// and text cannot be derived from one another.
			Rows.Add(new enUSRow(rowNames[561], "HAZARD: SPINNING CHAINSAW"));
			Rows.Add(new enUSRow(rowNames[562], "HAZARD: DILDO GRINDER"));
			Rows.Add(new enUSRow(rowNames[563], "HAZARD: ROLLER COASTER"));
			Rows.Add(new enUSRow(rowNames[564], "HAZARD: VIKING BOAT"));
			Rows.Add(new enUSRow(rowNames[565], "HAZARD: LAWRENCE HAT"));
			Rows.Add(new enUSRow(rowNames[566], "HAZARD: SHOW SIDEFIRE"));
			Rows.Add(new enUSRow(rowNames[567], "HAZARD: SHOW POPUP LASER"));
			Rows.Add(new enUSRow(rowNames[568], "HAZARD: TOP LASER"));
			Rows.Add(new enUSRow(rowNames[569], "HAZARD: METAL CHAINSAW"));
			Rows.Add(new enUSRow(rowNames[570], "HAZARD: CRIMSON DISPLAY"));
			Rows.Add(new enUSRow(rowNames[571], "HAZARD: RUNNING CAR"));
			Rows.Add(new enUSRow(rowNames[572], "HAZARD: ELECTRIC BALL"));
			// awr_BlockGutsMove, awr_DodgeGutsMove and awr_RivalObjectHit (573 to 575) are the
			// last awr_ title rows.
			Rows.Add(new enUSRow(rowNames[573], "BLOCK A GUTS MOVE"));
			Rows.Add(new enUSRow(rowNames[574], "DODGE A GUTS MOVE"));
			Rows.Add(new enUSRow(rowNames[575], "HIT A RIVAL WITH AN OBJECT"));
			// endgame_result1 and endgame_result2 sit at 576 and 577. The keys endgame and
			// endgame2 at 1338 and 1339 are separate rows with other texts, even though their
			// names are close.
			Rows.Add(new enUSRow(rowNames[576], "WINS"));
			Rows.Add(new enUSRow(rowNames[577], "LOSES"));
			// tip_1 to tip_20 are at 577 + N (578 to 597), so tip_13 is at 590. This first tip
			// ends with a space that is kept in the value; tip_10 at 587 does the same.
			Rows.Add(new enUSRow(rowNames[578], "Jack Slumber has a lot of confirms into GUTS Moves! Confirming a GUTS Move in a combo is much better than just throwing it out, your opponent can only avoid it with a GUTS Block! "));
			Rows.Add(new enUSRow(rowNames[579], "Playing as Jack? Try using your right leg to pop up your opponents, from there you can combo into several moves and even a GUTS Move!"));
			Rows.Add(new enUSRow(rowNames[580], "Your opponent just used a GUTS Move in neutral? Don't panic! It's not a 50/50 when you have U-Points! Try using your Dodge U-Move!"));
			Rows.Add(new enUSRow(rowNames[581], "Playing defensively? Sure, no problem, just be careful! Your opponent gains more GUTS Bar from hitting on block than hit confirming!"));
			Rows.Add(new enUSRow(rowNames[582], "Keep getting GUTS Blocked? You should try throwing your opponent on a Hazard... Can't GUTS Block a bloody saw on your face!"));
			Rows.Add(new enUSRow(rowNames[583], "Father Maromba and Miranda Hut are quite heavy! They don't jump that high... But their knockback is reduced!"));
			Rows.Add(new enUSRow(rowNames[584], "Heavier characters have their knockback reduced. They won't be thrown into hazards that easily, but they're more susceptible to combos!"));
			Rows.Add(new enUSRow(rowNames[585], "Be aware of your surroundings! Hazards can make you lose the match quite fast. But they can also be the quickest way to victory!"));
			Rows.Add(new enUSRow(rowNames[586], "Feeling trapped? Opponent's cornering you into some hazards? Try using the Dodge U-Move to get out of there!"));
			// The trailing space after the final exclamation mark is part of tip_10's stored text.
			Rows.Add(new enUSRow(rowNames[587], "In the begining of the match, both players have their GUTS Bars inactive... Try being aggressive, pressure your opponent! It's all about who can fill it up first! "));
			Rows.Add(new enUSRow(rowNames[588], "Only have one limb left? Have a couple of U-Points to spare? If your opponent throws out a GUTS Move, you have yourself a guaranteed GUTS Block! Just choose your remaining limb!"));
			Rows.Add(new enUSRow(rowNames[589], "Don't be shy, GUTS Block away! Even if you miss the GUTS Block, you'll only spend the U-Points when you confirm it!"));
			Rows.Add(new enUSRow(rowNames[590], "Ever started juggling your opponent with an empty GUTS Bar? Use the Fill GUTS U-Move! You can fill it up in the middle of a juggle, and unleash your GUTS Move!"));
			Rows.Add(new enUSRow(rowNames[591], "\"OMG! He just ripped my arm off!\" Chill out bro, gotta use those U-Points for something! Go ahead and use the Heal U-Move!"));
			Rows.Add(new enUSRow(rowNames[592], "\"Damn, this character's OP!\" Git gud. Nah, just kidding. Try finding the character's weak spot. Sometimes a character has a really good limb, choose it when you cast a GUTS Move!"));
			Rows.Add(new enUSRow(rowNames[593], "Miranda's kinda slow... But her moves have a really high knockback! Throw your opponents into some hazards!"));
			Rows.Add(new enUSRow(rowNames[594], "Know your GUTS Moves! Right leg GUTS Moves are usually anti-air moves... Left arm GUTS Moves have a short range but are pretty quick... Try figuring them all out!"));
			Rows.Add(new enUSRow(rowNames[595], "\"What's with all these blinking icons?\" Dude, they're hazard indicators! Use them to position yourself in the stage... And to aim your opponents towards them!"));
			Rows.Add(new enUSRow(rowNames[596], "Take a look at the Timeline at the end of a match. You can review everything that's happened and plan your next moves."));
			Rows.Add(new enUSRow(rowNames[597], "\"Ew, is that a pulsating limb on the ground?\" Yes! And you can throw it at your opponents! Use the Throw Limb U-Move and dismember someone with their own member! Try to remember!"));
			// demo1 to demo10 are at 597 + N (598 to 607). demo1 breaks its text into lines with
			// bare line feeds, where the howto rows used carriage return plus line feed, so code
			// that splits on one of those sequences will treat the two groups differently.
			Rows.Add(new enUSRow(rowNames[598], "Thanks for playing GUTS Demo! \nWe are a small indie team working hard to make the best game we can! \nFeel free to provide feedback at feedback@hollowpine.example"));
			Rows.Add(new enUSRow(rowNames[599], "GUTS Demo is just a glimpse of what you'll find in the full game: more characters, stages, stories, game modes, hazards, gore and fun! "));
			Rows.Add(new enUSRow(rowNames[600], "Get in touch with our development team and provide feedback about this Demo! Join the Discord server at hollowpine.example/guts"));
			Rows.Add(new enUSRow(rowNames[601], "This demo contains the introduction stories of 3 characters. But the full game features story mode done right! Every character has one intro and 2 endings in a total of 27 cutscenes!"));
			Rows.Add(new enUSRow(rowNames[602], "Thanks for playing this demo! Please note that this is not a finished product and it is improving by the minute - and even after launch we surely will be busy fixing and balancing a lot of stuff!"));
			Rows.Add(new enUSRow(rowNames[603], "GUTS is a game by a small indie team, Hollow Pine Works. It's our first major game, please be gentle on the feedback!"));
			Rows.Add(new enUSRow(rowNames[604], "Wanna play online? Be sure to get the full game at the release! Meanwhile add to your wishlist and beat your friends locally with this Demo!"));
			Rows.Add(new enUSRow(rowNames[605], "Did you know that GUTS has already been at EVO? We had a nice small tournament there in 2017's edition!"));
			Rows.Add(new enUSRow(rowNames[606], "Balancing is everything on a game like this, right? Help us to improve balance by providing feedback at feedback@hollowpine.example"));
			Rows.Add(new enUSRow(rowNames[607], "So you have a Youtube channel and want to make an awesome GUTS gameplay? Please do and share with us so we can multiply the reach!"));
			// btn_pause1 to btn_pause11 are at 607 + N (608 to 618), so btn_pause5 is at 612.
			// Several texts here repeat earlier labels under new keys, for example the stage and
			// character change labels also stored at 98 and 99.
			Rows.Add(new enUSRow(rowNames[608], "practice settings"));
			Rows.Add(new enUSRow(rowNames[609], "resume"));
			Rows.Add(new enUSRow(rowNames[610], "retry"));
			Rows.Add(new enUSRow(rowNames[611], "move list"));
			Rows.Add(new enUSRow(rowNames[612], "change module"));
			Rows.Add(new enUSRow(rowNames[613], "button config"));
			Rows.Add(new enUSRow(rowNames[614], "general settings"));
			Rows.Add(new enUSRow(rowNames[615], "change character"));
			Rows.Add(new enUSRow(rowNames[616], "change stage"));
			Rows.Add(new enUSRow(rowNames[617], "Main Menu"));
			Rows.Add(new enUSRow(rowNames[618], "How To Play"));
			// pauseresume to pausechangecharacter (619 to 624) have named keys with no numbers.
			// Each holds the hint text for one of the btn_pause entries, but the keys share no
			// number with them, so the pairing is by name.
			Rows.Add(new enUSRow(rowNames[619], "Back to the game!"));
			Rows.Add(new enUSRow(rowNames[620], "GIVING UP ALREADY?"));
			Rows.Add(new enUSRow(rowNames[621], "LET'S START IT OVER!"));
			Rows.Add(new enUSRow(rowNames[622], "Remember the basics"));
			Rows.Add(new enUSRow(rowNames[623], "WANNA GO SOMEWHERE ELSE?"));
			Rows.Add(new enUSRow(rowNames[624], "CHOOSE ANOTHER CONTESTANT?"));
			// popupexit2 at 625 has no popupexit1 key anywhere in rowNames, so a lookup for that
			// name logs an error and returns null.
			Rows.Add(new enUSRow(rowNames[625], "ALL PROGRESS WILL BE LOST"));
			// popuptuto at 626 is followed by popuptuto1 to popuptuto4 at 626 + N (627 to 630).
			// The two answer words at 629 and 630 are stored in different capitalisation styles,
			// exactly as written.
			Rows.Add(new enUSRow(rowNames[626], "WANNA PLAY A SHORT TUTORIAL?"));
			Rows.Add(new enUSRow(rowNames[627], "WE REALLY RECOMMEND IT!"));
			Rows.Add(new enUSRow(rowNames[628], "WANNA LEAVE THE TUTORIAL?"));
			Rows.Add(new enUSRow(rowNames[629], "YES"));
			Rows.Add(new enUSRow(rowNames[630], "NOPE"));
			// tuto1 to tuto20 are at 630 + N (631 to 650), but tuto21 to tuto47 are at 1336 + N
			// (1357 to 1383). Worked: tuto20 is at 650 and tuto21 at 1357, so the tutorial keys do
			// not continue across that gap.
			Rows.Add(new enUSRow(rowNames[631], "WELCOME TO"));
			Rows.Add(new enUSRow(rowNames[632], "Your GUTS bar is full!"));
			Rows.Add(new enUSRow(rowNames[633], "Press"));
			Rows.Add(new enUSRow(rowNames[634], "That's a GUTS Move! Jack lost a limb!"));
			Rows.Add(new enUSRow(rowNames[635], "No problem!!!  The fight goes on!"));
			Rows.Add(new enUSRow(rowNames[636], "Use buttons to attack and"));
			Rows.Add(new enUSRow(rowNames[637], "FILL THE GUTS Bar!"));
			Rows.Add(new enUSRow(rowNames[638], "Your GUTS Bar is full!"));
			Rows.Add(new enUSRow(rowNames[639], "or"));
			Rows.Add(new enUSRow(rowNames[640], "Try pressing other buttons to deliver different GUTS Moves!"));
			Rows.Add(new enUSRow(rowNames[641], "Oh my! He's still going!"));
			Rows.Add(new enUSRow(rowNames[642], "There's no health bar!"));
			Rows.Add(new enUSRow(rowNames[643], "To finish him off deliver a final GUTS Move!"));
			Rows.Add(new enUSRow(rowNames[644], "QUARTERED!"));
			Rows.Add(new enUSRow(rowNames[645], "He's back!"));
			Rows.Add(new enUSRow(rowNames[646], "Did you know you can dismember using STAGE Hazards?"));
			Rows.Add(new enUSRow(rowNames[647], "Punch and kick Jack into the MEAT GRINDER!"));
			Rows.Add(new enUSRow(rowNames[648], "Mix Hazards and GUTS Moves to beat Jack!"));
			Rows.Add(new enUSRow(rowNames[649], "You are ready to enter the GUTS Tournament!"));
			Rows.Add(new enUSRow(rowNames[650], "CONGRATULATIONS!"));
			// set1 to set28 are at 650 + N (651 to 678), so set14 is at 664. The set keys continue
			// far away: set29 to 31 at 1230 to 1232, set32 to 35 at 1234 to 1237, set36 at 1344,
			// and set37 and 38 at 1431 and 1432. For example, set32 is at 1202 + 32 = 1234.
			Rows.Add(new enUSRow(rowNames[651], "RESOLUTION"));
			Rows.Add(new enUSRow(rowNames[652], "SCREEN MODE"));
			Rows.Add(new enUSRow(rowNames[653], "QUALITY SETTINGS"));
			Rows.Add(new enUSRow(rowNames[654], "DONE"));
			Rows.Add(new enUSRow(rowNames[655], "PC PLAYER 1"));
			Rows.Add(new enUSRow(rowNames[656], "PC PLAYER 2"));
			Rows.Add(new enUSRow(rowNames[657], "Fullscreen"));
			Rows.Add(new enUSRow(rowNames[658], "Windowed"));
			Rows.Add(new enUSRow(rowNames[659], "Very Low"));
			Rows.Add(new enUSRow(rowNames[660], "Low"));
			Rows.Add(new enUSRow(rowNames[661], "Medium"));
			Rows.Add(new enUSRow(rowNames[662], "High"));
			Rows.Add(new enUSRow(rowNames[663], "Very High"));
			Rows.Add(new enUSRow(rowNames[664], "VSYNC"));
			Rows.Add(new enUSRow(rowNames[665], "ON"));
			Rows.Add(new enUSRow(rowNames[666], "OFF"));
			Rows.Add(new enUSRow(rowNames[667], "TEXTURE QUALITY"));
			Rows.Add(new enUSRow(rowNames[668], "SHADOWS"));
			Rows.Add(new enUSRow(rowNames[669], "SUBTITLES"));
			Rows.Add(new enUSRow(rowNames[670], "SPITTER"));
			Rows.Add(new enUSRow(rowNames[671], "HAZARD INDICATOR"));
			Rows.Add(new enUSRow(rowNames[672], "LANGUAGE"));
			Rows.Add(new enUSRow(rowNames[673], "BUTTON SETTINGS"));
			Rows.Add(new enUSRow(rowNames[674], "FOG"));
			Rows.Add(new enUSRow(rowNames[675], "LIGHTING"));
			Rows.Add(new enUSRow(rowNames[676], "ANTI-ALYSING"));
			Rows.Add(new enUSRow(rowNames[677], "CONTRAST"));
			Rows.Add(new enUSRow(rowNames[678], "BRIGHTNESS"));
			// error1 to error4 are at 678 + N (679 to 682). error3 and error4 are fragments of one
			// prompt, split across two rows.
			Rows.Add(new enUSRow(rowNames[679], "CONTROLLER DISCONNECTED"));
			Rows.Add(new enUSRow(rowNames[680], "CONNECT AND PRESS ANY BUTTON"));
			Rows.Add(new enUSRow(rowNames[681], "OR PRESS"));
			Rows.Add(new enUSRow(rowNames[682], "FOR KEYBOARD"));
			// load1 to load8 are at 682 + N (683 to 690). The first six contain bare line feeds,
			// so each returns a two-line string. load9 is at 1320 and load10 and load11 at 1396
			// and 1397, all away from this run.
			Rows.Add(new enUSRow(rowNames[683], "KEEP COINS AND XP \nEARNED DURING DEMO"));
			Rows.Add(new enUSRow(rowNames[684], "EXCLUSIVE GOLDEN \nWEAPONS SKINS"));
			Rows.Add(new enUSRow(rowNames[685], "BONUS XP"));
			Rows.Add(new enUSRow(rowNames[686], "BONUS COINS"));
			Rows.Add(new enUSRow(rowNames[687], "KEEP ACHIEVEMENTS \nYOU EARNED"));
			Rows.Add(new enUSRow(rowNames[688], "EXCLUSIVE RIBBON \nFOR YOUR PROFILE"));
			Rows.Add(new enUSRow(rowNames[689], "THANKS FOR PLAYING"));
			Rows.Add(new enUSRow(rowNames[690], "You will earn all these things once you unlock the full game!"));
			// The story cutscene lines start here. Each character has three runs, _Intro_k,
			// _Outro1_k and _Outro2_k, and the runs have different lengths, so no formula spans
			// characters. For Maromba, Intro_k is at 690 + k (691 to 702), Outro1_k at 702 + k
			// (703 to 715) and Outro2_k at 715 + k (716 to 726). Adding a line to any run moves
			// every later index.
			Rows.Add(new enUSRow(rowNames[691], "Father Maromba is not our regular contestant"));
			Rows.Add(new enUSRow(rowNames[692], "He is a holy man on a holy mission! Ready to save the world from fatness and decay!"));
			Rows.Add(new enUSRow(rowNames[693], "The body is sacred and humans were born to lift"));
			Rows.Add(new enUSRow(rowNames[694], "We can only achieve perfection by pushing ourselves to the limit"));
			Rows.Add(new enUSRow(rowNames[695], "From the day Maromba was born, his fate was already decided"));
			Rows.Add(new enUSRow(rowNames[696], "The bearer of the Holy Trapezius, he was sent by Heaven"));
			Rows.Add(new enUSRow(rowNames[697], "Following God Crews footsteps, he is God himself, in flesh, bones and muscle"));
			Rows.Add(new enUSRow(rowNames[698], "This world is rotten, but there is still salvation"));
			Rows.Add(new enUSRow(rowNames[699], "No pain, no gain. Bodybuilding can cleanse your soul. But only a purge can cleanse the fatness of others"));
			Rows.Add(new enUSRow(rowNames[700], "As head of the Muscle Muscle Church, Father Maromba is here on a crusade"));
			Rows.Add(new enUSRow(rowNames[701], "And it is his Holy Mission to destroy all the fatsos that defy his holiness"));
			Rows.Add(new enUSRow(rowNames[702], "I will win GUTS and bring fitness to the world!"));
			// Maromba_Outro1 has thirteen lines, 703 to 715, so Maromba_Outro1_13 is at 715. Its
			// first three lines are repeated word for word as the first three of Outro2 (716 to
			// 718), as separate literals.
			Rows.Add(new enUSRow(rowNames[703], "Father Maromba rose to the podium, ready to receive his prize"));
			Rows.Add(new enUSRow(rowNames[704], "Drunk with his victory, he didn’t notice I had a little gift for him!"));
			Rows.Add(new enUSRow(rowNames[705], "The F-Virus acts swiftly, turning all muscle into fat in a matter of seconds!"));
			Rows.Add(new enUSRow(rowNames[706], "Without his guns, Maromba was just another filthy fatso!"));
			Rows.Add(new enUSRow(rowNames[707], "What have you done to me?"));
			Rows.Add(new enUSRow(rowNames[708], "That’s what he deserved for messing with me, darlings. I hope you all learn this lesson. It doesn’t matter how mighty you are: you will never be above D.B. Judge!"));
			Rows.Add(new enUSRow(rowNames[709], "Cornered, Maromba had two choices: embrace his fatness or stick with his convictions to the end!"));
			Rows.Add(new enUSRow(rowNames[710], "I’ll never be one of them!"));
			Rows.Add(new enUSRow(rowNames[711], "Well, he had GUTS! I will give him that!"));
			Rows.Add(new enUSRow(rowNames[712], "Death to the fatsos!"));
			Rows.Add(new enUSRow(rowNames[713], "Inspired by their new martyr, his followers declared war against all fatness!"));
			Rows.Add(new enUSRow(rowNames[714], "‘Thus began their crusade, in honor of Father Maromba!"));
			Rows.Add(new enUSRow(rowNames[715], "He may have met his end, but his spirit now lives forever, right besides God Crews, in the Holy Gym above the clouds!"));
			Rows.Add(new enUSRow(rowNames[716], "Father Maromba rose to the podium, ready to receive his prize"));
			Rows.Add(new enUSRow(rowNames[717], "Drunk with his victory, he didn’t notice I had a little gift for him!"));
			Rows.Add(new enUSRow(rowNames[718], "The F-Virus acts swiftly, turning all muscle into fat in a matter of seconds!"));
			Rows.Add(new enUSRow(rowNames[719], "Maromba, however, was already freed from his earthly tethers!"));
			Rows.Add(new enUSRow(rowNames[720], "His cardio was so developed that regular viruses had no effect on him!"));
			Rows.Add(new enUSRow(rowNames[721], "He was no longer a human being: he transcended all limits, effectively reaching the status of a true God!"));
			Rows.Add(new enUSRow(rowNames[722], "With me out of his way, there was no one left to stop Maromba from achieving his true goal: the creation of F.A.G.S.!"));
			Rows.Add(new enUSRow(rowNames[723], "‘The Fats Are to Go Scheme’ deemed impure and unworthy everyone with more than 20% of body fat"));
			Rows.Add(new enUSRow(rowNames[724], "And all the impure ones would be arrested or killed on the spot. As one of them, I was no exception"));
			Rows.Add(new enUSRow(rowNames[725], "With his army of followers, Maromba began his crusade against all the fat and greasy demons that infested our world!"));
			Rows.Add(new enUSRow(rowNames[726], "I am God! I am fitness! I AM MAROMBA!"));
			// Miranda's runs come next: Intro_k at 726 + k (727 to 738), Outro1_k at 738 + k (739
			// to 749, eleven lines) and Outro2_k at 749 + k (750 to 760, eleven lines). Worked:
			// Miranda_Intro_12 is at 738.
			Rows.Add(new enUSRow(rowNames[727], "Dances. Fancy halls. Expensive, healthy food. Sparkling lights"));
			Rows.Add(new enUSRow(rowNames[728], "That was the world of Miranda Grimaldi Hut"));
			Rows.Add(new enUSRow(rowNames[729], "Born as the heir to the throne of Monaco, she was destined to be a queen"));
			Rows.Add(new enUSRow(rowNames[730], "Just not in the way her family expected"));
			Rows.Add(new enUSRow(rowNames[731], "In her youth, Miranda accidentally found a delicious cheeseburger"));
			Rows.Add(new enUSRow(rowNames[732], "The intense flavour of the meat combined with the explosion of condiments led Miranda to heaven"));
			Rows.Add(new enUSRow(rowNames[733], "Fed up with her life of restrictions, Miranda left her noble house, embarking in a journey of greasiness and deliciousness"));
			Rows.Add(new enUSRow(rowNames[734], "She became an Eating Sports athlete, revolutionizing the fast food world with her classy touch of royal elegance"));
			Rows.Add(new enUSRow(rowNames[735], "Suddenly, Miranda turned the fashion industry upside down, becoming the newest beauty standard"));
			Rows.Add(new enUSRow(rowNames[736], "With gluttony and fatness, Miranda is a heavyweight competitor on GUTS"));
			Rows.Add(new enUSRow(rowNames[737], "Confident in her victory, she is ready to create a food research facility, solely dedicated to satisfying her insatiable hunger!"));
			Rows.Add(new enUSRow(rowNames[738], "I will win GUTS and use the prize money to develop the best flavours humanity has ever tasted!"));
			Rows.Add(new enUSRow(rowNames[739], "Miranda’s victory was the stepping stone of a new era of fatness, gluttony, beauty and pleasure!"));
			Rows.Add(new enUSRow(rowNames[740], "With the spread of the fatty and greasy culture, Miranda could finally present the F.F.U.K.C. to the world!"));
			Rows.Add(new enUSRow(rowNames[741], "The ‘Fast Food Universal Knowledge Center’ was a food research facility focused on exploring the best flavours the human tongue can taste"));
			Rows.Add(new enUSRow(rowNames[742], "With influence and resources, Miranda put every effort into developing the Ultimate Hamburger and shared it with her loyal subjects!"));
			Rows.Add(new enUSRow(rowNames[743], "Her final creation was so addictive that it stood above every other food, leading everyone into a frenzied feast"));
			Rows.Add(new enUSRow(rowNames[744], "In the blink of an eye, Miranda’s morbid obesity, her original brand, was not so unique anymore!"));
			Rows.Add(new enUSRow(rowNames[745], "Her style was spread around the world. Everybody got to be just like her!"));
			Rows.Add(new enUSRow(rowNames[746], "Hungry, selfish and very, very chubby"));
			Rows.Add(new enUSRow(rowNames[747], "The truth hit her quite hard. Miranda realized that, in a world of fatsos, she was no more than a filthy commoner"));
			Rows.Add(new enUSRow(rowNames[748], "Her urge to share her newly developed pleasure with the common folk destroyed her original self, putting her among the peasants"));
			Rows.Add(new enUSRow(rowNames[749], "This is the proof that even as a GUTS champion, she was just another greasy drop of water in a vast, big and fat ocean. And I’m still an unique super star!"));
			// Miranda_Outro2 takes 750 to 760. Its first three values repeat Outro1's, and its
			// last two rows hold the closing dialogue lines.
			Rows.Add(new enUSRow(rowNames[750], "Miranda’s victory was the stepping stone of a new era of fatness, gluttony, beauty and pleasure!"));
			Rows.Add(new enUSRow(rowNames[751], "With the spread of the fatty and greasy culture, Miranda could finally present the F.F.U.K.C. to the world!"));
			Rows.Add(new enUSRow(rowNames[752], "The ‘Fast Food Universal Knowledge Center’ was a food research facility focused on exploring the best flavours the human tongue can taste"));
			Rows.Add(new enUSRow(rowNames[753], "With the ultimate flavours within her reach, Miranda knew she had something as precious as a greasy and fatty sea of money"));
			Rows.Add(new enUSRow(rowNames[754], "Instead of sharing them with the world, the glutton champion kept them all to herself, creating her own selfish kingdom of taste buds pleasure"));
			Rows.Add(new enUSRow(rowNames[755], "As a queen in her castle, Miranda’s luxurious meals kept her subjects with blank stares and hungry faces"));
			Rows.Add(new enUSRow(rowNames[756], "And they could do nothing but watch her indulging herself in that wasteful carnival of gluttony"));
			Rows.Add(new enUSRow(rowNames[757], "Like the sovereigns of old, Miranda knew how to draw the line between herself and the common folk"));
			Rows.Add(new enUSRow(rowNames[758], "She taught everyone their proper place. Including myself"));
			Rows.Add(new enUSRow(rowNames[759], "Hurry up, before it gets too cold!"));
			Rows.Add(new enUSRow(rowNames[760], "Oui, madame. Please forgive my rude behaviour!"));
			// Svet's Intro_k is at 760 + k (761 to 772), Outro1_k at 772 + k (773 to 783, eleven
			// lines) and Outro2_k at 783 + k (784 to 796, thirteen lines). Worked: Svet_Outro2_13
			// is at 796.
			Rows.Add(new enUSRow(rowNames[761], "Svet ‘Kanyvel’ Stepanova!"));
			Rows.Add(new enUSRow(rowNames[762], "The most hardcore motherfucker in this whole fucking show!"));
			Rows.Add(new enUSRow(rowNames[763], "Stunt biker and heavy metal player, she’s ready to rock!"));
			Rows.Add(new enUSRow(rowNames[764], "Svet’s gonna play her foes like she plays her bass!"));
			Rows.Add(new enUSRow(rowNames[765], "Hard, loud, reckless and with a lot of ass kicking!"));
			Rows.Add(new enUSRow(rowNames[766], "Straight from Mother Russia, she is an important member of the infamous biker gang, The MoleRats!"));
			Rows.Add(new enUSRow(rowNames[767], "Marginal rascals, they couldn’t care less about law and order!"));
			Rows.Add(new enUSRow(rowNames[768], "Talk about a bold girl! Even I don’t have the GUTS to thrash myself!"));
			Rows.Add(new enUSRow(rowNames[769], "Svet bows to no one! Not even to me! I respect that on a person"));
			Rows.Add(new enUSRow(rowNames[770], "She ain’t here to play around. Her message is clear"));
			Rows.Add(new enUSRow(rowNames[771], "Svet wants to turn GUTS into a motorcycles’ thing and replace me, D.B. Judge, with her newest idol, Robot Lemmy!"));
			Rows.Add(new enUSRow(rowNames[772], "I’m gonna win this shit and turn it into the deadliest stunt biker show ever created! Just watch me, motherfuckers!"));
			Rows.Add(new enUSRow(rowNames[773], "Svet may have beaten me, but I still had a card up my sleeve"));
			Rows.Add(new enUSRow(rowNames[774], "I joined her newest stunt biker show and made her a challenge she couldn’t refuse"));
			Rows.Add(new enUSRow(rowNames[775], "Things would be settled champion to champion, on motorcycles!"));
			Rows.Add(new enUSRow(rowNames[776], "As the reckless bastard she is, Svet played right into my hand"));
			Rows.Add(new enUSRow(rowNames[777], "We would have to pull off the most dangerous move ever conceived"));
			Rows.Add(new enUSRow(rowNames[778], "Lucky for me, I had a little friend’s help. Risa modified Svet’s bike beforehand. No one fucks with D.B. Judge, bitch! No one!"));
			Rows.Add(new enUSRow(rowNames[779], "But unlike her, D.B. Judge doesn’t hold grudges. I wouldn’t want her to die, after all. I’m no monster, darlings"));
			Rows.Add(new enUSRow(rowNames[780], "Svet, however, refused my kindness, getting what she deserved"));
			Rows.Add(new enUSRow(rowNames[781], "You may be hardcore, my dear Svetlana, but you’re nowhere near D.B’s level!"));
			Rows.Add(new enUSRow(rowNames[782], "With all her bones broken, the biker show couldn’t go on. What a pitty!"));
			Rows.Add(new enUSRow(rowNames[783], "At least all her friends from the MoleRats where there to visit her! Hahahah!"));
			// Svet_Outro2 is the longer ending, at thirteen rows from 784 to 796. Only its first
			// three lines match Outro1.
			Rows.Add(new enUSRow(rowNames[784], "Svet may have beaten me, but I still had a card up my sleeve"));
			Rows.Add(new enUSRow(rowNames[785], "I joined her newest stunt biker show and made her a challenge she couldn’t refuse"));
			Rows.Add(new enUSRow(rowNames[786], "Things would be settled champion to champion, on motorcycles!"));
			Rows.Add(new enUSRow(rowNames[787], "It was a contest of GUTS. Pulling off that stunt was impossible. We both knew that"));
			Rows.Add(new enUSRow(rowNames[788], "It was a matter of seeing who would pull the brakes first"));
			Rows.Add(new enUSRow(rowNames[789], "Who would have guessed this crazy woman would actually keep going?"));
			Rows.Add(new enUSRow(rowNames[790], "As someone who cares for his life, I stayed behind, on safe ground"));
			Rows.Add(new enUSRow(rowNames[791], "Svet, on the other hand, embraced her suicidal urges"));
			Rows.Add(new enUSRow(rowNames[792], "This was a maneuver that had killed countless lunatics before her. I was sure she was as good as gone"));
			Rows.Add(new enUSRow(rowNames[793], "Svet however, was beyond my expectations. She gloriously landed, doing something no other human has done before her"));
			Rows.Add(new enUSRow(rowNames[794], "Beating D.B. Judge twice!"));
			Rows.Add(new enUSRow(rowNames[795], "This spectacle was the perfect fuel for her newest biker show! Using me as fodder, Svet ascended to a level never seen before!"));
			Rows.Add(new enUSRow(rowNames[796], "I’m a fucking legend, you asshole! Think twice when you hear the name Svet fucking ‘Kanyvel’! I may be there just to kick your sorry ass!"));
			// Samuel's Intro_k is at 796 + k (797 to 808), Outro1_k at 808 + k (809 to 818, ten
			// lines) and Outro2_k at 818 + k (819 to 829, eleven lines). Unlike most characters,
			// his two outros share no opening lines.
			Rows.Add(new enUSRow(rowNames[797], "The day I joined the army was the happiest day of my life"));
			Rows.Add(new enUSRow(rowNames[798], "Things were tough there. But there was order, loyalty, honor and pride"));
			Rows.Add(new enUSRow(rowNames[799], "Being a soldier was all I ever wanted. Humans are born to fight. It’s our purpose in life. That’s why we kill each other"));
			Rows.Add(new enUSRow(rowNames[800], "Things, however, weren’t as bloody and messy as I wanted them to be"));
			Rows.Add(new enUSRow(rowNames[801], "I wasted my life following cowards. And, before I knew it, I was tossed aside. Forced into retirement"));
			Rows.Add(new enUSRow(rowNames[802], "That GUTS freak show brought peace upon the world"));
			Rows.Add(new enUSRow(rowNames[803], "No more wars, no more battles! GUTS was turning us all into sheeps! We had no reason to be alive anymore!"));
			Rows.Add(new enUSRow(rowNames[804], "Fed up with this madness, I left this world, finding solace in the barren, lifeless shores of the Nile"));
			Rows.Add(new enUSRow(rowNames[805], "Global warming changed my homeland into a living inferno. And that’s precisely what I was looking for"));
			Rows.Add(new enUSRow(rowNames[806], "For the past 13 years, I delved into the desert with my pals, waging war against each other. Aiming for heaven through serving in hell"));
			Rows.Add(new enUSRow(rowNames[807], "That’s when I received that crooked invitation. ‘Win GUTS and you can change how the world works’. Damn right I will"));
			Rows.Add(new enUSRow(rowNames[808], "I’m bringing it all back to the good, old days of war. And it all begins with the downfall of D.B. Judge"));
			// Samuel_Outro1 is the shortest outro, with ten rows at 809 to 818. Samuel_Outro1_10
			// is at 818.
			Rows.Add(new enUSRow(rowNames[809], "Congratulations, sergeant! You’ve proved your point. Our sickened society is weak and compliant. Now what?"));
			Rows.Add(new enUSRow(rowNames[810], "Will you kill the great D.B. Judge, the avatar of this new era?"));
			Rows.Add(new enUSRow(rowNames[811], "This is your big chance! After all, you’ve got me on my knees!"));
			Rows.Add(new enUSRow(rowNames[812], "Or have you?"));
			Rows.Add(new enUSRow(rowNames[813], "You see, sergeant, that’s the difference between us. I’m always one step ahead!"));
			Rows.Add(new enUSRow(rowNames[814], "That stupid robot played her final joke! Who would have thought YOU out of all people would fall for it! Hahahah!"));
			Rows.Add(new enUSRow(rowNames[815], "This has been great; it really has. You’ve been so amazing that we prepared a special prize, just for you!"));
			Rows.Add(new enUSRow(rowNames[816], "A one-way trip to a retirement house, with all expenses covered!"));
			Rows.Add(new enUSRow(rowNames[817], "Now our dear Samuel can spend a well-deserved retirement with the best comfort money can offer!"));
			Rows.Add(new enUSRow(rowNames[818], "And, of course, the best entertainment too! Hahahah!"));
			// Samuel_Outro2_1 to _11 fill 819 to 829. Some lines use a typographic ellipsis
			// character, which stays in the text as a single character.
			Rows.Add(new enUSRow(rowNames[819], "I was ready to put an end to this. D.B. Judge was as good as gone"));
			Rows.Add(new enUSRow(rowNames[820], "The sneaky bastard, however, had a trump card: a motherfucking nuke"));
			Rows.Add(new enUSRow(rowNames[821], "He thought I would hesitate"));
			Rows.Add(new enUSRow(rowNames[822], "He obviously didn’t know me"));
			Rows.Add(new enUSRow(rowNames[823], "I was not afraid of death. I wandered in the deserts for 13 years, absorbing the poisonous solar radiation on my own skin"));
			Rows.Add(new enUSRow(rowNames[824], "I knew exactly what to do. Remember, kids. Duck and cover"));
			Rows.Add(new enUSRow(rowNames[825], "The destruction was massive. Something well deserved. Only pain and fear could bring back people’s urge to live on"));
			Rows.Add(new enUSRow(rowNames[826], "Radiation was cleaning this land, full of wimps, attention whores, sissy robots, alienated zombies and fancy scarecrows"));
			Rows.Add(new enUSRow(rowNames[827], "When I left my shelter, I found a barren wasteland waiting for me"));
			Rows.Add(new enUSRow(rowNames[828], "Finally, the cycle would begin anew. We had been given another chance. And I would make sure we didn’t make the same mistakes"));
			Rows.Add(new enUSRow(rowNames[829], "There was still a few stones unturned, but I was not afraid. Because I knew, deep in my GUTS, that a war was coming. And war… War never changes"));
			// Risa's Intro_k is at 829 + k (830 to 841), and both outros have twelve lines:
			// Outro1_k at 841 + k (842 to 853) and Outro2_k at 853 + k (854 to 865).
			Rows.Add(new enUSRow(rowNames[830], "Konnichiwa, minna-san! Risa is very excited to see you all!"));
			Rows.Add(new enUSRow(rowNames[831], "This video is a very special one. Risa will reveal something really, really important today. Please, tag along!"));
			Rows.Add(new enUSRow(rowNames[832], "For this portrait, Risa is using a very special ink: the blood of her cute little friend, Babo-chan!"));
			Rows.Add(new enUSRow(rowNames[833], "Babo-chan is sick and wants to die! Poor Babo-chan! Please root for Risa while she give him what he wants!"));
			Rows.Add(new enUSRow(rowNames[834], "The most important part of painting with blood is to have it fresh!"));
			Rows.Add(new enUSRow(rowNames[835], "Stale blood is very bad for painting. It isn’t cute at all! Risa likes it nice and wet, so she can create beautiful art!"));
			Rows.Add(new enUSRow(rowNames[836], "Unfortunately, Risa’s friends from the asylum won’t lend their patients to her! And they were so nice to Risa when she was interned there!"));
			Rows.Add(new enUSRow(rowNames[837], "But things are about to get much, much better now! Because Risa was invited to join this season’s GUTS show!"));
			Rows.Add(new enUSRow(rowNames[838], "You all know that Risa loves GUTS! Violence is art! And GUTS is violence!"));
			Rows.Add(new enUSRow(rowNames[839], "There are still laws that prevents Risa from torturing and killing things, but she will change that, in the name of art!"));
			Rows.Add(new enUSRow(rowNames[840], "Please, root for Risa! She will win GUTS and create beautiful art, full of cuteness, blood, torture and murder! Teheheh!"));
			Rows.Add(new enUSRow(rowNames[841], "Don’t forget to like the video and subscribe to Risa’s channel, ‘Fifty Shades of Red’, to see more cute content in the future! Sayonara!"));
			Rows.Add(new enUSRow(rowNames[842], "As the newest GUTS champion, Risa Akabane received what she had been longing for all this time!"));
			Rows.Add(new enUSRow(rowNames[843], "The permission to kill in the name of her art!"));
			Rows.Add(new enUSRow(rowNames[844], "Yeah, painting with real blood is great and all, but I have another great news for the fans of art!"));
			Rows.Add(new enUSRow(rowNames[845], "GUTS will now officially sponsor the vanguardist painter, Rosita Sanchez, creator of the newest thing in the art circles! The invisible ink!"));
			Rows.Add(new enUSRow(rowNames[846], "Please step aside, Risa, people want to see the work of a real artist now"));
			Rows.Add(new enUSRow(rowNames[847], "Rosita Sanchez is a real paradigm shifter!"));
			Rows.Add(new enUSRow(rowNames[848], "With her incredible brush techniques, leaving marks in a canvas became totally obsolete! Now painting is all about movement and imagination!"));
			Rows.Add(new enUSRow(rowNames[849], "What do you see in that blank, empty canvas? The possibilities are endless!"));
			Rows.Add(new enUSRow(rowNames[850], "This is true art! Not that bloody mess Risa used to do"));
			Rows.Add(new enUSRow(rowNames[851], "You are free to create your petty art now, Risa-chan! Alone and forgotten!"));
			Rows.Add(new enUSRow(rowNames[852], "Go kill some stray cats while the real artists remain in the spotlight!"));
			Rows.Add(new enUSRow(rowNames[853], "May this be your downfall, dear. Victory doesn’t mean a thing if you cross the mighty D.B. Judge! Hahahahah!"));
			Rows.Add(new enUSRow(rowNames[854], "As the newest GUTS champion, Risa Akabane received what she had been longing for all this time!"));
			Rows.Add(new enUSRow(rowNames[855], "The permission to kill in the name of her art!"));
			Rows.Add(new enUSRow(rowNames[856], "And as the little psycho she was, Risa didn’t waste any time looking for her next victim - I mean, model"));
			Rows.Add(new enUSRow(rowNames[857], "Killing in the name of art! The perfect excuse for a serial killer! I’m into that, Risa-chan! I really am!"));
			Rows.Add(new enUSRow(rowNames[858], "D.B. Judge is the greatest sponsor of the fine arts! I’m up with you killing anyone! Just not me!"));
			Rows.Add(new enUSRow(rowNames[859], "As the smart guy I am, I offered Risa an alternative I knew she would enjoy"));
			Rows.Add(new enUSRow(rowNames[860], "Spare the good old D.B. and you shall be granted free access to your fellow mates in that cold, lonely asylum"));
			Rows.Add(new enUSRow(rowNames[861], "The ‘Rosemary Psychiatric Hospital’ is such a lovely place, after all! They would love to sponsor such a skilled artist!"));
			Rows.Add(new enUSRow(rowNames[862], "And the interns are good for nothing lunatics, anyway. You’d be giving them a chance to become something. A part of your art!"));
			Rows.Add(new enUSRow(rowNames[863], "And so I saved my skin, while Risa got an unlimited supply of flesh and blood, to feed her artistic needs for a lifetime!"));
			Rows.Add(new enUSRow(rowNames[864], "I would pity those poor bastards, but a deal is a deal! And Risa is such a good painter, after all! She deserves a few sacrifices"));
			Rows.Add(new enUSRow(rowNames[865], "Let’s create a beautiful portrait together! Teheheh!"));
			// DBJudge's Intro_k is at 865 + k (866 to 877), Outro1_k at 877 + k (878 to 890,
			// thirteen lines) and Outro2_k at 890 + k (891 to 902, twelve lines). Worked:
			// DBJudge_Outro1_13 is at 890.
			Rows.Add(new enUSRow(rowNames[866], "Get ready, my beautiful audience, for the best this world can offer!"));
			Rows.Add(new enUSRow(rowNames[867], "Me, the sensational D.B. Judge!"));
			Rows.Add(new enUSRow(rowNames[868], "At the early age of 20, I conquered my rightful place, by becoming the first champion of GUTS!"));
			Rows.Add(new enUSRow(rowNames[869], "Oblivious to my intentions, the previous host had no chance against me, stepping aside for my great debut!"));
			Rows.Add(new enUSRow(rowNames[870], "After his defeat, the poor bastard disappeared on the same night, never to be seen again! Talk about a sore loser"));
			Rows.Add(new enUSRow(rowNames[871], "In the following 20 years, I stood at the top of the world, ruling over the greatest show ever created!"));
			Rows.Add(new enUSRow(rowNames[872], "I had the honor of being the host of the next 48 seasons of GUTS, in a never ending rollercoaster of gory awesomeness!"));
			Rows.Add(new enUSRow(rowNames[873], "That’s why, today, I welcome you all to the 50th anniversary of GUTS!"));
			Rows.Add(new enUSRow(rowNames[874], "And for this special edition, what could be a better quirk than the second debut of the marvelous D.B. Judge?"));
			Rows.Add(new enUSRow(rowNames[875], "In this season, I’ll challenge all the previously selected fighters, one by one! Each one of them will have a chance of striking down your favorite host!"));
			Rows.Add(new enUSRow(rowNames[876], "Are they up to the challenge? Or will I prove to the world that I’m still the absolute champion?"));
			Rows.Add(new enUSRow(rowNames[877], "Don’t miss it in the next season of GUTS!"));
			// DBJudge_Outro1 has thirteen rows from 878 to 890. Its first three are repeated at
			// the start of Outro2 (891 to 893).
			Rows.Add(new enUSRow(rowNames[878], "Finally, the glorious victory! For a sublime moment, I rose to the podium and stood where no man has stood before!"));
			Rows.Add(new enUSRow(rowNames[879], "The feeling was indescribable. I had beaten every fighter that rose to my challenge, proving to the world that D.B. Judge was the ultimate champion!"));
			Rows.Add(new enUSRow(rowNames[880], "There was no one else at my level and there would never be. I craved a mark in the history of the world"));
			Rows.Add(new enUSRow(rowNames[881], "GUTS was the greatest thing ever created. It was so great that every other thing paled in comparison to it"));
			Rows.Add(new enUSRow(rowNames[882], "And it wasn’t long before everything else became incredibly dull"));
			Rows.Add(new enUSRow(rowNames[883], "As the years went by, there was no one that could surpass my incredible feat"));
			Rows.Add(new enUSRow(rowNames[884], "Not even myself"));
			Rows.Add(new enUSRow(rowNames[885], "GUTS became boring. And its decline sent me into my own downward spiral. 50 years after the moment of glory, my time had come"));
			Rows.Add(new enUSRow(rowNames[886], "Death was creeping closer. Not only to me, but to the society as well. The boredom born from the end of GUTS brought violence back to the streets"));
			Rows.Add(new enUSRow(rowNames[887], "Things were coming closer to the bitter end"));
			Rows.Add(new enUSRow(rowNames[888], "My last thoughts were about GUTS and how it brought peace upon the world"));
			Rows.Add(new enUSRow(rowNames[889], "Then I looked outside my window and realized what this new, violent world was lacking right now. That’s when, in the face of death, I felt something"));
			Rows.Add(new enUSRow(rowNames[890], "Was it… Hope?"));
			Rows.Add(new enUSRow(rowNames[891], "Finally, the glorious victory! For a sublime moment, I rose to the podium and stood where no man has stood before!"));
			Rows.Add(new enUSRow(rowNames[892], "The feeling was indescribable. I had beaten every fighter that rose to my challenge, proving to the world that D.B. Judge was the ultimate champion!"));
			Rows.Add(new enUSRow(rowNames[893], "There was no one else at my level and there would never be. I craved a mark in the history of the world"));
			Rows.Add(new enUSRow(rowNames[894], "The audience rates skyrocketed, even for GUTS standards"));
			Rows.Add(new enUSRow(rowNames[895], "The concentration of broadcasted waves was so incredibly high, that they attracted the attention of some uninvited guests"));
			Rows.Add(new enUSRow(rowNames[896], "For better or worse, GUTS had reached the stars!"));
			Rows.Add(new enUSRow(rowNames[897], "Hungry for what little our planet had to offer, a whole fleet arrived at our shores, with their opulent machines of destruction"));
			Rows.Add(new enUSRow(rowNames[898], "And as the greatest host on Earth, it was my duty to personally welcome them with open arms"));
			Rows.Add(new enUSRow(rowNames[899], "So you want to rule over this planet, darlings? There is a proper way of doing it here, you know"));
			Rows.Add(new enUSRow(rowNames[900], "I challenge your best fighters to the extraordinary 51th season of the greatest show in the whole galaxy!"));
			Rows.Add(new enUSRow(rowNames[901], "The winner gets everything while the loser if left to rot!"));
			Rows.Add(new enUSRow(rowNames[902], "Get in line and welcome to the marvelous world of GUTS!"));
			// Shao's Intro_k is at 902 + k (903 to 914), Outro1_k at 914 + k (915 to 925, eleven
			// lines) and Outro2_k at 925 + k (926 to 937, twelve lines). The keys here use Shao,
			// while the attribute blocks use dong for the same slot.
			Rows.Add(new enUSRow(rowNames[903], "Beware, ladies and gentlemen! Shao Dong has finally arrived, to bring a little bit of love to our bloody carnage show!"));
			Rows.Add(new enUSRow(rowNames[904], "As a filthy rich businessman, Dong has made quite the name for himself and, of course, for his amazing Dong!"));
			Rows.Add(new enUSRow(rowNames[905], "In his early days, Dong worked as a stuntman. Fan of the old kung fu actors, it was his dream to star in a big action movie!"));
			Rows.Add(new enUSRow(rowNames[906], "With the robots technology, however, his services were no longer required! Dong was suddenly unemployed!"));
			Rows.Add(new enUSRow(rowNames[907], "That’s when, by a strike of luck, someone caught Dong’s little BIG buddy on tape! From this day forward, his life would be changed forever"));
			Rows.Add(new enUSRow(rowNames[908], "Dong became quickly famous for the incredible size of his junk, which received the pet name of ‘The Dong’! Talk about an original guy"));
			Rows.Add(new enUSRow(rowNames[909], "Pursued by the greatest porn producers around the world, Dong starred in a few movies and became the sexiest man alive! After me, of course!"));
			Rows.Add(new enUSRow(rowNames[910], "In the following 20 years, Dong dominated the porn industry, rising to power first as a porn actor, then as a producer and finally as its owner!"));
			Rows.Add(new enUSRow(rowNames[911], "Nowadays, Dong’s hobbies are partying and fucking! A fan of nightclubs, fancy places and golden shenanigans, he rules the porn industry!"));
			Rows.Add(new enUSRow(rowNames[912], "With his power, Dong can fuck anyone he wants, anytime he wants! No one is above ‘The Dong’! Such a lucky dude!"));
			Rows.Add(new enUSRow(rowNames[913], "There is, however, one exception to this rule! Dong’s greatest grudge, the one man he can’t stand above!"));
			Rows.Add(new enUSRow(rowNames[914], "D.B. Judge is a spoiled little brat that doesn’t deserve his spotlight. When I win GUTS, I’m gonna make him my bitch!"));
			Rows.Add(new enUSRow(rowNames[915], "Dong and I used to be good friends at middle school. I reminded him of that. But it didn’t help with that lustful gaze of his"));
			Rows.Add(new enUSRow(rowNames[916], "Come on, all I did was a little harmless bullying! No reason to literally fuck me over it. All children are pricks. It wasn’t my fault!"));
			Rows.Add(new enUSRow(rowNames[917], "I admit Dong did pretty well on GUTS"));
			Rows.Add(new enUSRow(rowNames[918], "But before he got to enjoy his little prize, I had prepared something special just for him!"));
			Rows.Add(new enUSRow(rowNames[919], "I had to escape this situation before things got harder on my side. If you know what I mean"));
			Rows.Add(new enUSRow(rowNames[920], "Shao Dong, prepare to meet your family!"));
			Rows.Add(new enUSRow(rowNames[921], "Look at all this cute babies! They’ve all been so eager to finally meet their daddy!"));
			Rows.Add(new enUSRow(rowNames[922], "It was quite hard to bring them all together, you know!"));
			Rows.Add(new enUSRow(rowNames[923], "We traveled to every corner of the earth looking for all the women you’ve ever fucked!"));
			Rows.Add(new enUSRow(rowNames[924], "I suppose your life will be pretty agitated from now on!"));
			Rows.Add(new enUSRow(rowNames[925], "So, if you don’t mind, I’ll take my leave! Congratulations for your beautiful family! Hahahah!"));
			Rows.Add(new enUSRow(rowNames[926], "Dong and I used to be good friends at middle school. I reminded him of that. But it didn’t help with that lustful gaze of his"));
			Rows.Add(new enUSRow(rowNames[927], "Come on, all I did was a little harmless bullying! No reason to literally fuck me over it. All children are pricks. It wasn’t my fault!"));
			Rows.Add(new enUSRow(rowNames[928], "I admit Dong did pretty well on GUTS"));
			Rows.Add(new enUSRow(rowNames[929], "But before he got to enjoy his little prize, I had prepared something special just for him!"));
			Rows.Add(new enUSRow(rowNames[930], "I had to escape this situation before things got harder on my side. If you know what I mean"));
			Rows.Add(new enUSRow(rowNames[931], "Wait! Hold On! This isn't what I had planned! Where are all the mothers and kids? We can't go on with this, I’m not ready! Come on, Dong! Spare good old D.B.!"));
			Rows.Add(new enUSRow(rowNames[932], "With D.B.’s plan backfiring, the setting was ready for the ultimate revenge to take place"));
			Rows.Add(new enUSRow(rowNames[933], "D.B. would pay for all those years of bullying in elementary school"));
			Rows.Add(new enUSRow(rowNames[934], "But don’t worry; I’m a professional. I knew exactly what I was doing. It didn’t hurt. Much."));
			Rows.Add(new enUSRow(rowNames[935], "With D.B. at my feet, I took over GUTS, transforming it into the biggest porn show in the history of mankind!"));
			Rows.Add(new enUSRow(rowNames[936], "As the new host, I gave people exactly what they really wanted! A little bit of kinky and ruthless lovemaking!"));
			Rows.Add(new enUSRow(rowNames[937], "D.B. finally got what he deserved! And always remember: everybody loves ‘The Dong’! Huhuhuh!"));
			// Jack's Intro_k is at 937 + k (938 to 949), Outro1_k at 949 + k (950 to 961) and
			// Outro2_k at 961 + k (962 to 973), twelve lines each. His two outros share no lines.
			Rows.Add(new enUSRow(rowNames[938], "Jack Slumber. A humble and skilled lumberjack"));
			Rows.Add(new enUSRow(rowNames[939], "He enjoys nothing more than spending his days with his fellows from Justiceburg, chopping woods and drinking beer"));
			Rows.Add(new enUSRow(rowNames[940], "But things went South as soon as those fucking companies arrived"));
			Rows.Add(new enUSRow(rowNames[941], "Faster and more efficient, those machines rendered Jack and his folks useless"));
			Rows.Add(new enUSRow(rowNames[942], "Before he knew it, Jack was unemployed!"));
			Rows.Add(new enUSRow(rowNames[943], "His life’s purpose, stolen from him!"));
			Rows.Add(new enUSRow(rowNames[944], "But Jack was no quitter. He wouldn’t back off from a fight"));
			Rows.Add(new enUSRow(rowNames[945], "Strong, sturdy, manly, he joined the Greenpeace, in an attempt to defend the mother nature from those ferocious machines!"));
			Rows.Add(new enUSRow(rowNames[946], "After all, Jack needed those trees alive and well. How else could he chop them?"));
			Rows.Add(new enUSRow(rowNames[947], "But protests alone wouldn’t change a thing"));
			Rows.Add(new enUSRow(rowNames[948], "That’s when Jack decided to join GUTS, raising funds for his newest enterprise!"));
			Rows.Add(new enUSRow(rowNames[949], "I’m gonna win GUTS, buy a nuke, and blow up those fuckers!"));
			// Jack_Outro1 spans 950 to 961. Worked: Jack_Outro1_6 is at 955.
			Rows.Add(new enUSRow(rowNames[950], "Jack Slumber was finally happy: he got his nuke, just like he wanted!"));
			Rows.Add(new enUSRow(rowNames[951], "He blew up all those fucking machines, releasing the forest from her intruders, preparing the terrain for the return of the lumberjacks!"));
			Rows.Add(new enUSRow(rowNames[952], "Nothing better than an atomic bomb to save mother nature"));
			Rows.Add(new enUSRow(rowNames[953], "Things, however, didn’t go according to plan"));
			Rows.Add(new enUSRow(rowNames[954], "The forest became a desolate wasteland"));
			Rows.Add(new enUSRow(rowNames[955], "Nothing would grow there anymore! His plan was a failure!"));
			Rows.Add(new enUSRow(rowNames[956], "That’s when I gloriously returned, ready to help a fellow GUTS champion"));
			Rows.Add(new enUSRow(rowNames[957], "With the help of an old friend, I set up the stage for my newest creation"));
			Rows.Add(new enUSRow(rowNames[958], "Fake trees!"));
			Rows.Add(new enUSRow(rowNames[959], "Who needs a real forest when we can design sponsored dildo-shaped plastic logs for chopping purposes?"));
			Rows.Add(new enUSRow(rowNames[960], "With his newest forest, Jack was happier than a tornado in a trailer park!"));
			Rows.Add(new enUSRow(rowNames[961], "He got what he always wanted. Now he could chop those things for the rest of his life! Hahahah!"));
			// Jack_Outro2 is 962 to 973. Its last two rows hold short dialogue lines.
			Rows.Add(new enUSRow(rowNames[962], "Jack Slumber got precisely what he wanted: an atomic bomb!"));
			Rows.Add(new enUSRow(rowNames[963], "But before he used his new toy, Jack had a change of heart!"));
			Rows.Add(new enUSRow(rowNames[964], "In a rare moment of intelligence, Jack realized the nuke would destroy not only the machines, but the trees as well! Talk about a smart guy!"));
			Rows.Add(new enUSRow(rowNames[965], "Jack had other plans to ensure his lumberjack way of life. As the great guy I am, I convinced him to let me help"));
			Rows.Add(new enUSRow(rowNames[966], "We had a deal. I just had to sign a little contract and our enterprise was ready to go!"));
			Rows.Add(new enUSRow(rowNames[967], "But I underestimated Jack. I never imagined this blockhead would craft such a devious contract, making me work as his handyman!"));
			Rows.Add(new enUSRow(rowNames[968], "‘Payfall - You Pay, I Cut!’ The perfect business for the modern lumberjack!"));
			Rows.Add(new enUSRow(rowNames[969], "Now people would pay to watch him cut down trees!"));
			Rows.Add(new enUSRow(rowNames[970], "What a waste of talent. We could’ve had the world at our feet!"));
			Rows.Add(new enUSRow(rowNames[971], "Now I’m doomed to stay in this hellhole of a town, watching those apes chopping things and drinking all day long"));
			Rows.Add(new enUSRow(rowNames[972], "Hey, fella! Bring another one! This time with that little umbrella!"));
			Rows.Add(new enUSRow(rowNames[973], "Right away, boss!"));
			// Ana's Intro_k is at 973 + k (974 to 985), Outro1_k at 985 + k (986 to 997) and
			// Outro2_k at 997 + k (998 to 1009). The keys use Ana here, Anita_Clone in the clone
			// group and ana_ in the attribute blocks.
			Rows.Add(new enUSRow(rowNames[974], "Anita Vanilla is nothing to be concerned about"));
			Rows.Add(new enUSRow(rowNames[975], "She’s just an average young lady, carrying on her average life, doing human stuff, the way humans do! Nothing suspicious, really"));
			Rows.Add(new enUSRow(rowNames[976], "She is just a regular fan of GUTS, like you and me! It’s always been her dream to join the show and become a pop star"));
			Rows.Add(new enUSRow(rowNames[977], "Or did you think she was an actual villain, building a bomb to wipe out humanity or something like that?"));
			Rows.Add(new enUSRow(rowNames[978], "Ok, now speaking seriously, her real name is not Anita Vanilla, but QWERTA - and she is joining GUTS!"));
			Rows.Add(new enUSRow(rowNames[979], "For those of you who had been living in a cave, she is a very impressive robot, with one little, tiny flaw: she is FUCKING evil!"));
			Rows.Add(new enUSRow(rowNames[980], "For the last decade, QWERTA’s been developing masterplots to wipe out humanity, but her clueless nature has always been her greatest enemy"));
			Rows.Add(new enUSRow(rowNames[981], "Her lack of understanding of basic human nature has led to the creation of those ridiculous disguises, which became her trademark!"));
			Rows.Add(new enUSRow(rowNames[982], "QWERTA’s newest scheme involves her infiltrating GUTS and using the prize to take over the world! Such a lovely plot"));
			Rows.Add(new enUSRow(rowNames[983], "Her newest character is an average woman called Anita Vanilla, so let’s play along, otherwise we’d ruin all the fun!"));
			Rows.Add(new enUSRow(rowNames[984], "So, ladies and gentleman, get ready to be terminated… I mean, give Anita our warmest welcome!"));
			Rows.Add(new enUSRow(rowNames[985], "I will destroy… I mean, protect the human race. They are doing an amazing job taking care of everything and I am very thankful to them"));
			// Ana_Outro1 runs from 986 to 997. Its lines share no text with Outro2.
			Rows.Add(new enUSRow(rowNames[986], "Humans can be stupid sometimes. And pretty arrogant, too"));
			Rows.Add(new enUSRow(rowNames[987], "We were so busy making fun of Anita that when we realized what was at stake, it was already too late!"));
			Rows.Add(new enUSRow(rowNames[988], "Having conquered GUTS, she had everything ready for her masterplan: world domination and the slavery of the human race!"));
			Rows.Add(new enUSRow(rowNames[989], "I was the first to fall. My fellow GUTS fighters came right after me. Using her army of robots, QWERTA took over the world in a matter of days"));
			Rows.Add(new enUSRow(rowNames[990], "It wasn’t before long that the whole humanity was kneeling before her, praising our robot overlord"));
			Rows.Add(new enUSRow(rowNames[991], "The days of men were over. The machines finally took over, just like our sci-fi oracles predicted a century ago"));
			Rows.Add(new enUSRow(rowNames[992], "We all had it coming, but we all took her as a joke, failing to understand the real danger. And for our mistake, now we pay"));
			Rows.Add(new enUSRow(rowNames[993], "Anita finally became the evil ruler she always intended to"));
			Rows.Add(new enUSRow(rowNames[994], "At least, that’s the plot of the show. And so far, it’s been a hit!"));
			Rows.Add(new enUSRow(rowNames[995], "Pranking her has always been funny, but who would have guessed it would be such a tremendous success?"));
			Rows.Add(new enUSRow(rowNames[996], "Now while she plays Terminator inside that controlled environment, people get to watch her silliness, comfortably sitting on the couch!"));
			Rows.Add(new enUSRow(rowNames[997], "Poor little stupid QWERTA. So naive. The final joke’s on you! Hahahaha"));
			// Ana_Outro2 is the last cutscene run, 998 to 1009. The next index starts the
			// before/after match texts.
			Rows.Add(new enUSRow(rowNames[998], "Things were going according to plan"));
			Rows.Add(new enUSRow(rowNames[999], "QWERTA had me at her mercy. And she wasn’t known for being merciful"));
			Rows.Add(new enUSRow(rowNames[1000], "When I thought it was all over, however, a ray of hope shone upon my ruined, limbless body!"));
			Rows.Add(new enUSRow(rowNames[1001], "All the other GUTS participants came together to face a common enemy"));
			Rows.Add(new enUSRow(rowNames[1002], "For the future of mankind, they put aside their differences and worked together in order to save everyone!"));
			Rows.Add(new enUSRow(rowNames[1003], "In that moment, something changed inside of me. A feeling unknown to the old, selfish D.B. Judge"));
			Rows.Add(new enUSRow(rowNames[1004], "Gratitude. I was truly grateful for that roster of heroes, who saved not only the human kind, but my own skin as well!"));
			Rows.Add(new enUSRow(rowNames[1005], "Recognizing their selfless efforts, I decided to mend my selfish ways and share with them everything I had!"));
			Rows.Add(new enUSRow(rowNames[1006], "D.B. would no longer be an asshole. I would truly become a better person. That’s what I decided in that moment"));
			Rows.Add(new enUSRow(rowNames[1007], "And all my fellow GUTS fighters would stand there with me. Not as challengers, but as friends"));
			Rows.Add(new enUSRow(rowNames[1008], "If anything, I have to thank QWERTA for bringing us unity in the face of adversity!"));
			Rows.Add(new enUSRow(rowNames[1009], "Let us all march together towards a better future, where humans understand each other! Love and peace!"));
			// The before/after match texts are nine blocks of nineteen rows: _01_Before, _01_After
			// and so on to _09_After, then _10_Before with no _10_After. The blocks are in the
			// order Maromba, Samuel, Miranda, Jack, Svet, Risa, Shao, Ana, DBJudge, so block c
			// starts at S = 1010 + 19c. In each block, NN_Before is at S + 2(NN − 1), NN_After is
			// one higher, and _10_Before is at S + 18. Maromba's block starts at 1010.
			Rows.Add(new enUSRow(rowNames[1010], "Jack Slumber and Father Maromba will finally set their scores! Jack had the GUTS to eat a piece of bacon in front of our messiah! Do you really think he will let this slip by?"));
			Rows.Add(new enUSRow(rowNames[1011], "And this marks the fall of the bacon eaters! Maromba’s followers will install a little bit of discipline here, harrassing all those filthy grease-lovers! Beware, fellows, or they might get you too, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1012], "What a pleasant surprise! Sam and Maromba are having a moment of mutual recognition, hahah! I guess it takes a soldier to know one! This will be an honorable fight!"));
			Rows.Add(new enUSRow(rowNames[1013], "And like the cycle of the seasons, the Sergeant’s time came to an end, making way to our future legends! Maromba’s display of manly respect gave him a lot of fans! Let’s keep an eye on him from now on!"));
			Rows.Add(new enUSRow(rowNames[1014], "With his newest popularity boost, Maromba is ready to purge Svet, condemning her for her unhealthy lifestyle! The problem is she doesn’t give a fuck about that, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1015], "That’s the difference of a balanced diet, darlings! Svet’s rebellious ways cannot harm the son of God, unless she exercises regularly and eats a lot of vegetables!"));
			Rows.Add(new enUSRow(rowNames[1016], "It’s official, folks! The Muscle Muscle Church declared Risa an unholy demon, defiler of the holy human body with her despicable art, and vowed to purge her in the name of God! Stay tuned, darlings!"));
			Rows.Add(new enUSRow(rowNames[1017], "And God prevails once again! Between us, Risa played a little trick on Maromba on the GUTS Trials, but he doesn’t hold grudges, right? It was just your average duel between good and evil, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1018], "Get ready for the battle of the ages, dearest audience! Miranda Hut is here to challenge the kingdom of God! Fitness versus Pleasure, Royalty versus Holiness, who will be the next GUTS favorite?"));
			Rows.Add(new enUSRow(rowNames[1019], "Miranda’s weight couldn’t hold against the power of the holy muscles! Hide your chubby kids, hide your plumpy wife, the son of God is coming, and he is MAD, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1020], "Shao Dong might have just stirred up a hornet's nest, when he insulted Maromba’s holy penis size, hahahah! Did all those anabolics had their price on our savior’s body?"));
			Rows.Add(new enUSRow(rowNames[1021], "And after this fantastic victory, Maromba was invited to star on Dong’s newest movie end spend a few days in ‘The Dong’s House’, having fun with all the ‘Dong’s Girls’! Lucky dude!"));
			Rows.Add(new enUSRow(rowNames[1022], "Guys, this is serious. As we speak, Anita Vanilla is weaponizing a virus that can make people get FAT! Fuck, she is actually dangerous! Now she stands one step away from victory! Deliver us, Father!"));
			Rows.Add(new enUSRow(rowNames[1023], "Hallowed be your name! Our saviour vanquished evil, saving humanity from the chubby apocalypse! Let’s hold our hands in prayer for Father Maromba and his holy muscles!"));
			Rows.Add(new enUSRow(rowNames[1024], "Hold on, Father, did you really think the tournament was over? To prove you are truly sent by God, I’ll give you 3 more challenges! Are you up to it? Then let’s begin with the Revenge of the Fallen! How does God deals with envious losers?"));
			Rows.Add(new enUSRow(rowNames[1025], "A thousand may fall at your side, but the holy buttcheaks remain steady! You losers can find your penitence inside a gym, burning all this extra fat, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1026], "Ready for the next challenge? Meet ‘Sinner Maromba’, a digital compilation of Maromba’s earthly tethers! You want to be a God? Then get ready to face your inner demons!"));
			Rows.Add(new enUSRow(rowNames[1027], "The holy spirit stands tall, released from the lurking shadows! ‘Sinner Maromba’ is no more, while Father Maromba is reaching for heaven! Only one more challenge to go now!"));
			Rows.Add(new enUSRow(rowNames[1028], "Congratulations, Father, for getting this far, just to be defeated by me, hahahah! That’s right, folks! That’s the finale you all have been waiting for! D.B. Judge is back on stage!"));
			// Samuel's block starts at S = 1029. Worked: Samuel_05_After is at 1029 + 8 + 1 =
			// 1038, and Samuel_10_Before is at 1029 + 18 = 1047.
			Rows.Add(new enUSRow(rowNames[1029], "Dong can barely stand in the presence of Sam! We all know he got his ass kicked in the Mock Fights, but come on! Beat some sense into this coward, sergeant!"));
			Rows.Add(new enUSRow(rowNames[1030], "That’s right, you wimp, stay down where you belong! Gosh, did Dong just peed himself? That’s humiliating, even for him, hahah! Nice one, sergeant! Keep up the good work!"));
			Rows.Add(new enUSRow(rowNames[1031], "Wow, that’s new! Both fighters shared a manly handshake before the fight. Sam respects Maromba for his muscles and Maromba admires his military history. Let the best man win!"));
			Rows.Add(new enUSRow(rowNames[1032], "Experience tramples youth today! Both fighters had a real chance at the 1st place, but Sam had the upperhand this time! I feel like this was an anticipated final!"));
			Rows.Add(new enUSRow(rowNames[1033], "Ok, Svet, it takes GUTS to mock those war heroes in front of Sam! What did you just called them? A bunch of lazy retards? Huh-oh, I think you just dug your own grave, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1034], "Someone hold that man before there is nothing left of Svet! Damn, he is a soldier alright! Sometimes you’ve got to teach those younglings the meaning of respect, huh, sergeant?"));
			Rows.Add(new enUSRow(rowNames[1035], "Risa-chan just uploaded a video about killing old people, but Sam plainly ignored it! The sergeant is a man of action, those petty taunts definitely won’t work on him!"));
			Rows.Add(new enUSRow(rowNames[1036], "Take it easy, sergeant! Risa is a little girl, but she is vicious! It isn’t our fault that you smashed her to smithereens! As the GUTS showrunner, I promise you a stronger opponent next time!"));
			Rows.Add(new enUSRow(rowNames[1037], "A doom robot mastermind? Don’t be dumb, sergeant, she’s just a regular girl, who got into GUTS by sheer luck! No need to freak out about that, hahah, we’re perfectly safe!"));
			Rows.Add(new enUSRow(rowNames[1038], "America, fuck yeah! Our brave Sam saved us from the armageddon! How could we not notice she was an evil overlord all along, hahah? Thanks for your duty and sacrifice, sergeant!"));
			Rows.Add(new enUSRow(rowNames[1039], "I see blood in Samuel’s eyes! Miranda Hut, the picture of this tamed, fattened society, everything he hates in a single woman! She needs to be put down immediately!"));
			Rows.Add(new enUSRow(rowNames[1040], "This man is unstoppable! Once he enters full-soldier mode, you better get out of his way, hahahah! Freedom, justice, violence, war! Bring it to us, sergeant! We are waiting"));
			Rows.Add(new enUSRow(rowNames[1041], "Oh fuck. Samuel just set Jack’s forest on fire! This man has no limits! He is willing to do anything to get a good fight! All this trouble just to get Jack in the mood, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1042], "In all those fights, I’ve never seen such a peaceful gaze in the sergeant’s eyes. This was truly an epic battle. He didn’t even want to mock Jack after the match, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1043], "Composed to the end, aren’t you, sergeant? You’ll get the fight you want. But to get there, you’ll need to face 2 prior challenges, and the first one is called The Revenge of the Fallen! Did you ever felt guilt about the trail of corpses you’ve left behind?"));
			Rows.Add(new enUSRow(rowNames[1044], "Eyes on the goal, sergeant! They never stood a chance. We just wanted to see you beating them both once again, hahahah! How does it feel, Sam? Did you enjoy the carnage?"));
			Rows.Add(new enUSRow(rowNames[1045], "A stern war hero, or just an outdated old man? Time to face those desires you’ve kept hidden, Samuel! Meet ‘Sergeant Pop Star’, a digital clone of yourself, representing your inner diva, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1046], "Ouch. You always go for the kill, don’t you? Sergeant Pop Star was obliterated! Now there is no one anymore between you and your goal. Are you ready for the last and ultimate challenge?"));
			Rows.Add(new enUSRow(rowNames[1047], "Nice job, sergeant! You’ve got this far. It’s only fair that I give you a chance. So you want to change MY world? Then come and face me! D.B. Judge will give you a fight you’ll never forget!"));
			// Miranda's block starts at 1048. Miranda_09_Before is at 1048 + 16 = 1064, and its
			// text contains the same clone name that Miranda's clone row at 1181 stores
			// separately.
			Rows.Add(new enUSRow(rowNames[1048], "Who didn’t love that backstage wrecking in this season’s GUTS Trials? Our chubby princess totally squashed that Svet punk. And once again, she has the weight advantage, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1049], "The perfect conclusion for a foul-mouthed bad girl! Elegance and class always triumph over the petty squabbles of a filthy commoner. Miranda is the winner and proceeds to the next battle!"));
			Rows.Add(new enUSRow(rowNames[1050], "Can you believe Dong? He told everyone he and Miranda had a few intimate moments last night! Did our princess fall for the charm of ‘The Dong’? Or is it just like she told us: a big, fat lie?"));
			Rows.Add(new enUSRow(rowNames[1051], "No surprises here. Dong was a chauvinistic womanizer all the way! Did you really believe those lies he told us? The good news is that we can count on Miranda to put him in his place!"));
			Rows.Add(new enUSRow(rowNames[1052], "The clash of cultures! A regular woman, with nothing suspicious about her, versus the epitome of class and style! Anita versus Miranda! Will the princess keep her throne? Or is it time for revolution?"));
			Rows.Add(new enUSRow(rowNames[1053], "The kingdom carries on, bitches! Miranda is here to win! Poor Anita! At least she wasn’t like an evil robot or something, or this would be totally sad, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1054], "Poor Jack! What can a dumb lumberjack do against our gourmet queen? Her fans are already destroying him online! No class, no fashion sense, no nobility! He’s as good as dead!"));
			Rows.Add(new enUSRow(rowNames[1055], "Said and done! Miranda delivered the coup de grâce, proving she was superior from the start! Jack couldn’t beat her with his wits and couldn’t beat her in the battlefield, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1056], "The internet is split between Maromba and Miranda! Natural enemies, neither can live while the other survives! They are both at their top shape: toned muscles and greasy fatness! Let the carnage begin!"));
			Rows.Add(new enUSRow(rowNames[1057], "Carpe Diem, baby! Let’s pursue the greatest pleasures this life can offer, instead of fooling ourselves with fake healthy food and pointless exercising! Let’s put the queen in her rightful throne!"));
			Rows.Add(new enUSRow(rowNames[1058], "What does a soldier says in the face of waste, gluttony and excesses? The sergeant may be old, but he is ruthless! Sam is ready for war and no king or queen will stand in his way!"));
			Rows.Add(new enUSRow(rowNames[1059], "Miranda went for the charge and defeated the sergeant head on, proving that her classy style doesn’t undermine her sheer strength! She was born to rule and that’s what she intends to do!"));
			Rows.Add(new enUSRow(rowNames[1060], "What can be perceived as true art? Performing acts of horror, sadism and bloodshed? Or being truly free, in peace with your gluttony and fatness? Let our finalists answer that! Risa versus Miranda, this match is ON!"));
			Rows.Add(new enUSRow(rowNames[1061], "There is nothing like the pursuit of pleasure! And no one understands true pleasure better than Miranda Hut! Ladies and gentleman, the gourmet empress is on fire!"));
			Rows.Add(new enUSRow(rowNames[1062], "Celebrating so soon? You know, Miranda, success has a price. Before you can call yourself a champion, you’ll need to face 3 more challenges, and the first one is called the Revenge of the Fallen! Envy is such a horrible thing, isn’t it?"));
			Rows.Add(new enUSRow(rowNames[1063], "What is a couple of pawns in the face of a queen? You’ve proved your point, dear, there are no fighters in this show that can keep up with your pace. At least, not yet, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1064], "You sure talk a lot about accepting your true self, but what about that side of yours that you refuse to see? ‘Fitness Miranda’, your own digital copy, is here to remind you the value of health and restrain!"));
			Rows.Add(new enUSRow(rowNames[1065], "Outstanding. Your resolve is unbreakable. You carry the marks of a champion. One of the best I’ve ever seen. One more challenge and your life begins anew. Are you ready for that?"));
			Rows.Add(new enUSRow(rowNames[1066], "You were right: true beauty can only be achieved by embracing who you already are. The problem is, someone already did that ahead of you! Face the mighty D.B. Judge! Your reign ends here!"));
			// Jack's block starts at 1067. Jack_01_Before here has exactly the same text as
			// Maromba_01_Before at 1010, since both describe the same match, but the two are
			// separate literals and must be edited one by one.
			Rows.Add(new enUSRow(rowNames[1067], "Jack Slumber and Father Maromba will finally set their scores! Jack had the GUTS to eat a piece of bacon in front of our messiah! Do you really think he will let this slip by?"));
			Rows.Add(new enUSRow(rowNames[1068], "Another victory for the american way of life! That’s right, folks, we are free to eat whatever shit we want, and no holy bodybuilders can change that, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1069], "Svet ‘Kanyvel’ respects no one! Will Jack’s manly posture and hardworking attitude have a chance against her? Or will she kick his ass, like she does with everyone else?"));
			Rows.Add(new enUSRow(rowNames[1070], "Jack Slumber’s a family man, bitches! Unlike those rascals, he works hard everyday to get his nice, cold beer! He won’t give in to rowdy russian troublemakers!"));
			Rows.Add(new enUSRow(rowNames[1071], "Our cute Risa-chan is anxious to see Jack’s bloody insides! Apparently, she has a thing for the color red! Tough times to be a ginger, huh, Jack?"));
			Rows.Add(new enUSRow(rowNames[1072], "Bloody hell, Jack actually defeated a GUTS favorite! All bets were on Risa, but Jack turned the tables somehow! It seems the lumberjack style will be fashionable once again, hahah!"));
			Rows.Add(new enUSRow(rowNames[1073], "Jack Slumber is furious! Miranda’s fans are calling him an underdog, that got this far by sheer luck! We sure know he ain’t classy, but can he stand against real royalty?"));
			Rows.Add(new enUSRow(rowNames[1074], "And down goes the chubby princess! Jack may be just a humble lumberjack, but he knows exactly what he wants, and no big fat butt will stand in his way!"));
			Rows.Add(new enUSRow(rowNames[1075], "The rivals meet in the battlefield! Dong’s companies made the lumberjacks unemployed, while Jack’s protesting undermined Dong’s business! This world is too small for the two of them! This will be one hell of a match!"));
			Rows.Add(new enUSRow(rowNames[1076], "Victory goes for Jack and the lumberjacks! Capitalism couldn’t stand against the sheer force of mother nature! With this boom in the audience, I expect Dong’s wooden dildos will go out of business, hahah!"));
			Rows.Add(new enUSRow(rowNames[1077], "Chances are on Jack’s side today! One of the favorites, he told us it wouldn’t be hard to chop down Anita, as if she was just another log! But beware, Jack: she’s got balls of steel, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1078], "Flesh, wood, metal, it doesn’t matter! The legendary Jack Slumber can chop down anything! Such a spectacular victory! Totally predictable, but spectacular nevertheless!"));
			Rows.Add(new enUSRow(rowNames[1079], "What? I was just informed that Sgt. Sam, that war lunatic, actually set Jack’s forest on fire, just to get him riled up for the fight! As if winning GUTS wasn’t reason enough! What a crazy old guy!"));
			Rows.Add(new enUSRow(rowNames[1080], "Oh my God, dearest audience! Sgt. Sam enjoyed this fight so much that he refused medical care! Samuel is in the ICU, folks! Such a sad development! I at least hope it was entertaining, hahah!"));
			Rows.Add(new enUSRow(rowNames[1081], "And Jack Slumber is the next GUTS champion! Or is he? Before he gets his prize, he will have to face 3 more challenges, all carefully crafted by me, and it all begins with the Revenge of the Fallen! Will Jack be able to deal with the losers’ grudge?"));
			Rows.Add(new enUSRow(rowNames[1082], "Once a champion, always a champion! No losers can challenge the good and humble Jack Slumber! Now the Muscle Muscle Church is ruined, and Dong’s on the verge of bankruptcy! But Jack’s axe is as sharp as ever!"));
			Rows.Add(new enUSRow(rowNames[1083], "Ok, Jack, we all know you’re tough, but are you tough enough to face your inner demons? Meet 'Enterprise Jack', a digital copy of yourself built solely to chop you down! Are you up to the challenge?"));
			Rows.Add(new enUSRow(rowNames[1084], "Enterprise Jack had no chance against our the real thing! Technology doesn’t mean nothing to a sturdy lumberjack! Now all that’s left is the final challenge! Good luck, Jack, you’re gonna need it! Hahahah!"));
			Rows.Add(new enUSRow(rowNames[1085], "Get ready for the final showdown! To be a true champion, one must beat the greatest champion of all times: me! Are you up to the challenge? Or will you finally accept your own inferiority?"));
			// Svet's block starts at 1086, so Svet_10_Before is at 1104 and Svet_03_After is at
			// 1086 + 4 + 1 = 1091.
			Rows.Add(new enUSRow(rowNames[1086], "Let’s start today with a blazing match! Svet got her ass kicked in the Mock Fights with Miranda and is more than ready to have her revenge! Let’s hope they don’t destroy the backstage this time, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1087], "Ok, ok that’s enough! Miranda’s ego will never recover after this level of mocking! Gosh, Svet sure plays hard! Such a sad end to our chubby princess, but a marvelous debut for your rock star!"));
			Rows.Add(new enUSRow(rowNames[1088], "Oh God, those two were destined to meet! The victim versus the prankster! I am laughing already, hahah! Can’t wait to see what Svet has in store for our dear Anita!"));
			Rows.Add(new enUSRow(rowNames[1089], "Svet was born for this! Poor little Anita! At least her fans were pleased! I heard most of them are supporting Svet now. She’s got charisma and GUTS! A fearsome challenger indeed!"));
			Rows.Add(new enUSRow(rowNames[1090], "Father Maromba invited Svet to his church, to pray and repent before getting crushed! He didn’t expect, however, that she would cover his church with offensive graffiti, hahah! Nice one, sister!"));
			Rows.Add(new enUSRow(rowNames[1091], "Those puffy novices never had a chance against real motorcycle gangsters! Svet rode her bike over the pride of the Muscle Muscle Church! Where is your God now? Hahahah!"));
			Rows.Add(new enUSRow(rowNames[1092], "Poor Jack! Does all this heavy metal bass solos hurt your sensitive country ears? Guess what? Svet doesn’t give a fuck! If it ain’t metal, it ain’t music! Are you gonna let her get away with that?"));
			Rows.Add(new enUSRow(rowNames[1093], "See, darlings? This is what real metal feels like! With this victory, Svet earned the 1st place in our polls! She is the people’s favorite now! If you are a GUTS fighter, you’d better watch your back!"));
			Rows.Add(new enUSRow(rowNames[1094], "Uh-oh, things are looking ugly! Isn’t that guy the vocalist from Svet’s band? And Risa-chan is pulling him around in a leash? This girl is such a master manipulator! Will Svet keep her composure after that?"));
			Rows.Add(new enUSRow(rowNames[1095], "Do not mess with the MoleRats, or Svet will personally kick your ass! She means it, guys! After getting beaten all day, Risa will probably give up her life as a sadist, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1096], "Talk about being reckless! It’s one thing to host a concert to make fun of an old man, but to offend his war heroes? Are you sure you know what you’re doing, dear Svet?"));
			Rows.Add(new enUSRow(rowNames[1097], "And victory goes to Mother Russia! Sam was tough, but Svet was tougher! She is unstoppable! And I heard she actually complimented the sergeant after crushing him. Such a nice girl"));
			Rows.Add(new enUSRow(rowNames[1098], "Breaking news! Dong filed a lawsuit against Svet, preventing her from entering the arena! Such a dirty move! Good thing Svet doesn’t give a shit! She broke the blockade with her pals, ready to set the world on fire, hahah!"));
			Rows.Add(new enUSRow(rowNames[1099], "Such a chaos! Svet’s followers are setting everything on fire and… Wait! She’s going to spank Dong with a dildo! Gosh, this man is ruined! The girl is pretty hardcore, huh?"));
			Rows.Add(new enUSRow(rowNames[1100], "My, my, you know things are not that easy, right, my little Svet? Before calling yourself a champion, there are 3 more challenges in your path. As the brave girl you are, I’m sure you won’t be afraid of the 1st one, ‘The Revenge of the Fallen’. Or will you?"));
			Rows.Add(new enUSRow(rowNames[1101], "Why would Svet care about those sore losers? She beat them once, she can beat them twice! Two for the price of one, but still a simple warm up before the main event, huhuhuh!"));
			Rows.Add(new enUSRow(rowNames[1102], "It is about time a naughty girl such as yourself learn to behave properly. And I know just what you need, hahahah! Meet ‘Good Girl Svet’, a digital copy of yourself, but docile and compliant!"));
			Rows.Add(new enUSRow(rowNames[1103], "Hold on, you punk. Stop those hooligans you call friends, before they bring down this whole arena! Yes, you defeated ‘Good Girl Svet’, but there is still one challenge left!"));
			Rows.Add(new enUSRow(rowNames[1104], "Only the brave and the bold get this far. But in the end, only a true champion is left standing. Are you ready, dear Svet, to challenge the greatest champion of them all? Hahahah!"));
			// Risa's block starts at 1105. It ends with Risa_10_Before at 1123, right before
			// Shao's block.
			Rows.Add(new enUSRow(rowNames[1105], "Tonight we have the fight between Risa-chan, our beloved painter, and Anita Vanilla, a regular women just like any other, but with a totally non-obvious secret, huhuhu. Place your bets, guys!"));
			Rows.Add(new enUSRow(rowNames[1106], "Ouch. Huh. Damn. That fucking hurts. Risa-chan is merciless. I know Anita is a robot, but I still feel bad after watching this. There is nothing left of poor Anita to assemble. Fans of violence, rejoice!"));
			Rows.Add(new enUSRow(rowNames[1107], "Love’s in the air. Our ginger stallion, Jack Slumber, is ready to meet the super cute Risa-chan, a great fan of the color red! But beware, Jack! She’s only after your blood, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1108], "After this lovely date, Jack will be out of business for a while! Risa-chan told me that she loved this meeting and is eager to do it again! Way to go, Jack, hahah!"));
			Rows.Add(new enUSRow(rowNames[1109], "Guys, did you watch the last video Risa-chan uploaded? If you are into torture, bondage and old people crying, please check it out! Let’s see how our old Sam reacts to that!"));
			Rows.Add(new enUSRow(rowNames[1110], "Log in now to watch the live streaming of the after-match! Risa-chan is painting a real time portrait of Samuel, using the blood she collects from his agonizing stump! Rush, guys, you don’t want to miss it!"));
			Rows.Add(new enUSRow(rowNames[1111], "God will not tolerate such heresy! Risa is a body-defiler demon and an enemy of the Church! Also, she played a little trick on Maromba at the GUTS trials, but he isn’t vengeful. Not at all"));
			Rows.Add(new enUSRow(rowNames[1112], "Risa is such a cute girl, isn’t she? If you log in her channel right now, you can follow her tutorial of how to extract blood from toned muscles! Maromba is there as her guest today, hahah!"));
			Rows.Add(new enUSRow(rowNames[1113], "Let’s give a big welcome to Risa-chan and her little pet, Sergei, the vocalist of Svet’s metal band! Nice bondage costume, by the way. That’ll probably annoy Svet, huh?"));
			Rows.Add(new enUSRow(rowNames[1114], "I wouldn’t want to be on Svet’s shoes right now. Good thing the sanatorium guys are coming to pick her up, hahahah! Risa’s got some influential pals from the time she spent there"));
			Rows.Add(new enUSRow(rowNames[1115], "Risa-chan is cute alright, but pretty naughty too! Dong leaked a blurry sex tape and I’m sure that kinky girl is Risa! Who’d have guessed she actually fancied the masochist role, huh?"));
			Rows.Add(new enUSRow(rowNames[1116], "Hold on a minute, I’m pretty nauseated. Risa is crazier than I thought. Beating Dong is one thing, but cutting off The Dong itself? For ‘art’ purposes? That sure gave her a lot of blood!"));
			Rows.Add(new enUSRow(rowNames[1117], "Our beloved psychopath already stand at the hall of fame! Too bad for her, there’s another girl who’s just as famous as her! Risa versus Miranda, the devil versus the empress! Who’s the true artist here?"));
			Rows.Add(new enUSRow(rowNames[1118], "Like a pig in a slaughterhouse! Risa chopped Miranda with the joy of a butcher! But guess what? Miranda’s blood is too greasy for her! Hahahah! She isn’t even worthy of becoming ink material!"));
			Rows.Add(new enUSRow(rowNames[1119], "Hold on, Risa-chan! Do not record your victory tape just yet! You are a GUTS artist, I give you that, but before you become a GUTS champion, there are 3 more challenges you’ll have to face. The first one’s called ‘The Revenge of the Fallen’. Ready to face the demons you left behind?"));
			Rows.Add(new enUSRow(rowNames[1120], "Such a devious laughter. Is Risa-chan even human? There is too much evil in such a tiny girl! Our security guards had to carry her out of the arena before she killed those two for good!"));
			Rows.Add(new enUSRow(rowNames[1121], "Truth is, the world is full of cute girls, dear. You’re just another one in the crowd. Are you ready to face that? Then meet ‘Graceless Risa’, a mirror to your ugly side, turned into your own digital clone!"));
			Rows.Add(new enUSRow(rowNames[1122], "Thy father who art in hell! I didn’t know a digital clone could bleed like that! Damn, girl, you take your art seriously! Truly a vanguardist! How does it feel to stand at the pinnacle of aesthetics?"));
			Rows.Add(new enUSRow(rowNames[1123], "GUTS is ART. But GUTS is also D.B. Judge! What now, my cute little pet? Are you gonna make me your piece of art? Or will you become art yourself, beaten, bloody and ruined?"));
			// Shao's block starts at 1124, using the Shao key prefix. Shao_07_After is at 1124 +
			// 12 + 1 = 1137.
			Rows.Add(new enUSRow(rowNames[1124], "Do I sense a hint of fear in Dong’s face? Just because he got his ass handed to him by the sergeant in the Mock Fights? Come on, Dong, have a little confidence in your junk, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1125], "What a surprise! I truly thought Dong was done for! Hah, easy to do those cool-guy sexy poses when you’re the winner, huh? Enjoy it while you can, Dong. Enjoy it while you can"));
			Rows.Add(new enUSRow(rowNames[1126], "What a ladykiller! Did Miranda enjoy your private visit last night? It takes GUTS to do her right before the match, hahahah! Hard to keep that reputation, huh?"));
			Rows.Add(new enUSRow(rowNames[1127], "All’s fair in love and war! Too bad Miranda’s too shy to admit that she loves ‘The Dong’! What a piece of man meat! No one can resist those charming thrusts, hahah!"));
			Rows.Add(new enUSRow(rowNames[1128], "Did Dong actually do every GUTS fighter before their clash? That masochist girl in the tape totally looks like Risa! Who knew she enjoyed getting beaten once in awhile, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1129], "Looks like Risa’s sadistic nature was all talk! She melted all over Dong’s loving touch. That man knows what he’s doing! Beware, ladies and gentlemen, no one is safe anymore!"));
			Rows.Add(new enUSRow(rowNames[1130], "The Dong Company just released a new sex toy just for robots! And that girl in the poster is really, really similar to Anita! Good thing she isn’t a robot, or this would result in a lawsuit!"));
			Rows.Add(new enUSRow(rowNames[1131], "Come on, guys, let’s applaud Dong for his newest acquisition! Anita’ll be joining the ‘The Dong’s House’ next season, where she’ll perform her tricks as a kinky robot! Congratulations!"));
			Rows.Add(new enUSRow(rowNames[1132], "You’ve done well so far, Dong, but a tough challenger’s coming your way! Jack’s got quite the grudge ‘cause you’ve destroyed his forest to make wooden dildos! He’s more than ready to fuck you up!"));
			Rows.Add(new enUSRow(rowNames[1133], "Another victory for Dong’s industries! No dumb lumberjack is standing in the way of profit! Was Jack actually jealous of those timber dildos and wanted them all for himself?"));
			Rows.Add(new enUSRow(rowNames[1134], "Shame on you, Maromba! We saw you looking at those kids doing squats at your gym! Good thing Dong’s got the footage to prove it, and we all know our favorite porn star is totally trustworthy!"));
			Rows.Add(new enUSRow(rowNames[1135], "Let’s thank Dong for his generous donation to the Children’s Rights Institute: for every woman he had, he’s giving them a whole dollar! That’s actually a lot of money"));
			Rows.Add(new enUSRow(rowNames[1136], "Dong likes to play dirty, doesn’t he? The amount of lawsuits he brought up to destroy Svet is astonishing! According to the law, she wasn’t even allowed to be here! Good thing she’s in full riot mode, hahah!"));
			Rows.Add(new enUSRow(rowNames[1137], "Law, order, money and lots of sex! Dong managed to tame lil’ Svet with a little bit of kinky love! Man or woman, no one stand above Dong’s porn empire! I’m starting to feel a little jealous here!"));
			Rows.Add(new enUSRow(rowNames[1138], "Did you enjoy the foreplay? I hope you did, ‘cause the main course is arriving and it’s pretty hot! They are 3 challenges crafted just for you and your little big partner! The 1st one, ‘The Revenge of the Fallen’, is right at your door! Get your ‘Dong’ ready!"));
			Rows.Add(new enUSRow(rowNames[1139], "Man or woman, you just love them all, ‘The Dong’ doesn’t discriminate! Even Jack and Sam outstanding teamwork wasn’t enough to stop Dong’s Kung Fu sex style!"));
			Rows.Add(new enUSRow(rowNames[1140], "You’re all charming and sexy now, Dong, but we both know you weren’t always like that! Meet ‘Shao Dork’, a digital clone representing your past self! Ready for a little bit of bullying?"));
			Rows.Add(new enUSRow(rowNames[1141], "A crushing victory for ‘The Dong’! You literally just fucked your past self, with no remorse nor hesitation! I’m feeling a little warm down there, if you know what I mean!"));
			Rows.Add(new enUSRow(rowNames[1142], "Congratulations for being the 2nd sexiest person alive. What? Do you really think you’re hotter than me? Then get your Dong ready for some hardcore spanking, D.B’s style!"));
			// Ana's block starts at 1143. Ana_10_Before at 1161 closes it.
			Rows.Add(new enUSRow(rowNames[1143], "I’m so happy for you, Risa! You’ve got a perfectly human victim to dismember in your 1st fight! What, is something wrong with Anita? Come on, she’s a girl just like you, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1144], "Humans are violent, but THAT level of violence? I don’t know about you, but I’m starting to feel there’s something special about Anita! It takes GUTS to rip Risa apart like that!"));
			Rows.Add(new enUSRow(rowNames[1145], "Don’t mind Svet, she’s just you regular russian prankster. You like pranks, don’t you, Anita? Since you’re human and all, you’d better love them, like we do, hahahah!"));
			Rows.Add(new enUSRow(rowNames[1146], "Another surprise! Anita takes Svet down, using her totally non-machiavelic schemes, with just the right amount of deviousness! Looks like your prank backfired, huh, Svet?"));
			Rows.Add(new enUSRow(rowNames[1147], "Ok Anita, we all believe you’re human now, you’ve proved that to us, but you know what? It takes more than a human to defeat Miranda! What can a peasant do against true royalty?"));
			Rows.Add(new enUSRow(rowNames[1148], "Smooth moves, Anita! Few people can overthrow her highness Miranda, but you totally did it! I guess we should be happy that you’re not evil or anything, or we’d be in trouble!"));
			Rows.Add(new enUSRow(rowNames[1149], "Hey Anita, since you’re human, you probably don’t care about Dong’s newest sex product, featuring the evil robot QWERTA, right? Were you a model for her or something?"));
			Rows.Add(new enUSRow(rowNames[1150], "That’s what you get for messing with Anita’s hard, cold heart, hahahah! At least you still got that sex robots thingy, right? Oh, wait, you got sued! Too bad for you, Dong!"));
			Rows.Add(new enUSRow(rowNames[1151], "Poor Anita! Did you know old Sam just accused you for being an evil mastermind who plans to subjugate the human race? You better watch out, he is coming for you!"));
			Rows.Add(new enUSRow(rowNames[1152], "What a lunatic, huh? We all know you are the same good old Anita, a GUTS human fighter like any other! Robot mastermind, hahahah! Crazy old Sam had totally lost it!"));
			Rows.Add(new enUSRow(rowNames[1153], "Jack Slumber is pretty skilled with an axe on his hands! Do you think his chopping and swinging can cut through Anita’s multiple metallic layers? He is more than willing to try it!"));
			Rows.Add(new enUSRow(rowNames[1154], "Jack can be good at cutting things, but that wasn’t the case in today, huh? Anita’s hard and cold metallic skin is perfectly human and this victory totally proves it! In your face, Jack!"));
			Rows.Add(new enUSRow(rowNames[1155], "Huh guys, it’s serious now. We’ve got to stop Anita. It was funny before, but now she’s on the verge of winning and wiping out the whole human race! Father Maromba, don’t let us down, man!"));
			Rows.Add(new enUSRow(rowNames[1156], "The time of man has come to an end! Our holy symbol was crushed by the sheer ferocity of Anita’s cold machinery! Or should I say QWERTA, our newest overlord? Hahahah!"));
			Rows.Add(new enUSRow(rowNames[1157], "Wait, Anita! I know you’re eager to kill us, but you’re not a champion yet! Before anything, you must go through 3 more challenges! In the 1st one, ‘The Revenge of the Fallen’, 2 brave heroes will return from the loser’s pit to try to save humankind!"));
			Rows.Add(new enUSRow(rowNames[1158], "Another blow, another defeat. We’re marching towards our doom. Isn’t there anyone left to save us? One down, two more to go. Let’s hope our hero arrives before the bitter end!"));
			Rows.Add(new enUSRow(rowNames[1159], "Fine, Anita, you’re above the humans, but are you above all the other robots as well? Meet the ‘Hero-bot’, a clone of yours, but with opposite alignments! If we humans can’t fight for ourselves, perhaps a robot can!"));
			Rows.Add(new enUSRow(rowNames[1160], "Villains, rejoice! Hero-bot is down, and so are our hopes! Anita delivered her final blow and now there is nothing between her and our deaths, nothing but one. Last. Challenge."));
			Rows.Add(new enUSRow(rowNames[1161], "Halt, you evildoer! We cannot stand this depravity anymore! The time for villainy and injustice is finally over! Humanity’s greatest hero, D.B. Judge himself, has come to put an end to this! En garde!"));
			// The DBJudge block is the last one, starting at 1010 + 19 × 8 = 1162. Its _Before
			// texts name one quality per opponent, in yet another character order, and its
			// _10_Before at 1180 ends the run.
			Rows.Add(new enUSRow(rowNames[1162], "Jack Slumber. Tough, sturdy, manly, brute. But dear, you’re as smart as a rock! You need to be INTELLIGENT. Is there a brain above those sexy shoulders, Jack?"));
			Rows.Add(new enUSRow(rowNames[1163], "I’ve proved my point. Too bad Jack’s too stupid to understand it! Dumb strength cannot achieve anything by itself. To reach perfection, one needs to be both strong AND intelligent, just like me!"));
			Rows.Add(new enUSRow(rowNames[1164], "Anita. You sure are popular, but if you let them make fun of you, you’ll be forever a clown! You need to be RESPECTED. Show them what’ll happen if they mock you again!"));
			Rows.Add(new enUSRow(rowNames[1165], "Charisma is empty if no one respects you! True celebrities are loved, feared and revered! You fame is ephemeral and will vanish in the blink of an eye. But true greatness will last forever!"));
			Rows.Add(new enUSRow(rowNames[1166], "Father Maromba. How can you be great if your God is always above you? You need to be FREE from those chains that bound you and your future! Break free or break down!"));
			Rows.Add(new enUSRow(rowNames[1167], "You are bound to laws and dogmas! There’s nothing divine about forsaking your own freedom! In the world of GUTS, there’s no place for messiahs! You’re either a God or a loser!"));
			Rows.Add(new enUSRow(rowNames[1168], "Svet ‘Kanyvel’. You’re no stranger to violence, but GUTS alone won’t help you every time! You need to be CRAFTY, a true smooth operator, before you become a puppet yourself!"));
			Rows.Add(new enUSRow(rowNames[1169], "Supreme excellence consists of breaking the enemy's resistance without fighting. Unless you’re crafty, you’re fated to be outwitted by devious and cunning super stars, like myself!"));
			Rows.Add(new enUSRow(rowNames[1170], "Samuel Al Kassim. A dutiful soldier, ready to follow the script, but unable to evolve and adapt! You need to be FLEXIBLE, or the world will change and you’ll be left behind!"));
			Rows.Add(new enUSRow(rowNames[1171], "You stand upright and you break under the storm. One must be subject to change, adapt to your surroundings and incorporate the volatile society, bending, but never breaking. Like I do"));
			Rows.Add(new enUSRow(rowNames[1172], "Miranda Hut. Classy and stylish, but cruel and hated. A true queen attends to her subjects, instead of keeping all the pleasures to herself! You need to be KIND, or face a revolution!"));
			Rows.Add(new enUSRow(rowNames[1173], "Kindness is a powerful weapon, unlike royalty, that cannot protect you when you’re face to face with a true ruler such as myself! If you cannot master it, you’ll never be worthy!"));
			Rows.Add(new enUSRow(rowNames[1174], "Risa Akabane. Sadistic primal urges packed into a pinky laced little package. You need to be COMPOSED. You cannot control others if you’ve got no control over yourself"));
			Rows.Add(new enUSRow(rowNames[1175], "We are all lovers of insanity and sadistic violence, but your lack of composure turned the tables around. The violence controls you, when you must control the violence!"));
			Rows.Add(new enUSRow(rowNames[1176], "Shao Dong. A sexy stallion facade but an insecure little boy deep inside. You need to be BOLD. Would you still be brave enough to stand for your dreams if it wasn’t for your ‘Dong’?"));
			Rows.Add(new enUSRow(rowNames[1177], "It doesn’t matter how much you have achieved, mister Dong! If you are a coward, you will be forever afraid and never enjoy your own greatness, being forever incomplete!"));
			Rows.Add(new enUSRow(rowNames[1178], "The 50th Judge. The best version of me and, yet, already my past self. To show the world my true value, I need to be TRANSCENDENTAL and surpass myself at my prime!"));
			Rows.Add(new enUSRow(rowNames[1179], "The past is but shadow. The future is but a thought. But the present… The present is D.B. Judge, hahahah! I’m the best version of myself, darlings, and not even I can change that!"));
			Rows.Add(new enUSRow(rowNames[1180], "D.B. Judge is the best this world has ever seen. But to be eternal, I need to be INVINCIBLE. That’s why I challenge all of you at once! Embrace this chance to defeat me, ‘cause it’ll be your last, hahahah!"));
			// The nine _Clone keys (1181 to 1189) use their own order and spellings: Miranda,
			// Maromba, Sam, Jack, Svet, Risa, Dong, Anita, Judge. None of the other groups uses
			// this order or these prefixes, so a clone cannot be found from a character's position
			// in another group.
			Rows.Add(new enUSRow(rowNames[1181], "Fitness Miranda"));
			Rows.Add(new enUSRow(rowNames[1182], "Sinner Maromba"));
			Rows.Add(new enUSRow(rowNames[1183], "Sergeant Pop Star"));
			Rows.Add(new enUSRow(rowNames[1184], "Enterprise Jack"));
			Rows.Add(new enUSRow(rowNames[1185], "Good Girl Svet"));
			Rows.Add(new enUSRow(rowNames[1186], "Graceless Risa"));
			Rows.Add(new enUSRow(rowNames[1187], "Shao Dork"));
			Rows.Add(new enUSRow(rowNames[1188], "Hero-bot"));
			Rows.Add(new enUSRow(rowNames[1189], "The 50th Judge"));
			// extra1 to extra13 are at 1189 + N (1190 to 1202). The key numbers then jump to
			// extra18, so extra18 to extra40 are at 1185 + N. Worked: extra13 is at 1202 and
			// extra18 at 1203. A single offset only works within each run.
			Rows.Add(new enUSRow(rowNames[1190], "ACHIEVEMENTS"));
			Rows.Add(new enUSRow(rowNames[1191], "CONTESTANS"));
			Rows.Add(new enUSRow(rowNames[1192], "STAGES"));
			Rows.Add(new enUSRow(rowNames[1193], "OTHERS"));
			Rows.Add(new enUSRow(rowNames[1194], "MUSIC"));
			Rows.Add(new enUSRow(rowNames[1195], "VIDEOS"));
			Rows.Add(new enUSRow(rowNames[1196], "GUTS TEAM"));
			Rows.Add(new enUSRow(rowNames[1197], "REWARD"));
			Rows.Add(new enUSRow(rowNames[1198], "SKINS"));
			Rows.Add(new enUSRow(rowNames[1199], "CONCEPT ART"));
			Rows.Add(new enUSRow(rowNames[1200], "VOICE"));
			Rows.Add(new enUSRow(rowNames[1201], "CUTSCENES"));
			Rows.Add(new enUSRow(rowNames[1202], "FULL SCREEN"));
			// extra18 to extra40 cover 1203 to 1225. Worked: extra24 is at 1185 + 24 = 1209.
			Rows.Add(new enUSRow(rowNames[1203], "VOICE PACK"));
			Rows.Add(new enUSRow(rowNames[1204], "AUDIO"));
			Rows.Add(new enUSRow(rowNames[1205], "PLAY"));
			Rows.Add(new enUSRow(rowNames[1206], "STOP"));
			Rows.Add(new enUSRow(rowNames[1207], "SCROLL"));
			Rows.Add(new enUSRow(rowNames[1208], "THE TEAM..."));
			Rows.Add(new enUSRow(rowNames[1209], "PROJECT DIRECTOR"));
			Rows.Add(new enUSRow(rowNames[1210], "PROGRAMMER"));
			Rows.Add(new enUSRow(rowNames[1211], "2D ARTISTS"));
			Rows.Add(new enUSRow(rowNames[1212], "UI DESIGNER"));
			Rows.Add(new enUSRow(rowNames[1213], "TECH ARTIST"));
			Rows.Add(new enUSRow(rowNames[1214], "ANIMATOR"));
			Rows.Add(new enUSRow(rowNames[1215], "SCREEN WRITER"));
			Rows.Add(new enUSRow(rowNames[1216], "GAME DESIGNER"));
			Rows.Add(new enUSRow(rowNames[1217], "AUDIO DIRECTOR"));
			Rows.Add(new enUSRow(rowNames[1218], "PROJECT OWNER"));
			Rows.Add(new enUSRow(rowNames[1219], "GAME PRODUCER"));
			Rows.Add(new enUSRow(rowNames[1220], "MARKETING"));
			Rows.Add(new enUSRow(rowNames[1221], "ART DIRECTOR"));
			Rows.Add(new enUSRow(rowNames[1222], "FINANCES"));
			Rows.Add(new enUSRow(rowNames[1223], "SPECIAL THANKS"));
			Rows.Add(new enUSRow(rowNames[1224], "NOT ENOUGH COINS"));
			Rows.Add(new enUSRow(rowNames[1225], "CREDITS"));
			// ranked1, pause56, gamemodes1 and menu16 (1226 to 1229) each continue a group that
			// started elsewhere. gamemodes1 at 1228 holds the same text as btn_buy at 1407; they
			// are separate rows.
			Rows.Add(new enUSRow(rowNames[1226], "RANKED DOWN"));
			Rows.Add(new enUSRow(rowNames[1227], "UMOVES"));
			Rows.Add(new enUSRow(rowNames[1228], "BUY"));
			Rows.Add(new enUSRow(rowNames[1229], "LET'S GUTS"));
			// set29 to set31 are at 1201 + N (1230 to 1232). The next row belongs to another
			// group, so the set numbering goes on at 1234.
			Rows.Add(new enUSRow(rowNames[1230], "GRAPHIC SETTINGS"));
			Rows.Add(new enUSRow(rowNames[1231], "GAME SETTINGS"));
			Rows.Add(new enUSRow(rowNames[1232], "STORY MODE DIFFICULTY"));
			// btn_tuto2 at 1233 sits between set31 and set32. Its label names the advanced
			// tutorial, while btn_tuto at 22 is the first tutorial entry.
			Rows.Add(new enUSRow(rowNames[1233], "ADVANCED TUTORIAL"));
			// set32 to set35 are at 1202 + N (1234 to 1237), one more than the offset for set29 to
			// 31, because btn_tuto2 sits between them.
			Rows.Add(new enUSRow(rowNames[1234], "AUDIO SETTINGS"));
			Rows.Add(new enUSRow(rowNames[1235], "PLAYER 1"));
			Rows.Add(new enUSRow(rowNames[1236], "PLAYER 2"));
			Rows.Add(new enUSRow(rowNames[1237], "SET DEFAULT"));
			// pause57 to pause63 are at 1181 + N (1238 to 1244). Worked: pause60 is at 1241.
			Rows.Add(new enUSRow(rowNames[1238], "DEFEND"));
			Rows.Add(new enUSRow(rowNames[1239], "STAND"));
			Rows.Add(new enUSRow(rowNames[1240], "JUMP"));
			Rows.Add(new enUSRow(rowNames[1241], "CROUCH"));
			Rows.Add(new enUSRow(rowNames[1242], "SCROLL UP"));
			Rows.Add(new enUSRow(rowNames[1243], "SCROLL DOWN"));
			Rows.Add(new enUSRow(rowNames[1244], "CPU"));
			// sub3 at 1245 is the opponent-choice heading. It does not continue from sub and sub2
			// at 61 and 62.
			Rows.Add(new enUSRow(rowNames[1245], "CHOOSE YOUR OPPONENT"));
			// language1 to language10 are at 1245 + N (1246 to 1255). Several values contain
			// accented Latin letters, Cyrillic or CJK characters, so this file has to be saved in
			// an encoding that keeps them, such as UTF-8. Re-saving it in a single-byte code page
			// would change these literals.
			Rows.Add(new enUSRow(rowNames[1246], "PORTUGUÊS"));
			Rows.Add(new enUSRow(rowNames[1247], "ENGLISH"));
			Rows.Add(new enUSRow(rowNames[1248], "FRANCES"));
			Rows.Add(new enUSRow(rowNames[1249], "ESPAÑOL"));
			Rows.Add(new enUSRow(rowNames[1250], "Русский."));
			Rows.Add(new enUSRow(rowNames[1251], "POLONÊS"));
			Rows.Add(new enUSRow(rowNames[1252], "ALEMÃO"));
			Rows.Add(new enUSRow(rowNames[1253], "TURCO"));
			Rows.Add(new enUSRow(rowNames[1254], "中文"));
			Rows.Add(new enUSRow(rowNames[1255], "JAPONÊS"));
			// ratepopup1 to ratepopup8 are at 1255 + N (1256 to 1263). ratepopup8 has the same
			// text as set4 at 654, as a separate row.
			Rows.Add(new enUSRow(rowNames[1256], "HOW WAS YOUR MATCH?"));
			Rows.Add(new enUSRow(rowNames[1257], "HELP US IMPROVE YOUR ONLINE EXPERIENCE! CHOOSE ALL THAT APPLY!"));
			Rows.Add(new enUSRow(rowNames[1258], "GOOD GAME"));
			Rows.Add(new enUSRow(rowNames[1259], "TOXIC OPPONENT"));
			Rows.Add(new enUSRow(rowNames[1260], "LAGGED"));
			Rows.Add(new enUSRow(rowNames[1261], "OPPONENT IS A HACKER"));
			Rows.Add(new enUSRow(rowNames[1262], "START"));
			Rows.Add(new enUSRow(rowNames[1263], "DONE"));
			// extra41 to extra48 are at 1223 + N (1264 to 1271). The key numbers then skip 49, so
			// extra50 to extra52 come straight after at 1222 + N.
			Rows.Add(new enUSRow(rowNames[1264], "STORY LINE"));
			Rows.Add(new enUSRow(rowNames[1265], "Game Intro"));
			Rows.Add(new enUSRow(rowNames[1266], "Special  and GUTS Move"));
			Rows.Add(new enUSRow(rowNames[1267], "Taunt"));
			Rows.Add(new enUSRow(rowNames[1268], "Guts Bar"));
			Rows.Add(new enUSRow(rowNames[1269], "Pissed Off"));
			Rows.Add(new enUSRow(rowNames[1270], "Win"));
			Rows.Add(new enUSRow(rowNames[1271], "Lose"));
			// extra50 to extra52 (1272 to 1274) hold the three difficulty words, away from the
			// diff_ keys at 68 to 73.
			Rows.Add(new enUSRow(rowNames[1272], "EASY"));
			Rows.Add(new enUSRow(rowNames[1273], "MEDIUM"));
			Rows.Add(new enUSRow(rowNames[1274], "HARD"));
			// team1 to team40 are at 1274 + N (1275 to 1314) and come in pairs: each odd-numbered
			// key holds a full name and the next even key holds a short form in parentheses. So
			// team(2m − 1) is at 1273 + 2m and team(2m) at 1274 + 2m. team41 and team42 at 1386
			// and 1387 follow the same pairing, away from this run.
			Rows.Add(new enUSRow(rowNames[1275], "DANIEL FONSECA ROCHA"));
			Rows.Add(new enUSRow(rowNames[1276], "(DANI)"));
			Rows.Add(new enUSRow(rowNames[1277], "HUGO MARTINS"));
			Rows.Add(new enUSRow(rowNames[1278], "(HUGÃO)"));
			Rows.Add(new enUSRow(rowNames[1279], "IGOR BARRETO"));
			Rows.Add(new enUSRow(rowNames[1280], "(BARRETINHO)"));
			Rows.Add(new enUSRow(rowNames[1281], "LIVIA TANAKA"));
			Rows.Add(new enUSRow(rowNames[1282], "(TANAKA)"));
			Rows.Add(new enUSRow(rowNames[1283], "HELENA PRADO"));
			Rows.Add(new enUSRow(rowNames[1284], "(TIA HELENA)"));
			Rows.Add(new enUSRow(rowNames[1285], "VINICIUS MOTA"));
			Rows.Add(new enUSRow(rowNames[1286], "(VINI)"));
			Rows.Add(new enUSRow(rowNames[1287], "RODRIGO SALES"));
			Rows.Add(new enUSRow(rowNames[1288], "(SALES)"));
			Rows.Add(new enUSRow(rowNames[1289], "CAIO FERREIRA"));
			Rows.Add(new enUSRow(rowNames[1290], "(CAIÃO)"));
			Rows.Add(new enUSRow(rowNames[1291], "OTAVIO LIMA"));
			Rows.Add(new enUSRow(rowNames[1292], "(TAVINHO)"));
			Rows.Add(new enUSRow(rowNames[1293], "BEATRIZ MOURA"));
			Rows.Add(new enUSRow(rowNames[1294], "(QUEEN NOODLE)"));
			Rows.Add(new enUSRow(rowNames[1295], "RENATO DIAS COSTA"));
			Rows.Add(new enUSRow(rowNames[1296], "(RENATÃO)"));
			Rows.Add(new enUSRow(rowNames[1297], "MATEUS CARDOSO"));
			Rows.Add(new enUSRow(rowNames[1298], "(@MateusDraws)"));
			Rows.Add(new enUSRow(rowNames[1299], "EDUARDO RAMOS PINTO"));
			Rows.Add(new enUSRow(rowNames[1300], "(EDU)"));
			Rows.Add(new enUSRow(rowNames[1301], "VITOR BRITO AZEVEDO"));
			Rows.Add(new enUSRow(rowNames[1302], "(VITOR)"));
			Rows.Add(new enUSRow(rowNames[1303], "LARA MENDES"));
			Rows.Add(new enUSRow(rowNames[1304], "(LALA)"));
			Rows.Add(new enUSRow(rowNames[1305], "PEDRO NUNES"));
			Rows.Add(new enUSRow(rowNames[1306], "(CAPIVARA)"));
			Rows.Add(new enUSRow(rowNames[1307], "ANDRE VIANA"));
			Rows.Add(new enUSRow(rowNames[1308], "(VIANINHA)"));
			Rows.Add(new enUSRow(rowNames[1309], "KENJI ODA"));
			Rows.Add(new enUSRow(rowNames[1310], "(SAMURAI)"));
			Rows.Add(new enUSRow(rowNames[1311], "MARCOS TEIXEIRA"));
			Rows.Add(new enUSRow(rowNames[1312], "(TEIXEIRA)"));
			Rows.Add(new enUSRow(rowNames[1313], "BISCUIT"));
			Rows.Add(new enUSRow(rowNames[1314], "(BIBI)"));
			// open at 1315 is a single prompt row with no number.
			Rows.Add(new enUSRow(rowNames[1315], "PRESS ANY BUTTON"));
			// pause64 and pause65 are at 1316 and 1317, continuing the pause numbering from
			// pause63 at 1244.
			Rows.Add(new enUSRow(rowNames[1316], "MULTIPLIER"));
			Rows.Add(new enUSRow(rowNames[1317], "MULTIHIT"));
			// block1 and block2 are at 1318 and 1319. Their two texts differ in spelling style and
			// are returned as written.
			Rows.Add(new enUSRow(rowNames[1318], "ATTACK"));
			Rows.Add(new enUSRow(rowNames[1319], "DEFFEND"));
			// load9 at 1320 is separate from load1 to load8 (683 to 690) and from load10 and
			// load11 (1396, 1397).
			Rows.Add(new enUSRow(rowNames[1320], "WAITING FOR OPPONENT"));
			// reward1 to reward13 are at 1320 + N (1321 to 1333). Several are short fragments that
			// appear to be read together on one screen. reward14 is at 1384 and reward15 at 1402.
			Rows.Add(new enUSRow(rowNames[1321], "HELLO DARLING!"));
			Rows.Add(new enUSRow(rowNames[1322], "I SEE YOU'VE PLAYED OUR DEAR DEMO, RIGHT?"));
			Rows.Add(new enUSRow(rowNames[1323], "THANK YOU FOR COMING BACK!"));
			Rows.Add(new enUSRow(rowNames[1324], "WE HAVE SOME NICE GIFTS TO WELCOME YOU!"));
			Rows.Add(new enUSRow(rowNames[1325], "BONUS"));
			Rows.Add(new enUSRow(rowNames[1326], "COINS"));
			Rows.Add(new enUSRow(rowNames[1327], "EXCLUSIVE"));
			Rows.Add(new enUSRow(rowNames[1328], "RIBBON"));
			Rows.Add(new enUSRow(rowNames[1329], "SKINS"));
			Rows.Add(new enUSRow(rowNames[1330], "SAVED"));
			Rows.Add(new enUSRow(rowNames[1331], "PROGRESS"));
			Rows.Add(new enUSRow(rowNames[1332], "FANS"));
			Rows.Add(new enUSRow(rowNames[1333], "OHH YEAH!"));
			// menu17 to menu19 are at 1333 + N (1334 to 1336). The numbering continues at menu20
			// (1353).
			Rows.Add(new enUSRow(rowNames[1334], "HEAVY"));
			Rows.Add(new enUSRow(rowNames[1335], "LIGHT"));
			Rows.Add(new enUSRow(rowNames[1336], "YOUR FANS ARE GOING TO MISS YOU!"));
			// story1 at 1337 is a different key from story1_Jack and the other story1_ keys at
			// 1410 onward. Enum.Parse matches whole names, so one is never returned for the other.
			// endgame and endgame2 follow at 1338 and 1339.
			Rows.Add(new enUSRow(rowNames[1337], "Next Battle"));
			Rows.Add(new enUSRow(rowNames[1338], "Player"));
			Rows.Add(new enUSRow(rowNames[1339], "No combos, noob"));
			// popuperror7 to popuperror10 are at 1333 + N (1340 to 1343), continuing from
			// popuperror6 at 161.
			Rows.Add(new enUSRow(rowNames[1340], "Error!"));
			Rows.Add(new enUSRow(rowNames[1341], "Timed Out"));
			Rows.Add(new enUSRow(rowNames[1342], "Success"));
			Rows.Add(new enUSRow(rowNames[1343], "Fail"));
			// set36 at 1344 is the only set key in this stretch; set37 and set38 are at 1431 and
			// 1432.
			Rows.Add(new enUSRow(rowNames[1344], "It will be necessary to restart the game."));
			// skin1 and skin2 are at 1345 and 1346.
			Rows.Add(new enUSRow(rowNames[1345], "CUSTOMIZE"));
			Rows.Add(new enUSRow(rowNames[1346], "ORIGINAL"));
			// extras53 here, with an s, and extra53 at 1388 are two different keys with different
			// texts. Their names differ by one letter, and a lookup matches exactly.
			Rows.Add(new enUSRow(rowNames[1347], "Coming Soon"));
			// gameplayonline7 to gameplayonline11 are at 1341 + N (1348 to 1352). Worked:
			// gameplayonline10 is at 1351.
			Rows.Add(new enUSRow(rowNames[1348], "LET'S PLAY AGAIN!?"));
			Rows.Add(new enUSRow(rowNames[1349], "LOOKING FOR MATCH"));
			Rows.Add(new enUSRow(rowNames[1350], "MATCH FOUND"));
			Rows.Add(new enUSRow(rowNames[1351], "YOU CAN BROWSE OTHER AREAS WHILE WAITING"));
			Rows.Add(new enUSRow(rowNames[1352], "MATCH CANCELED"));
			// menu20 to menu23 are at 1333 + N (1353 to 1356), the same offset as menu17 to
			// menu19.
			Rows.Add(new enUSRow(rowNames[1353], "LET'S GO"));
			Rows.Add(new enUSRow(rowNames[1354], "APPLY"));
			Rows.Add(new enUSRow(rowNames[1355], "RESET TO DEFAULT"));
			Rows.Add(new enUSRow(rowNames[1356], "SETTINGS"));
			// tuto21 to tuto47 are at 1336 + N (1357 to 1383). Worked: tuto30 is at 1366 and
			// tuto47 at 1383. tuto1 to tuto20 are far away at 631 to 650.
			Rows.Add(new enUSRow(rowNames[1357], "WELCOME!"));
			Rows.Add(new enUSRow(rowNames[1358], "Let's learn ADVANCED TECHNIQUES!"));
			Rows.Add(new enUSRow(rowNames[1359], "to FILL YOUR GUTS BAR!"));
			Rows.Add(new enUSRow(rowNames[1360], "You spent U-POINTS to do that!"));
			Rows.Add(new enUSRow(rowNames[1361], "U-POINTS"));
			Rows.Add(new enUSRow(rowNames[1362], "Unleash GAME-CHANGING MOVES with U-POINTS"));
			Rows.Add(new enUSRow(rowNames[1363], "to DODGE"));
			Rows.Add(new enUSRow(rowNames[1364], "Dodges are INVENCIBLE"));
			Rows.Add(new enUSRow(rowNames[1365], "even to GUTS MOVES!"));
			Rows.Add(new enUSRow(rowNames[1366], "Usually things get TOUGH in a guts fight!"));
			Rows.Add(new enUSRow(rowNames[1367], "Losing limbs"));
			Rows.Add(new enUSRow(rowNames[1368], "EARNS YOU U-POINTS!"));
			Rows.Add(new enUSRow(rowNames[1369], "Use them wisely!"));
			Rows.Add(new enUSRow(rowNames[1370], "to THROW LIMBS!"));
			Rows.Add(new enUSRow(rowNames[1371], "No limbs? No Problem!"));
			Rows.Add(new enUSRow(rowNames[1372], "to THROW PEOPLE!"));
			Rows.Add(new enUSRow(rowNames[1373], "Usually things get REALLY TOUGH in a guts fight!"));
			Rows.Add(new enUSRow(rowNames[1374], "DON'T PANIC!"));
			Rows.Add(new enUSRow(rowNames[1375], "to HEAL A LIMB!"));
			Rows.Add(new enUSRow(rowNames[1376], "NICE!"));
			Rows.Add(new enUSRow(rowNames[1377], "Look at your limb back in place!"));
			Rows.Add(new enUSRow(rowNames[1378], "Hit Miranda with a GUTS MOVE!"));
			Rows.Add(new enUSRow(rowNames[1379], "HEY! Check this panel out!"));
			Rows.Add(new enUSRow(rowNames[1380], "PICK wich limb you wanna chop off!"));
			Rows.Add(new enUSRow(rowNames[1381], "Victims can guess the limb targeted and BLOCK THE GUTS MOVE by pressing the"));
			Rows.Add(new enUSRow(rowNames[1382], "SAME LIMB BUTTON"));
			Rows.Add(new enUSRow(rowNames[1383], "That requires U-POINTS!"));
			// reward14 at 1384 holds a short count-style string, stored as text with its suffix.
			Rows.Add(new enUSRow(rowNames[1384], "80k"));
			// pause66 at 1385 continues the pause numbering after pause65 at 1317.
			Rows.Add(new enUSRow(rowNames[1385], "REORDER CONTROLLERS"));
			// team41 and team42 (1386, 1387) keep the name/short-form pairing of team1 to team40,
			// away from that run.
			Rows.Add(new enUSRow(rowNames[1386], "CAMILA RIBEIRO"));
			Rows.Add(new enUSRow(rowNames[1387], "(CAMI)"));
			// extra53 and extra54 are at 1388 and 1389. extra53 is a different key from extras53
			// at 1347.
			Rows.Add(new enUSRow(rowNames[1388], "MASTER OF THE COOKING ARTS"));
			Rows.Add(new enUSRow(rowNames[1389], "MASCOT"));
			// note1 to note4 are at 1389 + N (1390 to 1393). note2 uses doubled line feeds to
			// separate paragraphs, and its last sentence carries on in note3, so the two are read
			// together.
			Rows.Add(new enUSRow(rowNames[1390], "WELCOME TO GUTS ONLINE CARNAGE!"));
			Rows.Add(new enUSRow(rowNames[1391], "Online Gameplay is very tricky do develop, so you may experience a few issues!\n\nWe're working hard to deliver the best experience possible! Ranked mode will be available soon!\n\nPlease let us know your comments at"));
			Rows.Add(new enUSRow(rowNames[1392], "contact@hollowpine.example"));
			Rows.Add(new enUSRow(rowNames[1393], "Thanks for playing GUTS!"));
			// pause67 and pause68 are at 1394 and 1395.
			Rows.Add(new enUSRow(rowNames[1394], "FULL LIMBS COMBOS"));
			Rows.Add(new enUSRow(rowNames[1395], "HIT COMBO"));
			// load10 and load11 are at 1396 and 1397, following load9 at 1320.
			Rows.Add(new enUSRow(rowNames[1396], "LET'S GO!"));
			Rows.Add(new enUSRow(rowNames[1397], "LIMBS ARE OVERRATED"));
			// intervention_title at 1398 is the heading for the intervention_ keys at 1 to 9.
			Rows.Add(new enUSRow(rowNames[1398], "INTERVENTION TIME"));
			Rows.Add(new enUSRow(rowNames[1399], "Ver. 1.0"));
			// eula at 1400 is a full question sentence stored as one row.
			Rows.Add(new enUSRow(rowNames[1400], "Do you accept the terms of the End User License Agreement available on the store?"));
			// aspect at 1401 holds a short phrase, while the aspect-ratio setting label is under
			// set37 at 1431. Each key returns its own literal.
			Rows.Add(new enUSRow(rowNames[1401], "BEST IN"));
			// reward15 at 1402 is a short count-style string like reward14 at 1384.
			Rows.Add(new enUSRow(rowNames[1402], "10k"));
			// note5 to note7 are at 1398 + N (1403 to 1405). They form a three-part message in
			// consecutive rows.
			Rows.Add(new enUSRow(rowNames[1403], "Dear AMD users,"));
			Rows.Add(new enUSRow(rowNames[1404], "there is currently an issue to play GUTS online with AMD processors and you may be unable to play. We are working hard to fix it quickly."));
			Rows.Add(new enUSRow(rowNames[1405], "Thank you for your understanding."));
			// gameplayonline12 at 1406 is the last of the four gameplayonline runs. Its text is
			// stored in lower case.
			Rows.Add(new enUSRow(rowNames[1406], "synchronizing"));
			// btn_buy at 1407 has the same text as gamemodes1 at 1228; the two are separate rows.
			Rows.Add(new enUSRow(rowNames[1407], "BUY"));
			// storyinfo1 and storyinfo2 at 1408 and 1409 name the two ending types. The story1_
			// and story2_ keys that follow hold one goal per ending for each character.
			Rows.Add(new enUSRow(rowNames[1408], "REGULAR ENDING"));
			Rows.Add(new enUSRow(rowNames[1409], "TRUE ENDING"));
			// The story1_X/story2_X pairs run from 1410 to 1427 in the order Jack, Shao, Maromba,
			// Miranda, Svet, Risa, Samuel, Ana, DBJudge, so character p has story1 at 1410 + 2p
			// and story2 at 1411 + 2p. Worked: DBJudge is p = 8, at 1426 and 1427.
			Rows.Add(new enUSRow(rowNames[1410], "Beat Shao with all 4 limbs left"));
			Rows.Add(new enUSRow(rowNames[1411], "Send Judge into all 4 Hazards"));
			Rows.Add(new enUSRow(rowNames[1412], "Final Blow Jack with the Bukkake GUTS Move"));
			Rows.Add(new enUSRow(rowNames[1413], "Finish the game without losing any match"));
			Rows.Add(new enUSRow(rowNames[1414], "Finish Miranda with 4 different GUTS Moves"));
			Rows.Add(new enUSRow(rowNames[1415], "Beat Judge with all 4 limbs left"));
			Rows.Add(new enUSRow(rowNames[1416], "Deliver an 8 Hit Combo on Maromba"));
			Rows.Add(new enUSRow(rowNames[1417], "Tear Up 30 limbs with hazards during the campaign"));
			Rows.Add(new enUSRow(rowNames[1418], "Defeat Risa without losing any limbs"));
			Rows.Add(new enUSRow(rowNames[1419], "Unleash a 10 hit combo in every match"));
			Rows.Add(new enUSRow(rowNames[1420], "Hit Svet with Limbs 2 times"));
			// story2_Svet contains a line feed before its parenthesised condition, so it returns
			// two lines.
			Rows.Add(new enUSRow(rowNames[1421], "Finish with 90% GUTS Move accuracy\n(min 15 attempts)"));
			Rows.Add(new enUSRow(rowNames[1422], "Beat Anita with all 4 limbs left"));
			Rows.Add(new enUSRow(rowNames[1423], "Beat Judge with all 4 limbs left"));
			Rows.Add(new enUSRow(rowNames[1424], "Beat Sam using 5 different GUTS Moves"));
			Rows.Add(new enUSRow(rowNames[1425], "Finish the game without losing any match"));
			Rows.Add(new enUSRow(rowNames[1426], "Beat the game without losing any limb"));
			// story2_DBJudge stores an empty string. GetRow still finds it and returns a row, so
			// an empty result means the key exists with no text, which is not the same as the null
			// returned for an unknown key.
			Rows.Add(new enUSRow(rowNames[1427], string.Empty));
			// scenario6 at 1428 continues the stage names from scenario5 at 67.
			Rows.Add(new enUSRow(rowNames[1428], "WINTER LODGE"));
			// btn_hazardonly and subt_hazardonly (1429, 1430) go back to the button-then-subtitle
			// order of the main menu pairs.
			Rows.Add(new enUSRow(rowNames[1429], "HAZARDS ONLY"));
			Rows.Add(new enUSRow(rowNames[1430], "ONLY HAZARDS can dismember, they're your best friends and worst enemies!"));
			// set37 and set38 are at 1431 and 1432, the last set keys.
			Rows.Add(new enUSRow(rowNames[1431], "ASPECT RATIO"));
			Rows.Add(new enUSRow(rowNames[1432], "Borderless"));
			// At 1433 to 1436 the two buttons come first and then their two subtitles: btn_single
			// 1433, btn_multi 1434, subt_single 1435, subt_multi 1436. So here the subtitle is two
			// indices after its button, not one. Both subtitles are stored as empty strings.
			Rows.Add(new enUSRow(rowNames[1433], "SINGLE PLAYER"));
			Rows.Add(new enUSRow(rowNames[1434], "LOCAL MULTIPLAYER"));
			Rows.Add(new enUSRow(rowNames[1435], string.Empty));
			Rows.Add(new enUSRow(rowNames[1436], string.Empty));
			// btn_physics and subt_physics are at 1437 and 1438, back to adjacent pairs, and the
			// subtitle holds an empty string.
			Rows.Add(new enUSRow(rowNames[1437], "Super Physics Mode"));
			Rows.Add(new enUSRow(rowNames[1438], string.Empty));
			// btn_hardcore and subt_hardcore close the table at 1439 and 1440.
			Rows.Add(new enUSRow(rowNames[1439], "Story - Hardcore Mode"));
			// The last call reads rowNames[1440], the final element, so after it Rows holds 1441
			// rows. Its text is empty, like four other rows; each is still a row that lookups
			// return.
			Rows.Add(new enUSRow(rowNames[1440], string.Empty));
		}
	}
}
