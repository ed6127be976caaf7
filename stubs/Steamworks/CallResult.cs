// Stand-in for Steamworks.NET's CallResult<T>: waits for the result of one SteamAPICall_t, run from SteamAPI.RunCallbacks.
using System.Collections.Generic;

namespace Steamworks
{
	public sealed class CallResult<T>
	{
		public delegate void APIDispatchDelegate(T param, bool bIOFailure);

		static readonly List<CallResult<T>> live = new List<CallResult<T>>();
		APIDispatchDelegate func;
		SteamAPICall_t call;

		public static CallResult<T> Create(APIDispatchDelegate func)
		{
			var result = new CallResult<T> { func = func };
			live.Add(result);
			return result;
		}

		public void Set(SteamAPICall_t hAPICall, APIDispatchDelegate func)
		{
			// Unlike Steamworks.NET, a null func here replaces the handler instead of keeping it.
			this.func = func;
			call = hAPICall;
		}

		internal static void Dispatch(SteamAPICall_t hAPICall, T data)
		{
			foreach (var result in live.ToArray())
			{
				if (result.call.m_SteamAPICall != hAPICall.m_SteamAPICall)
					continue;
				result.call = SteamAPICall_t.Invalid;
				result.func(data, false);
			}
		}
	}
}
