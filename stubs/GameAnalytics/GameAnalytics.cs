// Stand-in for the GameAnalytics SDK's GameAnalytics: nothing is sent anywhere; each event is logged and kept in GameAnalytics.events.
using System.Collections.Generic;
using UnityEngine;

namespace GameAnalyticsSDK
{
	public static class GameAnalytics
	{
		public class RecordedEvent
		{
			public string category;
			public string eventId;
			public float value;

			public override string ToString()
			{
				return category + " " + eventId + " " + value;
			}
		}

		public static readonly List<RecordedEvent> events = new List<RecordedEvent>();

		public static void NewDesignEvent(string eventName, float eventValue)
		{
			Record("design", eventName, eventValue);
		}

		internal static void Record(string category, string eventId, float value)
		{
			var recorded = new RecordedEvent { category = category, eventId = eventId, value = value };
			lock (events)
				events.Add(recorded);
			Debug.Log("[GameAnalytics] " + recorded);
		}
	}
}
