// Stand-in for PlayFab.ClientModels.StatisticValue: one statistic of a player.
namespace PlayFab.ClientModels
{
	public class StatisticValue
	{
		public string StatisticName;
		public int Value;
	}
}
