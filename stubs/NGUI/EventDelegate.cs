// Stand-in for NGUI's EventDelegate: a callback kept in a list (the inspector's entries); Execute runs a list's callbacks.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback callback;

	public EventDelegate(Callback callback)
	{
		this.callback = callback;
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToArray())
			del.callback();
	}
}
