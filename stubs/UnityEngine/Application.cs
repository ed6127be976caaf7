// Stand-in for Unity's Application: paths (persistentDataPath from PERSISTENT_DATA_PATH), Quit, OpenURL, log event.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;
		public static event LogCallback logMessageReceivedThreaded;

		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local/share"), "GutsGame");
				Directory.CreateDirectory(path);
				return path;
			}
		}
		public static string dataPath { get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
		/// <summary>
		/// Fixed at true, where Unity reports false in the editor outside play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return EngineLoop.hostIsEditor; } }
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; } = -1;
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = System.Globalization.CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
				SystemLanguage result;
				return Enum.TryParse(lang, out result) ? result : SystemLanguage.Unknown;
			}
		}
		/// <summary>
		/// Fixed, where Unity returns the project's version setting.
		/// </summary>
		public static string version { get { return "1.0"; } }

		public static void Quit() { EngineLoop.quitRequestedFlag = true; }
		/// <summary>
		/// Only logs the URL, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		// A fresh run starts with no log listeners.
		internal static void ResetEvents()
		{
			logMessageReceived = null;
			logMessageReceivedThreaded = null;
		}

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			var threaded = logMessageReceivedThreaded;
			if (threaded != null) threaded(condition, stackTrace, type);
			var handler = logMessageReceived;
			if (handler != null) handler(condition, stackTrace, type);
		}
	}
}
