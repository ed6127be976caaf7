/*
 * Gathers every Light under this object at Start, replacing the inspector array, and switches them
 * all on or off together; groupName is the key used to find the group.
 */
using UnityEngine;

public class NightInfo : MonoBehaviour
{
    public string groupName;
    public Light[] lights = new Light[0];
    // Use this for initialization
    void Start()
    {
        lights = GetComponentsInChildren<Light>();
    }
    public void TunLightON()
    {
        for (int i = 0; i < lights.Length; i++)
        {
            lights[i].enabled = true;
        }

    }
    public void TunLightOFF()
    {
        for (int i = 0; i < lights.Length; i++)
        {
            lights[i].enabled = false;
        }

    }
}
