// Stand-in for Unity's Logger: drops messages while logEnabled is false, else hands them to its ILogHandler.
namespace UnityEngine
{
	public class Logger : ILogger
	{
		readonly ILogHandler logHandler;

		public Logger(ILogHandler logHandler)
		{
			this.logHandler = logHandler;
			logEnabled = true;
		}

		public bool logEnabled { get; set; }

		/// <summary>
		/// Only logEnabled filters here; Unity's Logger also checks filterLogType, which by default
		/// passes every type.
		/// </summary>
		public void Log(LogType logType, object message) { if (logEnabled) logHandler.LogFormat(logType, null, "{0}", message == null ? "Null" : message.ToString()); }
		public void Log(object message) { Log(LogType.Log, message); }
		public void LogFormat(LogType logType, string format, params object[] args) { if (logEnabled) logHandler.LogFormat(logType, null, format, args); }
		public void LogFormat(LogType logType, Object context, string format, params object[] args) { if (logEnabled) logHandler.LogFormat(logType, context, format, args); }
	}
}
