using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Starts an online quick match with fixed characters and hazard level, then loads the stage when
/// setup completes.
/// </summary>
public class ServerTest : MonoBehaviour
{
    public GlobalInfo UFE_Config;
    public InputField ipTextField;

    bool initialized = false;

    // Use this for initialization
    void Start()
    {
        // if missing a base reference, quit
        if (UFE_Config == null) return;

        // Hacks to improve the game's performance
        DontDestroyOnLoad(gameObject); // keep this data between level loads
        Application.runInBackground = true; // keep running when in background
        Application.targetFrameRate = 60; // set the framerate to 60

        Singleton<FlowControl>.instance.selectedCharP1 = Characters.Shao;
        Singleton<FlowControl>.instance.selectedCharP2 = Characters.Maromba;
        Singleton<FlowControl>.instance.hazardLevel = HazardLevel.Hard;
    }

    void Instance_MatchSetupCompleted()
    {
        UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("LastResort");
    }

    void Update()
    {
        // Waits until player one is registered, then starts matchmaking once.
        if(!initialized && Singleton<FlowControl>.instance.gutsPlayerManager.hasPlayer01)
        {
            initialized = true;
            Singleton<FlowControl>.instance.gameMode = GameModeType.Multiplayer_OnlineNormal;
            MatchmakingController.Instance.QuickMatch(0);
            // The handler is attached after QuickMatch starts, so a setup that completes inside
            // that call would be missed.
            MatchmakingController.Instance.MatchSetupCompleted += Instance_MatchSetupCompleted;
        }
    }

    public void Host()
    {
    }

    public void Join()
    {
    }
}
