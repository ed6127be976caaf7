// Stand-in for Wwise's AkCallbackManager: the event callback delegate and callback infos; it queues the callbacks a posted event asked for (music sync entry, end of event) and runs them in PostCallbacks, which AkInitializer calls each frame.
using System.Collections.Generic;
using UnityEngine;

public static class AkCallbackManager
{
	public delegate void EventCallback(object in_cookie, AkCallbackType in_type, object in_info);

	public class AkEventCallbackInfo
	{
		public uint eventID;
		public uint playingID;
		public GameObject gameObject;
	}

	public class AkMusicSyncCallbackInfoBase : AkEventCallbackInfo
	{
	}

	class Pending
	{
		public EventCallback callback;
		public object cookie;
		public AkCallbackType type;
		public AkEventCallbackInfo info;
	}

	static readonly List<Pending> pending = new List<Pending>();

	internal static void Schedule(AkSoundEngine.PostedEvent posted, EventCallback callback, object cookie)
	{
		var flags = (AkCallbackType)posted.flags;
		if ((flags & AkCallbackType.AK_MusicSyncEntry) != 0)
			pending.Add(new Pending { callback = callback, cookie = cookie, type = AkCallbackType.AK_MusicSyncEntry, info = new AkMusicSyncCallbackInfoBase { eventID = posted.eventID, playingID = posted.playingID, gameObject = posted.gameObject } });
		if ((flags & AkCallbackType.AK_EndOfEvent) != 0)
			pending.Add(new Pending { callback = callback, cookie = cookie, type = AkCallbackType.AK_EndOfEvent, info = new AkEventCallbackInfo { eventID = posted.eventID, playingID = posted.playingID, gameObject = posted.gameObject } });
		AkInitializer.Ensure();
	}

	public static void PostCallbacks()
	{
		var due = pending.ToArray();
		pending.Clear();
		foreach (var p in due)
		{
			try
			{
				p.callback(p.cookie, p.type, p.info);
			}
			catch (System.Exception e)
			{
				Debug.LogException(e);
			}
		}
	}
}
