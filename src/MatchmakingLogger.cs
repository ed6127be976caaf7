/*
 * Logs matchmaking events to a per-session file and echoes them to the Unity console, through one
 * static handler wrapped by a Unity Logger. Init closes any earlier file and opens one named from
 * the id and the local time, and Stop closes it. While no file is open, every entry is dropped,
 * including its console echo. Each line is prefixed with the UTC time of day.
 */
using System.IO;
using UnityEngine;

public class MatchmakingLogger : ILogHandler
{

    public MatchmakingLogger()
    {
    }

    static ILogger instance;
    private static ILogger Instance
    {
        get
        {
            if (instance == null) instance = new Logger(singleton);
            return instance;
        }
    }

    public static void Init(string id)
    {
        Stop();
        // The name is matchmaking_, then the id, then an underscore and
        // year.month.day.hour.minute.second; FileMode.Create overwrites a file with the same name.
        singleton.stream = new FileStream(
            Application.persistentDataPath + "/matchmaking_" + id + System.DateTime.Now.ToString("_yyyy.MM.dd.HH.mm.ss") + ".txt",
            FileMode.Create,
            FileAccess.Write,
            FileShare.ReadWrite,
            1 << 5,
            true);
        singleton.writer = new StreamWriter(singleton.stream);
        // AutoFlush pushes each line through to the file stream as it is written.
        singleton.writer.AutoFlush = true;
    }

    public static void Stop()
    {
        if (singleton.stream != null)
        {
            // Only the stream is flushed and dropped here; disposing the writer below also closes
            // it.
            singleton.stream.Flush();
            singleton.stream = null;
        }
        if (singleton.writer != null)
        {
            singleton.writer.Dispose();
            singleton.writer = null;
        }
    }

    public static void Log(object message)
    {
        Instance.Log(message);
    }

    public static void LogError(object message)
    {
        Instance.Log(LogType.Error, message);
    }

    public static void LogWarning(object message)
    {
        Instance.Log(LogType.Warning, message);
    }

    public static void LogAssertion(object message)
    {
        Instance.Log(LogType.Assert, message);
    }

    public static void LogFormat(string format, params object[] args)
    {
        Instance.LogFormat(LogType.Log, format, args);
    }

    public static bool LogEnabled
    {
        get { return Instance.logEnabled; }
        internal set { Instance.logEnabled = value; }
    }

    public void LogException(System.Exception exception, Object context)
    {
        if (writer != null)
        {
            // Padding the time to 18 characters keeps the columns aligned, including when TimeSpan
            // leaves out a zero fraction.
            writer.WriteLine(System.DateTime.UtcNow.TimeOfDay.ToString().PadRight(18) + ": " + exception.ToString());
            Debug.LogException(exception, context);
        }
    }

    public void LogFormat(LogType logType, Object context, string format, params object[] args)
    {
        if (writer != null)
        {
            string s = string.Format(format, args);
            writer.WriteLine(System.DateTime.UtcNow.TimeOfDay.ToString().PadRight(18) + ": " + s);
            // Assertions are written to the file only; Error and Warning use their own console
            // calls, and every other type goes to Debug.Log.
            switch (logType)
            {
                case LogType.Error:
                    Debug.LogError(s);
                    break;
                case LogType.Assert:
                    break;
                case LogType.Warning:
                    Debug.LogWarning(s);
                    break;
                default:
                    Debug.Log(s);
                    break;
            }
        }
    }

    private Stream stream;
    private StreamWriter writer;
    private static MatchmakingLogger singleton = new MatchmakingLogger();
}
