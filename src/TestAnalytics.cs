/*
 * Sends a single "dismembersTotal" design event with value 1 when the component starts.
 */
using System.Text;
using UnityEngine;

using GameAnalyticsSDK;

public class TestAnalytics : MonoBehaviour {

	void Start () {

        StringBuilder keyName = new StringBuilder();
        keyName.Append("dismembersTotal");
        string eventId = keyName.ToString();

        GameAnalytics.NewDesignEvent(eventId, 1);
    }
}
