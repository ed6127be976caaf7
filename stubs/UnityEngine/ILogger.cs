// Stand-in for Unity's ILogger: a log front end over an ILogHandler.
namespace UnityEngine
{
	public interface ILogger : ILogHandler
	{
		bool logEnabled { get; set; }
		void Log(LogType logType, object message);
		void Log(object message);
		void LogFormat(LogType logType, string format, params object[] args);
	}
}
