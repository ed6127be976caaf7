// Stand-in for Unity's ILogger: a log front end over an ILogHandler.
using System;

namespace UnityEngine
{
	public interface ILogger : ILogHandler
	{
		ILogHandler logHandler { get; set; }
		bool logEnabled { get; set; }
		void Log(LogType logType, object message);
		void Log(object message);
		void LogFormat(LogType logType, string format, params object[] args);
		void LogException(Exception exception);
	}
}
