// Stand-in for Unity's Debug: one console line per message (errors and exceptions to standard error) and Application.logMessageReceived.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static bool logToConsole = true;

		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogException(Exception exception) { LogException(exception, null); }
		public static void LogException(Exception exception, Object context)
		{
			Emit(LogType.Exception, exception.GetType().FullName + ": " + exception.Message, exception.StackTrace ?? "");
		}

		/// <summary>
		/// Draws nothing in this stub, unlike Unity, which shows the line in the Scene view for the
		/// given duration.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		/// <summary>
		/// Only writes a log line here, unlike Unity, which pauses the editor.
		/// </summary>
		public static void Break() { Write(LogType.Log, "Debug.Break"); }

		static void Write(LogType type, object message)
		{
			Emit(type, message == null ? "Null" : message.ToString(), type == LogType.Log ? "" : Environment.StackTrace);
		}

		static void Emit(LogType type, string text, string stackTrace)
		{
			if (logToConsole)
			{
				switch (type)
				{
					case LogType.Log: Console.Out.WriteLine(text); break;
					case LogType.Warning: Console.Out.WriteLine("Warning: " + text); break;
					case LogType.Assert: Console.Error.WriteLine("Assert: " + text); break;
					case LogType.Error: Console.Error.WriteLine("Error: " + text); break;
					default: Console.Error.WriteLine("Exception: " + text); break;
				}
			}
			Application.RaiseLog(text, stackTrace, type);
		}
	}
}
