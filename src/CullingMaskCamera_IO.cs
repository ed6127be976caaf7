/*
 * Sets the main camera to the player layer on Start and back to default on destroy.
 */
using UnityEngine;


public class CullingMaskCamera_IO : MonoBehaviour {

    void Start()
    {
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraScriptNew>().SetLayerToPlayer();
    }

    void OnDestroy()
    {
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraScriptNew>().SetLayerToDefault();
    }
}
