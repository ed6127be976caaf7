// Stand-in for Wwise's AkBankManager: keeps the sound banks loaded, counted per load as Wwise does (a bank stays until each load is matched by an unload), and logs each change.
using System.Collections.Generic;
using UnityEngine;

public static class AkBankManager
{
	public static readonly Dictionary<string, int> loadedBanks = new Dictionary<string, int>();

	public static void LoadBank(string name, bool decodeBank, bool saveDecodedBank)
	{
		int count;
		loadedBanks.TryGetValue(name, out count);
		loadedBanks[name] = count + 1;
		if (count == 0)
			Debug.Log("[Wwise] bank loaded: " + name);
	}

	public static void UnloadBank(string name)
	{
		int count;
		if (!loadedBanks.TryGetValue(name, out count))
			return;
		if (count > 1)
		{
			loadedBanks[name] = count - 1;
			return;
		}
		loadedBanks.Remove(name);
		Debug.Log("[Wwise] bank unloaded: " + name);
	}
}
