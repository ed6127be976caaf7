// Stand-in for Unity's ILogHandler: receives formatted log messages.
namespace UnityEngine
{
	public interface ILogHandler
	{
		void LogFormat(LogType logType, Object context, string format, params object[] args);
	}
}
