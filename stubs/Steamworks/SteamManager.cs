// Stand-in for the Steamworks.NET sample SteamManager: starts the SteamAPI stand-in in Awake and runs its callbacks each frame. Not signed in unless the setting STEAM_USER or a test (SignInForTest) signs a user in before the manager is created.
using Steamworks;
using UnityEngine;

public class SteamManager : MonoBehaviour
{
	static SteamManager instance;

	public static bool Initialized
	{
		get { return instance != null && SteamAPI.running; }
	}

	public static void SignInForTest(ulong steamId, string personaName)
	{
		SteamAPI.SignIn(steamId, personaName);
	}

	public static void SignOutForTest()
	{
		SteamAPI.SignIn(0, "");
	}

	void Awake()
	{
		if (instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		SteamAPI.Init();
	}

	void Update()
	{
		if (SteamAPI.running)
			SteamAPI.RunCallbacks();
	}

	void OnDestroy()
	{
		if (instance != this)
			return;
		instance = null;
		SteamAPI.Shutdown();
	}
}
