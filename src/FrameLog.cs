/*
 * Writes a per-frame text log to a file through one static FrameLog, which is wrapped by a Unity
 * Logger so that logEnabled and type filtering apply. Init opens client_log.txt or host_log.txt
 * under the persistent data path, and Stop flushes and closes it. BeginFixedUpdate and
 * EndFixedUpdate bracket one frame with a header and a closing hash. Between those calls a
 * collector is set, and LogValue needs it both to write and to hash values.
 */
using System;
using System.IO;
using UnityEngine;
using Assets.Scripts.GameState;

public class FrameLog : ILogHandler {

    static ILogger instance;

    private static ILogger Instance {
        get {
            // Created lazily from singleton, which is already initialized when this getter first
            // runs.
            if (instance == null) instance = new Logger (singleton);
            return instance;
        }
    }

    private Stream stream;
    private StreamWriter writer;
    private GameStateCollector collector;
    private static FrameLog singleton = new FrameLog ();

    public static bool LogEnabled {
        get { return Instance.logEnabled; }
        internal set { Instance.logEnabled = value; }
    }

    public static void LogFormat (LogType logType, string format, params object[] args) {
        Instance.LogFormat (logType, format, args);
    }

    public static void Log (object message) {
        Instance.Log (message);
    }

    public static void Init (bool isClient) {
        // Disposing the old writer also closes its stream, so repeated Init calls do not leave the
        // earlier file open; FileMode.Create truncates an existing log.
        if (singleton.writer != null) singleton.writer.Dispose ();
        singleton.stream = new FileStream (
             Application.persistentDataPath + (isClient ? "/client_log.txt" : "/host_log.txt"),
                FileMode.Create,
                FileAccess.Write,
                FileShare.ReadWrite,
                1 << 7,
                true);
        singleton.writer = new StreamWriter (singleton.stream);
    }

    public static void Stop () {
        if (singleton.writer != null) {
            singleton.writer.Flush ();
            singleton.writer.Dispose ();
            singleton.writer = null;

            singleton.stream.Dispose ();
            singleton.stream = null;
        }
        singleton.collector = null;
    }

    public static void BeginFixedUpdate (long currentFrame, GameStateCollector collector) {
        singleton.collector = collector;
        // Requires Init first, as writer is used here without a null check.
        singleton.writer.WriteLine ("[FRAME " + currentFrame + "] {");
    }

    public static void EndFixedUpdate (int hash) {
        singleton.collector = null;
        singleton.writer.WriteLine ("FRAME HASH: " + hash);
        singleton.writer.WriteLine ("}");
    }

    public void LogException (Exception exception, UnityEngine.Object context) {
        if (writer != null) {
            writer.WriteLine ("  " + exception.ToString ());
        }
    }

    public void LogFormat (LogType logType, UnityEngine.Object context, string format, params object[] args) {
        if (writer != null) {
            string s = string.Format ("  " + format, args);
            writer.WriteLine (s);
        }
    }

    /// <summary>
    /// Outside a Begin/End pair nothing happens; inside one, the value is hashed into the collector
    /// even when LogEnabled is false, since only the text line is filtered.
    /// </summary>
    public static void LogValue<T> (string name, T value) where T : struct {
        if (singleton.collector != null) {
            Instance.LogFormat (LogType.Log, name + " {0} {1}", value, value.GetHashCode ());
            singleton.collector.HashAndCollect<T> (name, value);
        }
    }
}
