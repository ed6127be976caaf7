/// <summary>
/// Serializable record of one achievement's text, key and rewards.
/// </summary>
[System.Serializable]
public class AchievementObject
{
	public string title;

	public int gainFans;

	public int gainMoney;

	public string description;

	public string key;
}
