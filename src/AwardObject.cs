/// <summary>
/// Serializable record of one award's rewards, text, key and first-time flag.
/// </summary>
[System.Serializable]
public class AwardObject
{
	public int gainFans;

	public int gainMoney;

	public bool isFirstTime;

	public string description;

	public string key;
}
