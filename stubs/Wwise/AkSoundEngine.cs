// Stand-in for Wwise's AkSoundEngine: there is no audio device. It logs and keeps the events posted, the actions on events, and the states, switches and RTPC values set. No sound data is loaded, so a posted event is silent and ends at the next callback pass, but music that asked for sync entries plays on (AkCallbackManager).
using System.Collections.Generic;
using UnityEngine;

public static class AkSoundEngine
{
	public class PostedEvent
	{
		public string name;
		public uint eventID;
		public uint playingID;
		public GameObject gameObject;
		public uint flags;
	}

	public class EventAction
	{
		public uint eventID;
		public AkActionOnEventType action;
		public GameObject gameObject;
		public int transitionDuration;
		public AkCurveInterpolation fadeCurve;
	}

	public static readonly List<PostedEvent> postedEvents = new List<PostedEvent>();
	public static readonly List<EventAction> eventActions = new List<EventAction>();
	public static readonly Dictionary<string, string> states = new Dictionary<string, string>();
	public static readonly Dictionary<GameObject, Dictionary<string, string>> switches = new Dictionary<GameObject, Dictionary<string, string>>();
	public static readonly Dictionary<string, float> rtpcValues = new Dictionary<string, float>();
	public static readonly Dictionary<GameObject, Dictionary<string, float>> gameObjectRtpcValues = new Dictionary<GameObject, Dictionary<string, float>>();
	static uint lastPlayingID;

	public static uint PostEvent(string in_pszEventName, GameObject in_gameObjectID, uint in_uFlags = 0, AkCallbackManager.EventCallback in_pfnCallback = null, object in_pCookie = null)
	{
		var posted = new PostedEvent { name = in_pszEventName, eventID = GetIDFromString(in_pszEventName), playingID = ++lastPlayingID, gameObject = in_gameObjectID, flags = in_uFlags };
		postedEvents.Add(posted);
		Debug.Log("[Wwise] PostEvent " + in_pszEventName + " on " + (in_gameObjectID != null ? in_gameObjectID.name : "(global)"));
		if (in_pfnCallback != null)
			AkCallbackManager.Schedule(in_uFlags, in_pfnCallback, in_pCookie, in_gameObjectID);
		return posted.playingID;
	}

	public static void ExecuteActionOnEvent(uint in_eventID, AkActionOnEventType in_ActionType, GameObject in_gameObjectID, int in_uTransitionDuration, AkCurveInterpolation in_eFadeCurve)
	{
		eventActions.Add(new EventAction { eventID = in_eventID, action = in_ActionType, gameObject = in_gameObjectID, transitionDuration = in_uTransitionDuration, fadeCurve = in_eFadeCurve });
		Debug.Log("[Wwise] " + in_ActionType + " event " + in_eventID);
	}

	// Wwise's id of a name: the 32-bit FNV-1 hash of the name in lower case.
	public static uint GetIDFromString(string in_pszString)
	{
		uint hash = 2166136261;
		foreach (char c in (in_pszString ?? "").ToLowerInvariant())
		{
			hash *= 16777619;
			hash ^= (byte)c;
		}
		return hash;
	}

	public static void SetState(string in_pszStateGroup, string in_pszState)
	{
		if (Unnamed(in_pszStateGroup, in_pszState)) return;
		string old;
		bool changed = !states.TryGetValue(in_pszStateGroup, out old) || old != in_pszState;
		states[in_pszStateGroup] = in_pszState;
		Debug.Log("[Wwise] SetState " + in_pszStateGroup + " = " + in_pszState);
		if (changed) AkCallbackManager.StateChanged();
	}

	public static void SetSwitch(string in_pszSwitchGroup, string in_pszSwitchState, GameObject in_gameObjectID)
	{
		if (Unnamed(in_pszSwitchGroup, in_pszSwitchState)) return;
		if (in_gameObjectID == null)
		{
			Debug.LogWarning("[Wwise] SetSwitch " + in_pszSwitchGroup + " without a game object");
			return;
		}
		Dictionary<string, string> objectSwitches;
		if (!switches.TryGetValue(in_gameObjectID, out objectSwitches))
			switches[in_gameObjectID] = objectSwitches = new Dictionary<string, string>();
		objectSwitches[in_pszSwitchGroup] = in_pszSwitchState;
		Debug.Log("[Wwise] SetSwitch " + in_pszSwitchGroup + " = " + in_pszSwitchState + " on " + in_gameObjectID.name);
	}

	// Without a game object the value is global.
	public static void SetRTPCValue(string in_pszRtpcName, float in_value, GameObject in_gameObjectID = null, int in_uValueChangeDuration = 0)
	{
		if (Unnamed(in_pszRtpcName, "")) return;
		Debug.Log("[Wwise] SetRTPCValue " + in_pszRtpcName + " = " + in_value + " on " + (in_gameObjectID != null ? in_gameObjectID.name : "(global)"));
		if (in_gameObjectID == null)
		{
			rtpcValues[in_pszRtpcName] = in_value;
			return;
		}
		Dictionary<string, float> values;
		if (!gameObjectRtpcValues.TryGetValue(in_gameObjectID, out values))
			gameObjectRtpcValues[in_gameObjectID] = values = new Dictionary<string, float>();
		values[in_pszRtpcName] = in_value;
	}

	// Wwise refuses a call without a name (an invalid-parameter result, for its own log) and sets nothing.
	static bool Unnamed(string group, string value)
	{
		return group == null || value == null;
	}
}
