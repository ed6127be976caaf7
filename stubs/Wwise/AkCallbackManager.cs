// Stand-in for Wwise's AkCallbackManager: the event callback delegate and the music-sync callback info; it queues the callbacks a
// posted event asked for (music sync entry, end of event) and runs them in PostCallbacks, which AkInitializer calls each frame.
// The callback infos are not filled in (the game does not read them).
using System.Collections.Generic;
using UnityEngine;

public static class AkCallbackManager
{
	public delegate void EventCallback(object in_cookie, AkCallbackType in_type, object in_info);

	public class AkMusicSyncCallbackInfoBase
	{
	}

	class Pending
	{
		public EventCallback callback;
		public object cookie;
		public AkCallbackType type;
	}

	static readonly List<Pending> pending = new List<Pending>();

	internal static void Schedule(uint flags, EventCallback callback, object cookie)
	{
		foreach (var type in new[] { AkCallbackType.AK_MusicSyncEntry, AkCallbackType.AK_EndOfEvent })
			if ((flags & (uint)type) != 0)
				pending.Add(new Pending { callback = callback, cookie = cookie, type = type });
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
				p.callback(p.cookie, p.type, null);
			}
			catch (System.Exception e)
			{
				Debug.LogException(e);
			}
		}
	}
}
