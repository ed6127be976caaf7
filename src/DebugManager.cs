/*
 * In Awake, enables the training debug object in training mode and the general one otherwise.
 */
using UnityEngine;

public class DebugManager : MonoBehaviour
{
    public GameObject debug;
    public GameObject debugTraining;

    void Awake()
    {
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_TrainingMode){
            debugTraining.SetActive(true);
        }
        else
            debug.SetActive(true);
    }
}
