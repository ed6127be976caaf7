/*
 * Serializable day-cycle keyframe: an hour of day with the lighting and fog values at it.
 */
using UnityEngine;

[System.Serializable]
public class TimeInfo
{
    public float time;
    public Color lightColor;
    public float lightIntensity;
    public Color fogColor;
    public float fogIntensity;
    public float ambientIntensity;
    public float reflectionIntensity;
}
