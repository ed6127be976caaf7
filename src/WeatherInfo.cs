/*
 * Inspector settings for one weather type: the name SetWeater looks up, build-up and close-down
 * times in seconds, and the particle systems, densities, wind and fog values. weatherState is
 * overwritten at runtime.
 */
using UnityEngine;

public class WeatherInfo : MonoBehaviour {
    //General
    public string weatherName;
    public float buildUpTime;
    public float closeUpTime;
    //Cloud
    public ParticleSystem cloudParticle;
    public float cloudDensity;
    public float cloudSize;
    public Color cloudColor;
    public float sunLightIntensity;
    //Rain
    public RainType rainType;
    public ParticleSystem rainParticle;
    public float rainDensity;
    public Color fogColor_rain;
    /// <summary>
    /// Multiplied by 0.02 to give fog density; a positive value also overrides fogIntensity.
    /// </summary>
    public float fogIntensity_rain;
    //Windy
    public bool useWindy;
    public float windyDirection;
    public float windyIntensity;
    public ParticleSystem windyDust;
    //Fog
    public bool useFog;
    public Color fogColor;
    public Color fogColorNight;
    public float fogIntensity;
    public bool fogSky;
    //Debug
    public WeatherState weatherState;
}
