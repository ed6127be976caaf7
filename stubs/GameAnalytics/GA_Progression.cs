// Stand-in for the GameAnalytics SDK's GA_Progression: a progression event is recorded by GameAnalytics as "progression <status>:<progression01>" with its value.
namespace GameAnalyticsSDK.Events
{
	public static class GA_Progression
	{
		public static void NewEvent(GAProgressionStatus progressionStatus, string progression01, int value)
		{
			GameAnalytics.Record("progression", progressionStatus + ":" + progression01, value);
		}
	}
}
