/*
 * Shows achievement pop-ups one at a time, then a level-up panel. Unlock events only start the
 * display; the items themselves are taken from AchievementManager's queue, one every six seconds
 * through ResetAchievements, until it is empty. A level-up event only sets a flag, so its panel
 * appears when the achievement queue next drains. Finally the Twitter panel is reopened, ten
 * seconds later if a level-up was shown.
 */
using UnityEngine;

public class UI_Achievements : MonoBehaviour
{
	public delegate void LevelUpHandler();

	[Header("Achievements Anim")]
	public GameObject achievementGameObject;

	public Animator achievementAnim;

	public UILabel titleLabel;

	public UILabel descriptionLabel;

	public UILabel fansLabel;

	public UILabel moneyLabel;

	public UISprite achievSprite;

	[Header("LevelUp Anim")]
	public UILabel popularityOldLabel;

	public UILabel popularityNewLabel;

	public UILabel actualFansLabel;

	public UILabel actualGoldLabel;

	public UILabel newTitleLabel;

	private TwitterManager twittermanager;

	private AchievementManager achievManager;

	private const string popularity = "Popularity_";

	private bool isLevelUp;

	private LanguageManager lang;

	private int a_achievTrigger = Animator.StringToHash("achievement");

	private int a_unlockTrigger = Animator.StringToHash("unlock");

	private int a_levelUpTrigger = Animator.StringToHash("levelup");

	/// <summary>
	/// True while the six-second chain runs, so more unlock events don't start a second chain; the
	/// running chain picks their items up from the queue.
	/// </summary>
	private bool _isShowingAchiv;

	public event LevelUpHandler OnLevelUpHandler;

	private void FireOnLevelUpHandler()
	{
		if (this.OnLevelUpHandler != null)
		{
			this.OnLevelUpHandler();
		}
	}

	private void Awake()
	{
		achievManager = Object.FindObjectOfType<AchievementManager>();
		achievManager.OnAchievementCompleted += AchievementUnlocked;
		Singleton<FlowControl>.instance.popularityManager.OnLevelUp += OnLevelUp;
		lang = new LanguageManager();
	}

	private void Start()
	{
		twittermanager = Object.FindObjectOfType<TwitterManager>();
	}

	private void AchievementUnlocked(string _key, int _fans, int _gold)
	{
		if (!_isShowingAchiv)
		{
			ShowUIAchievements();
		}
	}

	private void ShowUIAchievements()
	{
		_isShowingAchiv = true;
		achievementGameObject.SetActive(value: true);
		achievementAnim.SetTrigger(a_achievTrigger);
		// Removing the shown item is what lets the Count check in ResetAchievements end the chain.
		AchievementObject achievementObject = achievManager.GetAchievementList().Dequeue();
		titleLabel.text = achievementObject.title;
		descriptionLabel.text = achievementObject.description;
		fansLabel.text = achievementObject.gainFans.ToString();
		moneyLabel.text = achievementObject.gainMoney.ToString();
		// The icon sprite name comes from the key, e.g. key "firstWin" gives "icon_firstWin".
		achievSprite.spriteName = "icon_" + achievementObject.key;
		Invoke("ResetAchievements", 6f);
	}

	private void ResetAchievements()
	{
		if (achievManager.GetAchievementList().Count > 0)
		{
			ShowUIAchievements();
			return;
		}
		_isShowingAchiv = false;
		if (isLevelUp)
		{
			ShowLevelUp();
		}
		else
		{
			EndAnimationTwitter();
		}
	}

	private void ShowUIAward(string _key)
	{
	}

	private void OnLevelUp(int newLevel)
	{
		isLevelUp = true;
	}

	private void ShowLevelUp()
	{
		achievementAnim.SetTrigger(a_levelUpTrigger);
		int popularityLevel = Singleton<FlowControl>.instance.popularityLevel;
		// Two-digit formatting: level 4 shows "05" as the old value and "04" as the new one.
		popularityOldLabel.text = (popularityLevel + 1).ToString("00");
		popularityNewLabel.text = popularityLevel.ToString("00");
		actualFansLabel.text = Singleton<FlowControl>.instance.GetTotalFans().ToString();
		actualGoldLabel.text = Singleton<FlowControl>.instance.GetTotalMoney().ToString();
		// The title is row "Popularity_" plus the level in the popularity table, passed through
		// LanguageManager.
		newTitleLabel.text = lang.UIGetRow(Google2u.G2U_Popularity.Instance.GetRow("Popularity_" + popularityLevel)._Name)._TEXT;
		// The flag is cleared, so the panel shows once per level-up event.
		isLevelUp = false;
		FireOnLevelUpHandler();
		Invoke("EndAnimationTwitter", 10f);
	}

	private void EndAnimationTwitter()
	{
		if (twittermanager != null)
		{
			twittermanager.ReOpenTwitter();
		}
	}

	private void OnDestroy()
	{
		CancelInvoke("ShowUIAchievements");
		achievManager.OnAchievementCompleted -= AchievementUnlocked;
		// Unity's bool conversion checks that the singleton and its manager still exist before
		// unsubscribing during teardown.
		if ((bool)Singleton<FlowControl>.instance && (bool)Singleton<FlowControl>.instance.popularityManager)
		{
			Singleton<FlowControl>.instance.popularityManager.OnLevelUp -= OnLevelUp;
		}
	}
}
