/*
 * Writes log lines to a file in the persistent data path, with separate names for client and host.
 * One static handler backs a lazily created Unity Logger. Init must run first, because both log
 * methods drop their output while no writer exists.
 */
using UnityEngine;
using System;
using System.IO;

public class NetworkLogger : ILogHandler
{
	private static NetworkLogger singleton = new NetworkLogger();

	public static ILogger Instance
	{
		get
		{
			return instance ?? (instance = new Logger(singleton));
		}
	}

	private static ILogger instance;

	private Stream stream;
	private StreamWriter writer;

	public static void Init(bool isClient)
	{
		if (singleton.writer != null)
			singleton.writer.Dispose();

		// Create truncates any earlier log of the same name, and ReadWrite sharing lets the file
		// be read while it is still open.
		singleton.stream = new FileStream(Application.persistentDataPath + (isClient ? "/network_client_log.txt" : "/network_host_log.txt"),
		   FileMode.Create, FileAccess.Write, FileShare.ReadWrite, 128, true);

		singleton.writer = new StreamWriter(singleton.stream);
		singleton.writer.AutoFlush = true;
	}


	public void LogException(Exception exception, UnityEngine.Object context)
	{
		if (writer != null)
			writer.WriteLine(DateTime.UtcNow.TimeOfDay.TotalMilliseconds + ": " + exception);
	}

	public void LogFormat(LogType logType, UnityEngine.Object context, string format, params object[] args)
	{
		if (writer != null)
			writer.WriteLine(DateTime.UtcNow.TimeOfDay.TotalMilliseconds + ": " + string.Format(format, args));
	}
}
