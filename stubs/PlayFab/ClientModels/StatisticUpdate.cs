// Stand-in for PlayFab.ClientModels.StatisticUpdate: one statistic value to store.
namespace PlayFab.ClientModels
{
	public class StatisticUpdate
	{
		public string StatisticName;
		public int Value;
	}
}
