// Stand-in for Steamworks.NET's Callback<T>: a registered handler for broadcast callbacks of type T, run from SteamAPI.RunCallbacks.
using System.Collections.Generic;

namespace Steamworks
{
	public sealed class Callback<T>
	{
		public delegate void DispatchDelegate(T param);

		static readonly List<Callback<T>> registered = new List<Callback<T>>();
		DispatchDelegate func;

		public static Callback<T> Create(DispatchDelegate func)
		{
			var callback = new Callback<T> { func = func };
			registered.Add(callback);
			return callback;
		}

		internal static void Dispatch(T data)
		{
			foreach (var callback in registered.ToArray())
				callback.func(data);
		}
	}
}
