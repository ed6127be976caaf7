// Stand-in for Unity's ILogHandler: receives formatted log messages and exceptions.
using System;

namespace UnityEngine
{
	public interface ILogHandler
	{
		void LogFormat(LogType logType, Object context, string format, params object[] args);
		void LogException(Exception exception, Object context);
	}
}
