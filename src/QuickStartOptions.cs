/*
 * When startWithAI is set, Start switches the shared FlowControl's game mode to SinglePlayer_IA.
 */
using UnityEngine;

public class QuickStartOptions : MonoBehaviour
{
    public bool startWithAI = false;
    // Use this for initialization
    void Start()
    {
        if (startWithAI)
        {
            Singleton<FlowControl>.instance.gameMode = GameModeType.SinglePlayer_IA;
        }
    }
}
