/*
 * Shows an on-screen error window when an exception is logged. A static handler is registered at
 * runtime load. The first matching exception unsubscribes it, so only one window exists at a time,
 * and creates a persistent GameObject that carries the message and stack trace. The window's
 * buttons decide whether exceptions are watched again.
 */
using UnityEngine;

internal class GlobalExceptionMessageDisplay : MonoBehaviour
{
    private string message = string.Empty;
    private Vector2 scrollPosition;

    [RuntimeInitializeOnLoadMethod]
    private static void OnRuntimeMethodLoad()
    {
        Application.logMessageReceived += Application_logMessageReceived;
    }

    private static void Application_logMessageReceived(string condition, string stackTrace, LogType type)
    {
        // Exceptions whose text mentions NetworkReader or PhotonTransportLayer not started are
        // ignored.
        if (type == LogType.Exception && !condition.Contains("NetworkReader") && !condition.Contains("PhotonTransportLayer not started"))
        {
            Application.logMessageReceived -= Application_logMessageReceived;
            GameObject go = new GameObject();
            GlobalExceptionMessageDisplay ged = go.AddComponent<GlobalExceptionMessageDisplay>();
            DontDestroyOnLoad(go);
            ged.message = condition + "\n" + stackTrace;
        }
    }

    private void OnGUI()
    {
        GUIStyle centeredLabelStyle = new GUIStyle(GUI.skin.GetStyle("Label"));
        centeredLabelStyle.alignment = TextAnchor.UpperCenter;
        GUIStyle richTextLabelStyle = new GUIStyle(centeredLabelStyle);
 
        // The area is half the screen width, centred, and runs from 10% to 90% of the height.
        GUILayout.BeginArea(new Rect(Screen.width * 0.25f, Screen.height * 0.1f, Screen.width * 0.5f, Screen.height * 0.8f));
        GUILayout.BeginVertical(GUI.skin.box, GUILayout.ExpandWidth(true));

        GUILayout.Label("AN ERROR OCURRED", centeredLabelStyle);
        GUILayout.Space(10f);
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.ExpandHeight(true));
        GUILayout.Label(message, centeredLabelStyle);
        GUILayout.EndScrollView();
        GUILayout.BeginHorizontal();
        GUILayout.FlexibleSpace();
        if (GUILayout.Button("IGNORE"))
        {
            // Resubscribing lets the next exception open a new window; IGNORE ALL skips this step,
            // so no further windows appear.
            Application.logMessageReceived += Application_logMessageReceived;
            Destroy(gameObject);
        }

        GUILayout.Space(10f);
        if (GUILayout.Button("IGNORE ALL"))
        {
            Destroy(gameObject);
        }

        GUILayout.Space(10f);
        if (GUILayout.Button("QUIT GAME"))
        {
            // Application.Quit has no effect in the editor.
            Application.Quit();
        }

        GUILayout.FlexibleSpace();
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        GUILayout.EndArea();
    }
}
