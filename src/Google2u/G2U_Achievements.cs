/*
 * Builds a fixed table of 100 achievement and award rows in code and hands it out through one
 * lazily created shared instance. The private constructor fills Rows in the same order as the
 * rowIds enumeration and the rowNames array, so an enum member's ordinal is both its list index
 * and its position in rowNames. Lookups either take a rowIds value and index Rows directly, or
 * take a string, turn it into a rowIds value with Enum.Parse and then index. The GetGenRow
 * overloads return the row through the IGoogle2uRow interface, while the GetRow overloads return
 * the concrete G2U_AchievementsRow; a string that fails to parse is logged through Unity and
 * yields null. Rows and rowNames are public, mutable fields on the one shared object, so any
 * change a caller makes to them is seen by every other caller of Instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Google2u;

namespace Google2u
{
	/// <summary>
	/// Sealed and built only by its private constructor, so Instance is the only way to reach the
	/// table and at most one copy of the rows exists.
	/// </summary>
	public sealed class G2U_Achievements : IGoogle2uDB
	{
		/// <summary>
		/// Singleton accessor
		/// </summary>
		public static G2U_Achievements Instance
		{
			get
			{
				// Reading the nested holder's static field is what triggers construction: the
				// first get runs the constructor and fills all 100 rows, and every later get
				// returns that same object. The runtime runs a type initializer once even under
				// concurrent first access, so no lock is needed here.
				return NestedG2U_Achievements.instance;
			}
		}

        /// <summary>
        /// String name of each row
        /// </summary>
        public string[] rowNames = new string[] { "ach_NoLimbsWin","ach_HazardHitEnemy","ach_HazardHitSelf","ach_Block3GutsMove","ach_FirstGutsMove","ach_GutsMove_All","ach_GutsMove_LaunchAll","ach_Dodge3GutsMove","ach_FillGutsMove","ach_Throw10Obj","ach_popularity_2","ach_popularity_10","ach_popularity_15","ach_popularity_20","ach_Brutal","ach_10hitCombo","ach_Hardcore","ach_MegaMen","ach_BlackKnight","ach_BloodyLastResort","ach_FamilyFriendly","ach_DeadlyMoonwalk ","ach_CrimsonChaos","ach_Traditional ","ach_ExperiencedDismembered","ach_MasterofNone","ach_items_10","ach_items_75","ach_items_200","ach_CompleteMatch","ach_Win15OnlineMatch","ach_ImInARush","ach_DodgeAndGutsMove","awr_Win","awr_WinStage_LastResort","awr_WinStage_Goryland","awr_WinStage_VipGig","awr_WinStage_CrimsonStreet","awr_WinStage_TroningStage","awr_ComebackCotoco","awr_PlayGameMode_Story","awr_PlayGameMode_Versus","awr_PlayGameMode_Online","awr_PlayGameMode_Other","awr_GutsMove_Jack","awr_GutsMove_Maromba","awr_GutsMove_Svet","awr_GutsMove_Miranda","awr_GutsMove_Risa","awr_GutsMove_Samuel","awr_GutsMove_Shao","awr_GutsMove_Ana","awr_GutsMove_DBJudge","awr_HazardHit_Saw","awr_HazardHit_Dildo","awr_HazardHit_RollerCoaster","awr_HazardHit_VikingBoat","awr_HazardHit_LawrenceHat","awr_HazardHit_Sidefire","awr_HazardHit_PopUpLaser","awr_HazardHit_TopFire","awr_HazardHit_MetalSaw","awr_HazardHit_CrimsonDisplay","awr_HazardHit_RunningCar","awr_HazardHit_ElectricBall","awr_BlockGutsMove","awr_DodgeGutsMove","awr_RivalObjectHit","ach_awr_FlawlessVictoryMatch","ach_awr_StoryRegularEnding_Jack","ach_awr_StoryRegularEnding_Maromba","ach_awr_StoryRegularEnding_Svet","ach_awr_StoryRegularEnding_Miranda","ach_awr_StoryRegularEnding_Risa","ach_awr_StoryRegularEnding_Samuel","ach_awr_StoryRegularEnding_Shao","ach_awr_StoryRegularEnding_Ana","ach_awr_StoryRegularEnding_DBJudge","ach_awr_StoryRegularEnding_All","ach_awr_StorySpecialEnding_Jack","ach_awr_StorySpecialEnding_Maromba","ach_awr_StorySpecialEnding_Svet","ach_awr_StorySpecialEnding_Miranda","ach_awr_StorySpecialEnding_Risa","ach_awr_StorySpecialEnding_Samuel","ach_awr_StorySpecialEnding_Shao","ach_awr_StorySpecialEnding_Ana","ach_awr_StorySpecialEnding_DBJudge","ach_awr_StorySpecialEnding_All","ach_awr_PlayGameMode_SpinOffOneHitDism","ach_awr_PlayGameMode_SpinOffFullChaos","ach_awr_CompleteTutorial_1","ach_awr_CompleteTutorial_2","ach_awr_CompleteTutorial_3","ach_awr_CompleteTutorial_4","ach_awr_CompleteTutorial_5","ach_awr_CompleteTutorial_6","ach_awr_CompleteTutorial_7","ach_awr_HealLimb","ach_awr_RivalThrowLimbHit" };

		/// <summary>
		/// A list of all unsorted data
		/// </summary>
		public List<G2U_AchievementsRow> Rows = new List<G2U_AchievementsRow>();

		/// <summary>
		/// Contructor to assign data
		/// </summary>
		G2U_Achievements ()
		{
			// Row order here is load-bearing: it must match the rowIds enum, because lookups use
			// the enum ordinal as the list index. For example, this row is index 0 (ach_NoLimbsWin
			// = 0), and awr_Win further down is index 33. Each row takes seven strings: an id
			// matching an enum name, a display title, a shared text placeholder, then four value
			// cells. Empty strings stand for unused cells. In this first block, whose ids start
			// with "ach_", only the sixth cell holds a number and the fourth and fifth are empty.
			Rows.Add ( new G2U_AchievementsRow ( "ach_NoLimbsWin",  "Stump-Power", "INSERT A ID FROM UI_TEXT", "", "", "25000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_HazardHitEnemy",  "Little Help From My Friends", "INSERT A ID FROM UI_TEXT", "", "", "20000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_HazardHitSelf",  "Didn't Like It Anyway", "INSERT A ID FROM UI_TEXT", "", "", "20000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_Block3GutsMove",  "The Beast", "INSERT A ID FROM UI_TEXT", "", "", "1500000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_FirstGutsMove",  "Aaaand... GUTS!", "INSERT A ID FROM UI_TEXT", "", "", "5000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_GutsMove_All",  "Anyway, everyway", "INSERT A ID FROM UI_TEXT", "", "", "250000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_GutsMove_LaunchAll",  "GUTS Encyclopedia", "INSERT A ID FROM UI_TEXT", "", "", "1500000", "" ) );
			// From here on, some "ach_" rows also fill the seventh cell with a count, such as 3
			// for this row and 10 for the next two; rows with no count leave it as "".
			Rows.Add ( new G2U_AchievementsRow ( "ach_Dodge3GutsMove",  "Can't Touch Me", "INSERT A ID FROM UI_TEXT", "", "", "150000", "3" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_FillGutsMove",  "Ultimate Underdog", "INSERT A ID FROM UI_TEXT", "", "", "550000", "10" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_Throw10Obj",  "Resourceful", "INSERT A ID FROM UI_TEXT", "", "", "450000", "10" ) );
			// The four popularity rows share one title and differ in their value cells. Their
			// seventh cell is one less than the number in their id: _2 gives 1, _10 gives 9, _15
			// gives 14 and _20 gives 19. By contrast, the item rows below use the same number as
			// their id (10, 75, 200).
			Rows.Add ( new G2U_AchievementsRow ( "ach_popularity_2",  "A Long road to Stardom", "INSERT A ID FROM UI_TEXT", "", "", "10000", "1" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_popularity_10",  "A Long road to Stardom", "INSERT A ID FROM UI_TEXT", "", "", "100000", "9" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_popularity_15",  "A Long road to Stardom", "INSERT A ID FROM UI_TEXT", "", "", "5000000", "14" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_popularity_20",  "A Long road to Stardom", "INSERT A ID FROM UI_TEXT", "", "", "50000000", "19" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_Brutal",  "Brutal Awesomeness", "INSERT A ID FROM UI_TEXT", "", "", "75000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_10hitCombo",  "Are you done yet?", "INSERT A ID FROM UI_TEXT", "", "", "55000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_Hardcore",  "No Country for Casual Men", "INSERT A ID FROM UI_TEXT", "", "", "950000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_MegaMen",  "Mega Men ", "INSERT A ID FROM UI_TEXT", "", "", "1500000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_BlackKnight",  "Black Knight Legacy", "INSERT A ID FROM UI_TEXT", "", "", "1250000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_BloodyLastResort",  "Bloody Resort", "INSERT A ID FROM UI_TEXT", "", "", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_FamilyFriendly",  "Family Friendly", "INSERT A ID FROM UI_TEXT", "", "", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_DeadlyMoonwalk ",  "Deadly Moonwalk ", "INSERT A ID FROM UI_TEXT", "", "", "150000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_CrimsonChaos",  "Crimson Chaos", "INSERT A ID FROM UI_TEXT", "", "", "250000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_Traditional ",  "Traditional ", "INSERT A ID FROM UI_TEXT", "", "", "350000", "5" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_ExperiencedDismembered",  "Experienced Dismembered", "INSERT A ID FROM UI_TEXT", "", "", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_MasterofNone",  "Master of None", "INSERT A ID FROM UI_TEXT", "", "", "45000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_items_10",  "Snooper", "INSERT A ID FROM UI_TEXT", "", "", "50000", "10" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_items_75",  "Conaisseur", "INSERT A ID FROM UI_TEXT", "", "", "100000", "75" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_items_200",  "GUTS Maniac", "INSERT A ID FROM UI_TEXT", "", "", "2750000", "200" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_CompleteMatch",  "Social Fun gets Real", "INSERT A ID FROM UI_TEXT", "", "", "350000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_Win15OnlineMatch",  "GUTS Material", "INSERT A ID FROM UI_TEXT", "", "", "2500000", "15" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_ImInARush",  "I'm in a Rush", "INSERT A ID FROM UI_TEXT", "", "", "3000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_DodgeAndGutsMove",  "Now you see me...", "INSERT A ID FROM UI_TEXT", "", "", "1250000", "" ) );
			// The "awr_" block starts at index 33 and runs to index 67. Here the cells are
			// reversed from the "ach_" block: the fourth and fifth cells hold numbers, such as
			// 10000 and 5000 for this row, and the sixth and seventh are empty.
			Rows.Add ( new G2U_AchievementsRow ( "awr_Win",  "Win a Match", "INSERT A ID FROM UI_TEXT", "10000", "5000", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_WinStage_LastResort",  "Win at Last Resort", "INSERT A ID FROM UI_TEXT", "10000", "750", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_WinStage_Goryland",  "Win at Goryland", "INSERT A ID FROM UI_TEXT", "10000", "750", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_WinStage_VipGig",  "Win at VIP Gig", "INSERT A ID FROM UI_TEXT", "10000", "750", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_WinStage_CrimsonStreet",  "Win at Crimson Street", "INSERT A ID FROM UI_TEXT", "10000", "750", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_WinStage_TroningStage",  "Win at Troning Stage", "INSERT A ID FROM UI_TEXT", "10000", "750", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_ComebackCotoco",  "Make a Comeback from cotoco state", "INSERT A ID FROM UI_TEXT", "20000", "1000", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_PlayGameMode_Story",  "Play a new Game Mode - Story", "INSERT A ID FROM UI_TEXT", "15000", "5000", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_PlayGameMode_Versus",  "Play a new Game Mode - Versus", "INSERT A ID FROM UI_TEXT", "15000", "5000", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_PlayGameMode_Online",  "Play a new Game Mode - Online", "INSERT A ID FROM UI_TEXT", "15000", "5000", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_PlayGameMode_Other",  "Play a new Game Mode - Other", "INSERT A ID FROM UI_TEXT", "15000", "5000", "", "" ) );
			// The nine per-character rows all carry 40000 and 0, so their fifth cell is an
			// explicit "0" rather than an empty string. Code reading these cells sees a different
			// string in each case.
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_Jack",  "Land every GUTS Move (JACK)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_Maromba",  "Land every GUTS Move (MAROMBA)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_Svet",  "Land every GUTS Move (SVET)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_Miranda",  "Land every GUTS Move (MIRANDA)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_Risa",  "Land every GUTS Move (RISA)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_Samuel",  "Land every GUTS Move (SAM)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_Shao",  "Land every GUTS Move (DONG)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_Ana",  "Land every GUTS Move (ANA)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_GutsMove_DBJudge",  "Land every GUTS Move (JUDGE)", "INSERT A ID FROM UI_TEXT", "40000", "0", "", "" ) );
			// All hazard rows share the same pair of values, 2000 and 100, so changing the reward
			// for one hazard does not affect the others.
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_Saw",  "Hazard: Spining Chainsaw", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_Dildo",  "Hazard: DIldo Grinder", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_RollerCoaster",  "Hazard: Roller Coaster ", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_VikingBoat",  "Hazard: Viking Boat", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_LawrenceHat",  "Hazard: Lawrence Hat", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_Sidefire",  "Hazard: Show Sidefire", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_PopUpLaser",  "Hazard: Show PopUp Fire", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_TopFire",  "Hazard: pending", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_MetalSaw",  "Hazard: pending", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_CrimsonDisplay",  "Hazard: pending", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_RunningCar",  "Hazard: pending", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_HazardHit_ElectricBall",  "Hazard: pending", "INSERT A ID FROM UI_TEXT", "2000", "100", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_BlockGutsMove",  "Block a GUTS Move", "INSERT A ID FROM UI_TEXT", "2500", "250", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_DodgeGutsMove",  "Dodge a GUTS Move", "INSERT A ID FROM UI_TEXT", "4000", "400", "", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "awr_RivalObjectHit",  "Hit Rival with an Object", "INSERT A ID FROM UI_TEXT", "2500", "250", "", "" ) );
			// The "ach_awr_" block, indices 68 to 99, fills the fourth, fifth and sixth cells.
			// This row, for example, uses 25000, 1250 and 1250. The seventh cell is used only by
			// the two "_All" rows.
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_FlawlessVictoryMatch",  "Flawless Victory Match", "INSERT A ID FROM UI_TEXT", "25000", "1250", "1250", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_Jack",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_Maromba",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_Svet",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_Miranda",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_Risa",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_Samuel",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_Shao",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_Ana",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_DBJudge",  "Complete Story with a Character Regular ending", "INSERT A ID FROM UI_TEXT", "750000", "37500", "450000", "" ) );
			// The seventh cell here is 9, which equals the number of per-character regular-ending
			// rows listed just above (Jack through DBJudge). This row's fifth cell is "0", whereas
			// each per-character row uses 37500.
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StoryRegularEnding_All",  "Complete Story with all Characters Regular Ending", "INSERT A ID FROM UI_TEXT", "100000000", "0", "2000000", "9" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_Jack",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_Maromba",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_Svet",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_Miranda",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_Risa",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_Samuel",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_Shao",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_Ana",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_DBJudge",  "Complete a Special Ending", "INSERT A ID FROM UI_TEXT", "1100000", "55000", "1000000", "" ) );
			// Mirrors the regular "_All" row: the count is again 9, matching the nine
			// per-character special-ending rows above, and the fifth cell is "0".
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_StorySpecialEnding_All",  "Complete All Special Endings", "INSERT A ID FROM UI_TEXT", "200000000", "0", "5000000", "9" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_PlayGameMode_SpinOffOneHitDism",  "Play a new Game Mode - Spinoff 1 Hit Dism", "INSERT A ID FROM UI_TEXT", "500000", "10000", "1500000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_PlayGameMode_SpinOffFullChaos",  "Play a new Game Mode - Spin Off Full Chaos", "INSERT A ID FROM UI_TEXT", "500000", "10000", "1500000", "" ) );
			// The seven tutorial rows rise step by step. The fourth cell goes 10000, 15000, 20000
			// and so on up to 50000. The fifth and sixth cells are equal to each other in each
			// row, going from 250 up to 2500.
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_CompleteTutorial_1",  "Complete Tutorial Part 1", "INSERT A ID FROM UI_TEXT", "10000", "250", "250", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_CompleteTutorial_2",  "Complete Tutorial Part 2", "INSERT A ID FROM UI_TEXT", "15000", "500", "500", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_CompleteTutorial_3",  "Complete Tutorial Part 3", "INSERT A ID FROM UI_TEXT", "20000", "750", "750", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_CompleteTutorial_4",  "Complete Tutorial Part 4", "INSERT A ID FROM UI_TEXT", "25000", "1000", "1000", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_CompleteTutorial_5",  "Complete Tutorial Part 5", "INSERT A ID FROM UI_TEXT", "30000", "1250", "1250", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_CompleteTutorial_6",  "Complete Tutorial Part 6", "INSERT A ID FROM UI_TEXT", "40000", "1500", "1500", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_CompleteTutorial_7",  "Complete Tutorial Part 7", "INSERT A ID FROM UI_TEXT", "50000", "2500", "2500", "" ) );
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_HealLimb",  "Heal a Limb", "INSERT A ID FROM UI_TEXT", "2500", "250", "12500", "" ) );
			// Last row, index 99, matching the final enum member ach_awr_RivalThrowLimbHit. A new
			// row must be appended here and its enum member appended at the end of rowIds, so that
			// the indices of all existing rows stay the same.
			Rows.Add ( new G2U_AchievementsRow ( "ach_awr_RivalThrowLimbHit",  "Hit Rival with a limb", "INSERT A ID FROM UI_TEXT", "2500", "250", "7500", "" ) );
		}

		/// <summary>
		/// Get an item of a row from a rowId enum value as a string
		/// </summary>
		/// <param name="in_RowString">
		/// A <see cref="System.String"/> from the rowIds enumeration
		/// </param>
		/// <returns>
		/// A <see cref="IGoogle2uRow"/>
		/// </returns>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{

			// Stays null unless the parse and the index both succeed, so callers must null-check
			// the result.
			IGoogle2uRow returnRow = null;

			try
			{
				// Enum.Parse is case-sensitive in this overload, so "awr_win" fails while
				// "awr_Win" gives ordinal 33 and returns Rows[33]. It also accepts numeric text.
				// For example, "5" parses to value 5 and returns Rows[5], but "200" parses to an
				// undefined value, and Rows[200] then throws ArgumentOutOfRangeException.
				returnRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch
			(System.ArgumentException )
			{
				// This branch catches ArgumentException and its subclasses. That covers an unknown
				// name, empty or whitespace text, null input (ArgumentNullException) and an
				// out-of-range numeric string (ArgumentOutOfRangeException from the list indexer).
				// All of these are logged here and then fall through to return null.
				UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
			}

			// The row comes back as IGoogle2uRow, so a caller needs the typed GetRow overload, or
			// a cast, to reach fields specific to achievements.
			return returnRow;
		}


		/// <summary>
		/// Get a generic row as an IGoogle2uRow
		/// </summary>
		/// <param name="in_RowID">
		/// A <see cref="rowIds"/>
		/// </param>
		/// <returns>
		/// A <see cref="IGoogle2uRow"/>
		/// </returns>
		public IGoogle2uRow GetGenRow (rowIds in_RowID)
		{
			// Avoids parsing text: the enum value is used directly as the index, which makes this
			// overload cheaper than the string one when the id is known at compile time.
			IGoogle2uRow returnRow = null;
			try
			{
				// The cast gives the enum's ordinal. For example, rowIds.ach_awr_HealLimb is 98,
				// so this returns Rows[98], the second-to-last row added in the constructor.
				returnRow = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError (in_RowID + " not found: " + e.Message);
			}
			// Null only when the catch branch ran; for any declared rowIds member the list holds a
			// row at that index.
			return returnRow;
		}


		/// <summary>
		/// Get a row of data from the rowIds enumeration
		/// </summary>
		/// <param name="in_RowID">
		/// A <see cref="rowIds"/>
		/// </param>
		/// <returns>
		/// A <see cref="G2U_AchievementsRow"/>
		/// </returns>
		public G2U_AchievementsRow GetRow(rowIds in_RowID)
		{
			// Same lookup as the enum overload of GetGenRow, but returns the concrete row type, so
			// no cast is needed at the call site.
			G2U_AchievementsRow returnRow = null;
			try
			{
				// Indexes by ordinal exactly as GetGenRow does. For example,
				// rowIds.awr_HazardHit_Saw is 53, which selects the chainsaw hazard row built in
				// the constructor.
				returnRow =(G2U_AchievementsRow) Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError (in_RowID + " not found: " +e.Message);
			}
			// Callers using a declared enum member can rely on a non-null row here, because all
			// 100 members have a matching entry in Rows.
			return returnRow;
		}

		/// <summary>
		/// Returns a row from a string that matches the rowIds enum
		/// </summary>
		/// <param name="in_RowString">
		/// A <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// A <see cref="G2U_AchievementsRow"/>
		/// </returns>
		public G2U_AchievementsRow GetRow(string in_RowString)
		{

			// String form of GetRow: it follows the same parse-then-index path as the string
			// GetGenRow and has the same failure handling.
			G2U_AchievementsRow returnRow = null;

			try
			{
				// Parsing is case-sensitive, and it accepts numeric text within range. For
				// example, "0" yields the ach_NoLimbsWin row. Text that is unknown, null or out of
				// range raises an ArgumentException subtype, which the catch branch below handles.
				returnRow =(G2U_AchievementsRow) Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch
			(System.ArgumentException )
			{
				UnityEngine.Debug.LogError(in_RowString+" is not a member of the rowIds enumeration.");
			}

			// Null signals that the lookup failed and that an error was already written to the
			// Unity log. The caller gets no exception in that case.
			return returnRow;

		}
		
		/*
		*	This is a nested sigleton, its good for stuff that's only going to be a 
		*	lazy singleton and has a lot of different types sharing the object.
		*/
		private class NestedG2U_Achievements
		{
			// Explicit static constructor to tell C# compiler
			// not to mark type as beforefieldinit
			static NestedG2U_Achievements(){}
			
			/// <summary>
			/// Created once, the first time Instance is read. Because the holder's static
			/// constructor prevents beforefieldinit, building the 100 rows is deferred until that
			/// first read rather than happening whenever the runtime chooses.
			/// </summary>
			internal static readonly G2U_Achievements instance = new G2U_Achievements();
		}
        /// <summary>
        /// Row Ids enumeration
        /// </summary>
        public enum rowIds
        { 
		/// <summary>
		/// Member order defines the index into Rows: members are numbered from 0 in declaration
		/// order. Inserting or reordering a member shifts every later ordinal, so lookups would
		/// return the wrong row unless the constructor and rowNames change the same way.
		/// </summary>
		ach_NoLimbsWin, 
		ach_HazardHitEnemy, 
		ach_HazardHitSelf, 
		ach_Block3GutsMove, 
		ach_FirstGutsMove, 
		ach_GutsMove_All, 
		ach_GutsMove_LaunchAll, 
		ach_Dodge3GutsMove, 
		ach_FillGutsMove, 
		ach_Throw10Obj, 
		ach_popularity_2, 
		ach_popularity_10, 
		ach_popularity_15, 
		ach_popularity_20, 
		ach_Brutal, 
		ach_10hitCombo, 
		ach_Hardcore, 
		ach_MegaMen, 
		ach_BlackKnight, 
		ach_BloodyLastResort, 
		ach_FamilyFriendly, 
		ach_DeadlyMoonwalk , 
		ach_CrimsonChaos, 
		ach_Traditional , 
		ach_ExperiencedDismembered, 
		ach_MasterofNone, 
		ach_items_10, 
		ach_items_75, 
		ach_items_200, 
		ach_CompleteMatch, 
		ach_Win15OnlineMatch, 
		ach_ImInARush, 
		ach_DodgeAndGutsMove, 
		/// <summary>
		/// Ordinal 33, the first "awr_" member, matching the first constructor row that fills the
		/// fourth and fifth cells.
		/// </summary>
		awr_Win, 
		awr_WinStage_LastResort, 
		awr_WinStage_Goryland, 
		awr_WinStage_VipGig, 
		awr_WinStage_CrimsonStreet, 
		awr_WinStage_TroningStage, 
		awr_ComebackCotoco, 
		awr_PlayGameMode_Story, 
		awr_PlayGameMode_Versus, 
		awr_PlayGameMode_Online, 
		awr_PlayGameMode_Other, 
		awr_GutsMove_Jack, 
		awr_GutsMove_Maromba, 
		awr_GutsMove_Svet, 
		awr_GutsMove_Miranda, 
		awr_GutsMove_Risa, 
		awr_GutsMove_Samuel, 
		awr_GutsMove_Shao, 
		awr_GutsMove_Ana, 
		awr_GutsMove_DBJudge, 
		awr_HazardHit_Saw, 
		awr_HazardHit_Dildo, 
		awr_HazardHit_RollerCoaster, 
		awr_HazardHit_VikingBoat, 
		awr_HazardHit_LawrenceHat, 
		awr_HazardHit_Sidefire, 
		awr_HazardHit_PopUpLaser, 
		awr_HazardHit_TopFire, 
		awr_HazardHit_MetalSaw, 
		awr_HazardHit_CrimsonDisplay, 
		awr_HazardHit_RunningCar, 
		awr_HazardHit_ElectricBall, 
		awr_BlockGutsMove, 
		awr_DodgeGutsMove, 
		awr_RivalObjectHit, 
		/// <summary>
		/// Ordinal 68, the start of the combined "ach_awr_" block, whose constructor rows fill
		/// three value cells.
		/// </summary>
		ach_awr_FlawlessVictoryMatch, 
		ach_awr_StoryRegularEnding_Jack, 
		ach_awr_StoryRegularEnding_Maromba, 
		ach_awr_StoryRegularEnding_Svet, 
		ach_awr_StoryRegularEnding_Miranda, 
		ach_awr_StoryRegularEnding_Risa, 
		ach_awr_StoryRegularEnding_Samuel, 
		ach_awr_StoryRegularEnding_Shao, 
		ach_awr_StoryRegularEnding_Ana, 
		ach_awr_StoryRegularEnding_DBJudge, 
		ach_awr_StoryRegularEnding_All, 
		ach_awr_StorySpecialEnding_Jack, 
		ach_awr_StorySpecialEnding_Maromba, 
		ach_awr_StorySpecialEnding_Svet, 
		ach_awr_StorySpecialEnding_Miranda, 
		ach_awr_StorySpecialEnding_Risa, 
		ach_awr_StorySpecialEnding_Samuel, 
		ach_awr_StorySpecialEnding_Shao, 
		ach_awr_StorySpecialEnding_Ana, 
		ach_awr_StorySpecialEnding_DBJudge, 
		ach_awr_StorySpecialEnding_All, 
		ach_awr_PlayGameMode_SpinOffOneHitDism, 
		ach_awr_PlayGameMode_SpinOffFullChaos, 
		ach_awr_CompleteTutorial_1, 
		ach_awr_CompleteTutorial_2, 
		ach_awr_CompleteTutorial_3, 
		ach_awr_CompleteTutorial_4, 
		ach_awr_CompleteTutorial_5, 
		ach_awr_CompleteTutorial_6, 
		ach_awr_CompleteTutorial_7, 
		ach_awr_HealLimb, 
		/// <summary>
		/// Ordinal 99, the last member, so the enum and Rows each have 100 entries. Any cast of an
		/// integer outside 0 to 99 to rowIds names no row in the table.
		/// </summary>
		ach_awr_RivalThrowLimbHit 
        }

	}
}
