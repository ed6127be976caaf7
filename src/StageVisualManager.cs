/*
 * Applies the time of day and weather stored in FlowControl to the scene's RealTimeCycleManager.
 * When deactivateStageVisuals is set, it instead toggles two inspector-assigned object lists.
 * Awake finds the cycle manager and Start chooses the path. The visual path goes through Invoke
 * with zero delay, so it is scheduled rather than run inside Start.
 */
using UnityEngine;

public class StageVisualManager : MonoBehaviour {

    // References
    RealTimeCycleManager cycleManager;
    public bool deactivateStageVisuals;

    [Space(1)]
    [Header("In case of Deactivation:")]
    public GameObject[] objectsToActivate;
    public GameObject[] objectsToDeactivate;

 

    void Awake () {

        cycleManager = FindObjectOfType<RealTimeCycleManager>();
        
    }

    void Start() {

        if (!deactivateStageVisuals)
            Invoke("InitializeStageVisual",0);
        else {

            // Null entries are logged and skipped, so one unset slot does not stop the rest of the
            // list being processed.
            for (int i = 0; i < objectsToActivate.Length; i++) {
                if (objectsToActivate[i] != null)
                    objectsToActivate[i].SetActive(true);
                else
                    print("Warning: Objects to Activate reference not set in StageVisualManager.");
            }

            for (int i = 0; i < objectsToDeactivate.Length; i++) {
                if (objectsToDeactivate[i] != null)
                    objectsToDeactivate[i].SetActive(false);
                else
                    print("Warning: Objects to Deactivate reference not set in StageVisualManager.");
            }
                
        }
            
    }

    #region Random Visual
    void InitializeStageVisual() {
        SelectWeather();
        SelectTime();
    }

    /// <summary>
    /// Seven times of day collapse onto three SetTime values. Sunrise, Morning and Noon give 1;
    /// Evening and Sunset give 2; Night and Dawn give 0. Any other value leaves the cycle time
    /// unchanged.
    /// </summary>
    void SelectTime() {
        switch (Singleton<FlowControl>.instance.stageVisualTime) {
            case StageVisualTime.Sunrise:
                cycleManager.SetTime(1);
                break;
            case StageVisualTime.Morning:
                cycleManager.SetTime(1);
                break;
            case StageVisualTime.Noon:
                cycleManager.SetTime(1);
                break;
            case StageVisualTime.Evening:
                cycleManager.SetTime(2);
                break;
            case StageVisualTime.Sunset:
                cycleManager.SetTime(2);
                break;
            case StageVisualTime.Night:
                cycleManager.SetTime(0);
                break;
            case StageVisualTime.Dawn:
                cycleManager.SetTime(0);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Cloud and Snow make no call, so the cycle manager keeps whatever weather it already had.
    /// </summary>
    void SelectWeather () {

        switch (Singleton<FlowControl>.instance.stageVisualWeather) {
            case StageVisualWeather.Clear:
                cycleManager.SetWeater("none");
                break;
            case StageVisualWeather.Cloud:
                break;
            case StageVisualWeather.Fog:
                cycleManager.SetWeater("foggy");
                break;
            case StageVisualWeather.Rain:
                cycleManager.SetWeater("rain");
                break;
            case StageVisualWeather.Storm:
                cycleManager.SetWeater("dust");
                break;
            case StageVisualWeather.Snow:
                break;
            default:
                break;
        }

    }
    #endregion

    #region Manual Controls
    /// <summary>
    /// Writes the cycle manager's time field directly, bypassing the SetTime mapping above.
    /// </summary>
    void SetTime () {
        cycleManager.time = 10;
    }
    void SetWeather () {
    }

    #endregion

}
