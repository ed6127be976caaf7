// Stand-in for Wwise's AkCallbackManager: the event callback delegate and the music-sync callback info; it queues the callbacks a
// posted event asked for (music sync entry, end of event) and runs them in PostCallbacks, which AkInitializer calls each frame.
// A music event that asked for sync entries plays on while its game object lives: a state change takes it through a transition
// segment into the new state's segment, an entry each. The callback infos are not filled in (the game does not read them).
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

	class Music
	{
		public EventCallback callback;
		public object cookie;
		public GameObject gameObject;
	}

	static readonly List<Pending> pending = new List<Pending>();
	static readonly List<Music> music = new List<Music>();

	internal static void Schedule(uint flags, EventCallback callback, object cookie, GameObject gameObject)
	{
		foreach (var type in new[] { AkCallbackType.AK_MusicSyncEntry, AkCallbackType.AK_EndOfEvent })
			if ((flags & (uint)type) != 0)
				pending.Add(new Pending { callback = callback, cookie = cookie, type = type });
		if ((flags & (uint)AkCallbackType.AK_MusicSyncEntry) != 0)
			music.Add(new Music { callback = callback, cookie = cookie, gameObject = gameObject });
		AkInitializer.Ensure();
	}

	internal static void StateChanged()
	{
		music.RemoveAll(m => m.gameObject == null);
		foreach (var m in music)
			for (int segment = 0; segment < 2; segment++)
				pending.Add(new Pending { callback = m.callback, cookie = m.cookie, type = AkCallbackType.AK_MusicSyncEntry });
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
