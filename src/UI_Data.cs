/*
 * Fills the player info panel once at start. The nickname comes from Steam when SteamManager is
 * initialized, otherwise it is a fixed guest name. Popularity level, localized title, fans and
 * total money are read from FlowControl. Money can be refreshed later through UpdateMoneyInfo.
 */
using Steamworks;
using UnityEngine;

public class UI_Data : MonoBehaviour
{
	[Header("Player Infos")]
	public UILabel nickname;

	public UILabel level;

	public UILabel title;

	public UILabel fans;

	public UILabel money;

	public GameObject ribbon;

	public UITable table;

	private const string popularity = "Popularity_";

	private int playerLevel;

	private LanguageManager lang;

	private void Awake()
	{
		if (lang == null)
		{
			lang = new LanguageManager();
		}
	}

	private void Start()
	{
		playerLevel = Singleton<FlowControl>.instance.popularityLevel;
		if (SteamManager.Initialized)
		{
			// The title is looked up as row "Popularity_" plus the level (level 3 reads
			// "Popularity_3") and then localized; fans come from the "gen_Fans" long value.
			UpdateAllPlayerInfo(SteamFriends.GetPersonaName(), playerLevel.ToString(), lang.UIGetRow(Google2u.G2U_Popularity.Instance.GetRow("Popularity_" + playerLevel)._Name)._TEXT, Singleton<FlowControl>.instance.GetLongData("gen_Fans").ToString(), Singleton<FlowControl>.instance.GetTotalMoney().ToString());
		}
		else
		{
			UpdateAllPlayerInfo("Player Guest", playerLevel.ToString(), lang.UIGetRow(Google2u.G2U_Popularity.Instance.GetRow("Popularity_" + playerLevel)._Name)._TEXT, Singleton<FlowControl>.instance.GetLongData("gen_Fans").ToString(), Singleton<FlowControl>.instance.GetTotalMoney().ToString());
		}
	}

	private void UpdatePlayerNickname(string _nickname)
	{
		nickname.text = _nickname;
	}

	private void UpdatePlayerLevel(string _level)
	{
		level.text = _level;
	}

	private void UpdatePlayerTitle(string _title)
	{
		title.text = _title;
	}

	private void UpdatePlayerFans(string _fans)
	{
		fans.text = _fans;
	}

	private void UpdatePlayerMoney(string _money)
	{
		// Disabling and then re-enabling the label runs its OnDisable and OnEnable before the new
		// text is set.
		money.enabled = false;
		money.enabled = true;
		money.text = _money;
	}

	private void UpdateRibbon()
	{
		if (!Singleton<FlowControl>.instance.GetUnlockableData("ulk_DemoRibbon"))
		{
			ribbon.SetActive(value: false);
			// The ribbon is hidden when ulk_DemoRibbon is not unlocked; repositionNow makes the
			// table lay out its rows again without it.
			table.repositionNow = true;
		}
	}

	private void UpdateAllPlayerInfo(string _nickname, string _level, string _title, string _fans, string _money)
	{
		UpdatePlayerNickname(_nickname);
		UpdatePlayerLevel(_level);
		UpdatePlayerTitle(_title);
		UpdatePlayerFans(_fans);
		UpdatePlayerMoney(_money);
		UpdateRibbon();
	}

	public void UpdateMoneyInfo()
	{
		UpdatePlayerMoney(Singleton<FlowControl>.instance.GetTotalMoney().ToString());
	}
}
