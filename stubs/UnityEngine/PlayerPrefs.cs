// Stand-in for Unity's PlayerPrefs: a key/value store kept as JSON in <persistentDataPath>/PlayerPrefs.json (the game only
// writes strings to it).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		public static void SetString(string key, string value)
		{
			string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
			if (values == null)
				values = File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
			values[key] = value;
			File.WriteAllText(file, JsonConvert.SerializeObject(values, Formatting.Indented));
		}

		internal static void ClearCache() { values = null; }
	}
}
