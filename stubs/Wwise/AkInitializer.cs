// Stand-in for Wwise's AkInitializer: the global Wwise object, made on first need and kept across scenes; it runs AkCallbackManager.PostCallbacks each frame.
using UnityEngine;

public class AkInitializer : MonoBehaviour
{
	static AkInitializer instance;

	internal static void Ensure()
	{
		if (instance != null)
			return;
		var go = new GameObject("WwiseGlobal");
		DontDestroyOnLoad(go);
		instance = go.AddComponent<AkInitializer>();
	}

	void LateUpdate()
	{
		AkCallbackManager.PostCallbacks();
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}
}
