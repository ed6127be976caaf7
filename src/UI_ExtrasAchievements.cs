/*
 * Fills one achievement entry from a key: its icon, localized title and description, progress text
 * and slider, and gold and fan rewards. The data comes from FlowControl, the language table and
 * the achievements sheet. A completed achievement also gets a different background and the blood
 * overlay, and the scene's LateralBar is asked to refresh its count.
 */
using UnityEngine;
public class UI_ExtrasAchievements : MonoBehaviour
{
	//  VARIABLES
	[Header ("Achievement Info")]
	public UISprite achievementSprite;
	public UILabel titleLabel;
	public UILabel descriptionLabel;
	public UILabel progressionLabel;
	public UISlider progressionSlider;
	public UILabel goldLabel;
	public UILabel fansLabel;
	public UISprite bgAchievementCompleted;
	public GameObject completedBlood;

	#pragma warning disable
	private LanguageManager lang;
	#pragma warning restore
	LateralBar lateralbar;

	readonly string s_bgCompleted = "img_achievementsbgdone";

	//  START
	public void Populate(string _key)
	{
		if (lang == null)
		{
			lang = new LanguageManager();
		}

		if (Singleton<FlowControl>.instance.GetAchievementData(_key))
		{
			completedBlood.SetActive(true);
			bgAchievementCompleted.spriteName = s_bgCompleted;
			
			// The LateralBar is searched for only once per entry and then cached.
			if (lateralbar == null)
			{
				lateralbar = FindObjectOfType<LateralBar>();
			}
			
			lateralbar.UpdateAchievementsCount();
		}

		achievementSprite.spriteName = "icon_" + _key;

		titleLabel.text = lang.UIGetRow(_key + "_TITLE")._TEXT;
		descriptionLabel.text = lang.UIGetRow(_key + "_DESCRIPTION")._TEXT;
		

		if(Singleton<FlowControl>.instance.GetMaxProgress(_key) != 0)
		{
			// Percentage times 100 times max, divided by 100, equals percentage times max; for
			// example, 0.5 of 10 shows as "(5/10)".
			progressionLabel.text = "(" + Singleton<FlowControl>.instance.GetProgressPercentage(_key) * 100 * Singleton<FlowControl>.instance.GetMaxProgress(_key) / 100 + "/" + Singleton<FlowControl>.instance.GetMaxProgress(_key) + ")";
		}
		else
		{
			progressionLabel.gameObject.SetActive(false);
		}

		if(Singleton<FlowControl>.instance.GetTotalProgress(_key) == 0)
		{
			progressionSlider.value = Singleton<FlowControl>.instance.GetProgressPercentage(_key);
		}
		else
		{
			progressionSlider.value = Singleton<FlowControl>.instance.GetProgressPercentage(_key);
		}

		int goldAchievementFans = int.Parse(Google2u.G2U_Achievements.Instance.GetRow(_key)._achiev_fans);
		
		// Gold is fans divided by 100, rounded up, with a floor of 50: 12345 fans give 124 gold,
		// and 3000 fans give 50.
		float goldAcheivement = Mathf.CeilToInt(goldAchievementFans / 100f);
		
		if(goldAcheivement < 50)
		{
			goldAcheivement = 50;
		}

		goldLabel.text = goldAcheivement.ToString();
		fansLabel.text = (goldAchievementFans).ToString();
	}
}
