/*
 * Checks that progression written through FlowControl outlives a restart of the engine over the
 * same data folder. It also covers how loading treats a demo save in a sibling folder, a save
 * flagged as having played the demo, a Steam user's own subfolder, an unreadable file, and a
 * purchase above the money held. Restart resets the engine and registers the scenes again before
 * reading FlowControl, and the tests rely on that giving a new instance that loads the file from
 * disk. WriteSave puts a ready-made GutsData on disk with BinaryFormatter.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

// The save: FlowControl keeps the progression in a GutsData that SaveLoadManager writes to gutsData.dat in
// PERSISTENT_DATA_PATH; a restart is a fresh engine over the same folder, then FlowControl again.
public class SaveTests : EngineTest
{
	/// <summary>
	/// The reset comes first so the FlowControl read afterwards is built anew and loads the save
	/// rather than keeping in-memory state.
	/// </summary>
	static FlowControl Restart()
	{
		EngineLoop.Reset();
		SceneTable.Register();
		return Singleton<FlowControl>.instance;
	}

	static void WriteSave(string path, GutsData data)
	{
		// The folder is created first because File.Create fails on a missing directory; an
		// existing file is overwritten.
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		using (FileStream file = File.Create(path)) new BinaryFormatter().Serialize(file, data);
	}

	[Fact]
	public void MoneyFansUnlocksAndProgressSurviveARestart()
	{
		FlowControl flow = Singleton<FlowControl>.instance;
		Assert.Equal(0, flow.GetTotalMoney());
		// A new save starts at level 20, and the level number falls as fans grow.
		Assert.Equal(20, flow.popularityLevel);

		flow.AddMoney(1500);
		flow.AddFans(300000);
		flow.AddProgress("ach_10hitCombo");
		// Two calls, so the counter read back under ach_10hitCombo_prog is 2.
		flow.AddProgress("ach_10hitCombo");
		flow.SetAchievementData("ach_FamilyFriendly", true);
		flow.SetAwardData("awr_Win", true);
		flow.SaveGutsMoves(Characters.Jack, new[] { true, false, true }, "story");
		flow.SaveStances(Characters.Risa, new[] { false, true });
		flow.SetUnlockableData("ulk_GoldenSkins", true);
		// The file already exists before the explicit SaveData, which then puts the latest values
		// on disk.
		Assert.True(File.Exists(Path.Combine(dataPath, "gutsData.dat")));
		flow.SaveData();

		flow = Restart();

		Assert.Equal(1500, flow.GetTotalMoney());
		Assert.Equal(300000, flow.GetTotalFans());
		Assert.Equal(2, flow.GetIntData("ach_10hitCombo_prog"));
		Assert.True(flow.GetAchievementData("ach_FamilyFriendly"));
		Assert.True(flow.GetAwardtData("awr_Win"));
		Assert.Equal(new[] { true, false, true }, flow.LoadGutsMoves(Characters.Jack, "story"));
		Assert.Equal(new[] { false, true }, flow.LoadStances(Characters.Risa));
		Assert.True(flow.GetUnlockableData("ulk_GoldenSkins"));
		// Ana_skin01 is never set here yet reads as unlocked, so a new save unlocks it by default.
		Assert.True(flow.GetUnlockableData("Ana_skin01"));
		// 300000 fans is past level 18's 250000 and short of level 17's 500000.
		Assert.Equal(18, flow.popularityLevel);
	}

	[Fact]
	public void FansRaiseThePopularityLevelWhichUnlocksWhatItsLevelGives()
	{
		FlowControl flow = Singleton<FlowControl>.instance;
		int announced = 0;
		flow.popularityManager.OnLevelUp += level => announced = level;

		flow.AddFans(300000);
		// CheckPopularity raises the level and applies its unlocks: 300000 fans gives 18, and the
		// next threshold is level 17's 500000.
		flow.CheckPopularity(false);

		Assert.Equal(18, flow.popularityLevel);
		Assert.Equal(18, announced);
		Assert.True(flow.GetUnlockableData("ulk_WorldInfo_3"));
		Assert.Equal(500000, flow.GetNextPopularityValue());

		flow = Restart();

		Assert.Equal(18, flow.popularityLevel);
		Assert.True(flow.GetUnlockableData("ulk_WorldInfo_3"));
	}

	[Fact]
	public void ADemoSaveIsImportedOnce()
	{
		// The demo save sits in a sibling folder named by the data path plus " Demo".
		string demoFolder = dataPath + " Demo";
		GutsData demo = new GutsData();
		demo.longs["gen_Fans"] = 5000;
		demo.ints["gen_Money"] = 335;
		demo.achievements["ach_FamilyFriendly"] = true;
		demo.achievements["ach_awr_HealLimb"] = true;
		WriteSave(Path.Combine(demoFolder, "gutsData.dat"), demo);
		try
		{
			FlowControl flow = Singleton<FlowControl>.instance;

			// The demo's fans and money, then the demo rewards of 80000 fans and 10000 money.
			Assert.Equal(85000, flow.GetTotalFans());
			Assert.Equal(10335, flow.GetTotalMoney());
			Assert.True(flow.GetAchievementData("ach_FamilyFriendly"));
			Assert.True(flow.GetAwardtData("ach_awr_HealLimb"));
			Assert.False(flow.GetAwardtData("ach_awr_FlawlessVictoryMatch"));
			Assert.True(flow.GetUnlockableData("ulk_GoldenSkins"));
			Assert.True(flow.GetUnlockableData("ulk_DemoRibbon"));
			Assert.True(flow.GetUnlockableData("Svet_skin05"));
			Assert.True(flow.showDemoPlayedPopup);
			// 85000 fans lands on level 19, short of level 18's 250000.
			Assert.Equal(19, flow.popularityLevel);

			flow = Restart();

			Assert.Equal(85000, flow.GetTotalFans());
			Assert.Equal(10335, flow.GetTotalMoney());
			// The demo file is still there, yet the totals are unchanged and the popup flag is
			// off, so the import happens only once.
			Assert.False(flow.showDemoPlayedPopup);
		}
		finally
		{
			// Removed in finally so a failed assert does not leave the demo save for later tests.
			Directory.Delete(demoFolder, true);
		}
	}

	[Fact]
	public void ASaveMarkedAsHavingPlayedTheDemoGetsTheDemoRewardsOnce()
	{
		FlowControl flow = Singleton<FlowControl>.instance;
		// Only the flag is set; the restart is what grants the rewards.
		flow.SetUnlockableData("ulk_PlayedDemo", true);

		flow = Restart();

		Assert.Equal(80000, flow.GetTotalFans());
		Assert.Equal(10000, flow.GetTotalMoney());
		Assert.True(flow.GetUnlockableData("ulk_GoldenSkins"));
		// The flag is cleared once the rewards are given, which is why the second restart keeps
		// 80000 and 10000.
		Assert.False(flow.GetUnlockableData("ulk_PlayedDemo"));

		flow = Restart();

		Assert.Equal(80000, flow.GetTotalFans());
		Assert.Equal(10000, flow.GetTotalMoney());
	}

	[Fact]
	public void ASignedInSteamUserHasASaveOfTheirOwn()
	{
		const ulong steamId = 76561198000000001;
		SteamManager.SignInForTest(steamId, "Tester");
		try
		{
			// Steam is started before the flow, as SteamOnlinePlatform starts it: a SteamManager object.
			new GameObject("SteamOnlinePlatform").AddComponent<SteamManager>();
			FlowControl flow = Singleton<FlowControl>.instance;
			flow.AddMoney(700);
			flow.SaveData();

			// Signed in, the save goes to a subfolder named by the Steam ID, and the shared file
			// is not written.
			Assert.True(File.Exists(Path.Combine(dataPath, steamId.ToString(), "gutsData.dat")));
			Assert.False(File.Exists(Path.Combine(dataPath, "gutsData.dat")));

			EngineLoop.Reset();
			// A new SteamManager is made before FlowControl is read again, in the same order as at
			// the start, so the load finds the user's subfolder.
			new GameObject("SteamOnlinePlatform").AddComponent<SteamManager>();
			Assert.Equal(700, Singleton<FlowControl>.instance.GetTotalMoney());

			SteamManager.SignOutForTest();
			// Signed out, the load uses the shared file, which holds no money.
			Assert.Equal(0, Restart().GetTotalMoney());
		}
		finally
		{
			SteamManager.SignOutForTest();
		}
	}

	[Fact]
	public void AMissingOrCorruptSaveStartsANewOne()
	{
		FlowControl flow = Singleton<FlowControl>.instance;
		Assert.Equal(0, flow.GetTotalMoney());
		Assert.Equal(AIDifficultyLevel.Normal, flow.chosenDifficulty);

		string save = Path.Combine(dataPath, "gutsData.dat");
		// These bytes do not form a GutsData, so the restart must fall back to a new save with
		// default money, difficulty and skin.
		File.WriteAllBytes(save, new byte[] { 0, 1, 0, 0, 0, 255, 255, 255, 255, 1, 0, 0, 0, 0, 0, 0, 0, 12, 2 });

		flow = Restart();

		Assert.Equal(0, flow.GetTotalMoney());
		Assert.Equal(AIDifficultyLevel.Normal, flow.chosenDifficulty);
		Assert.True(flow.GetUnlockableData("Jack_skin01"));
		flow.AddMoney(40);
		flow.SaveData();

		// The new save is then written and read back as usual.
		Assert.Equal(40, Restart().GetTotalMoney());
	}

	[Fact]
	public void ABuyBeyondTheMoneyHeldDebitsNothing()
	{
		FlowControl flow = Singleton<FlowControl>.instance;
		flow.AddMoney(5000);
		GameObject go = new GameObject("SkinItem");
		// Kept inactive while the item type and ID are set, so the component starts up with them
		// in place.
		go.SetActive(false);
		GutsInApp item = go.AddComponent<GutsInApp>();
		item.InAppItem = InAppPurchaseItems.skins;
		item.inappID = "Jack_skin03";
		go.SetActive(true);
		Assert.Equal(12000, item.TotalPrice);

		// 5000 is short of 12000, so HasMoney refuses: nothing is debited and the skin stays
		// locked.
		Assert.False(item.HasMoney());
		Assert.Equal(5000, flow.GetTotalMoney());
		Assert.True(item.isLocked);
		Assert.False(flow.GetUnlockableData("Jack_skin03"));

		flow.AddMoney(10000);
		// With 15000 held, HasMoney buys the item: 15000 - 12000 leaves 3000, and the item
		// unlocks.
		Assert.True(item.HasMoney());
		Assert.Equal(3000, flow.GetTotalMoney());
		Assert.False(item.isLocked);

		flow = Restart();

		Assert.Equal(3000, flow.GetTotalMoney());
		Assert.True(flow.GetUnlockableData("Jack_skin03"));
	}
}
