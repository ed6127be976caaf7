/*
 * Drives a day-night clock from TimeManager's fixed-step events: Update60 advances the hour in
 * `time` and the span timers, and Update30 starts, blends and ends spans between consecutive
 * timeInfoSteps entries, wrapping past midnight. Interpolation blends sun colour, sun and moon
 * intensity, ambient light and fog colour by the hour, rotates worldCenter, and switches the
 * "night" NightInfo group at dusk and dawn. SetTime jumps straight to a step, and SetInterpolation
 * fast-forwards to one at 30 times speed. Weather runs alongside: SetWeater, also bound to keys 1
 * to 4, queues a WeatherInfo, and InterpolateWeather fades the old one out and the new one in.
 * While weather is active it sets the fog colour that the day cycle would otherwise set.
 */
using UnityEngine;

public class RealTimeCycleManager : MonoBehaviour {

    /// <summary>
    /// realtime blends between steps; manualTime, set by SetInterpolation, snaps lighting to each
    /// step's end values while the clock runs at manualSpeed.
    /// </summary>
    public TimeUpdateMode timeUpdateMode;
    public GameObject worldCenter;
    /// <summary>
    /// Written by CheckStep; for any nonzero span it works out to minutesPerSecond / 60, so 1 with
    /// the default setting.
    /// </summary>
    public float hourPerMinute;
    /// <summary>
    /// Set in game minutes per real second; Awake multiplies it by 60, so from then on it holds
    /// game seconds per real second.
    /// </summary>
    public float minutesPerSecond = 1;
    /// <summary>
    /// Current hour of day, advanced by Update60 and wrapped back below 24 by Update30.
    /// </summary>
    public float time;
    /// <summary>
    /// Searched by groupName; only the group named "night" is switched, and a group with that name
    /// must be present whenever activeNightLights is set and the array is non-empty.
    /// </summary>
    public NightInfo[] nightLights = new NightInfo[0];
    public Light dayLight;
    public Light nightLight;
    public Material sky;
    public Color fogDay;
    public Color fogNight;
    /// <summary>
    /// Read in order as consecutive spans, wrapping from the last entry to the first; must hold at
    /// least one entry, as Awake reads index 0.
    /// </summary>
    public TimeInfo[] timeInfoSteps = new TimeInfo[0];
    public bool activeNightLights = false;
    /// <summary>
    /// Step the current span blends from; nextTime is the step it blends to.
    /// </summary>
    public TimeInfo localTime;
    public TimeInfo nextTime;
    /// <summary>
    /// Index of the step the next span will start from; CheckStep advances it as each span begins,
    /// wrapping to 0.
    /// </summary>
    private int indice = 0;
    /// <summary>
    /// True while a span is in progress; CheckStep only loads a new span when this is false, and
    /// Interpolation clears it when the span's time runs out.
    /// </summary>
    private bool isInterpolating = false;
    /// <summary>
    /// Length of the current span in scaled real seconds, as computed by CheckStep.
    /// </summary>
    private float interpolationTime;
    /// <summary>
    /// Scaled seconds elapsed in the current span; overshoot past the end carries into the next
    /// span.
    /// </summary>
    public float currentInterpolationTime;
    /// <summary>
    /// Time.fixedDeltaTime times manualSpeed, recomputed on each Update60.
    /// </summary>
    private float fixedDealtaTime;
    //Player controller time forwarding
    private int fastForwardIndice;
    /// <summary>
    /// Step index at which a fast-forward ends; compared with indice in Update60.
    /// </summary>
    private int fastForwardLastIndice;
    /// <summary>
    /// Set when the fast-forward target equals the current step, so the target is only reached
    /// after a full lap; CheckStep clears it when the next span begins.
    /// </summary>
    private bool turnAround = false;
    /// <summary>
    /// Multiplier on the fixed delta: 30 during a fast-forward, otherwise 1.
    /// </summary>
    private float manualSpeed = 1;
    //Weather
    private Color fogColor_nightRain = new Color(0.11f, 0.11f, 0.15f, 1);
    public WeatherInfo[] weatherInfo = new WeatherInfo[0];
    /// <summary>
    /// Guards StartNewWeather so it runs once per start phase; reset when the next weather is
    /// swapped in.
    /// </summary>
    private bool isSetWeather;
    /// <summary>
    /// True from StartNewWeather until the swap to the next weather; while set, Interpolation
    /// leaves fog colour to the weather code.
    /// </summary>
    private bool isRunningWeather;
    /// <summary>
    /// Set by SetWeater and cleared by StartNewWeather; an ending weather only hands over to
    /// NextWeather while it is set.
    /// </summary>
    private bool changeWeather;
    private bool isInterpolatingWeather = false;
    private WeatherInfo actualWeather;
    private WeatherInfo NextWeather;
    /// <summary>
    /// Duration in seconds of the current weather phase: buildUpTime when starting from no weather,
    /// closeUpTime when ending.
    /// </summary>
    private float interpolationTimeWeather;
    /// <summary>
    /// Weather phase timer, advanced on every Update60 and reset at each phase change.
    /// </summary>
    public float currentInterpolationTimeWeather;
    /// <summary>
    /// Fog density and colour captured by StartNewWeather; the build-up blends from them and the
    /// close-down blends back to the density.
    /// </summary>
    private float cacheFogIntensity;
    private Color cacheFogColor;
    //Post process
    public UnityStandardAssets.ImageEffects.GlobalFog globalFog;


    // Use this for initialization
    void Awake () {
        localTime = timeInfoSteps[0];
        minutesPerSecond = minutesPerSecond * 60;
        // These are TimeManager's static events, fired from its FixedUpdate; OnDestroy removes the
        // same handlers so a destroyed manager is no longer called.
        TimeManager.OnUpdate60fps += Update60;
        TimeManager.OnUpdate30fps += Update30;
        TimeManager.OnUpdate15fps += Update15;
    }
    void Start () {

    }
	void OnDestroy () {
        TimeManager.OnUpdate60fps -= Update60;
        TimeManager.OnUpdate30fps -= Update30;
        TimeManager.OnUpdate15fps -= Update15;
    }

    void Update60() {
        //Global
        fixedDealtaTime = Time.fixedDeltaTime * manualSpeed;
        //Weather
        currentInterpolationTimeWeather += fixedDealtaTime;
        switch (timeUpdateMode) { 
            case TimeUpdateMode.realtime:
                // Converts scaled seconds to hours: with minutesPerSecond at 60, one real second
                // adds 60/3600 of an hour, which is one game minute.
                time += (fixedDealtaTime * minutesPerSecond) / 3600;
                currentInterpolationTime += fixedDealtaTime;
                break;
            case TimeUpdateMode.manualTime:
                // Drops back to normal speed once the fast-forward reaches its target step, unless
                // the target equals the start step; either way the clock runs on in the realtime case.
                if (indice == fastForwardLastIndice && turnAround == false)
                {
                    manualSpeed = 1;
                }
                goto case TimeUpdateMode.realtime;
        }
        //Checking weather change
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            SetWeater("rain");
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            SetWeater("foggy");
        }
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            SetWeater("dust");
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            SetWeater("none");
        }
    }
    /// <summary>
    /// Runs on every second fixed step. CheckStep loads a span before Interpolation reads it, and
    /// the wrap at 24 comes last.
    /// </summary>
    void Update30() {
        switch (timeUpdateMode)
        { 
            case TimeUpdateMode.realtime:
                CheckStep();
                if (isInterpolating)
                {
                    Interpolation();
                }
                if (isInterpolatingWeather)
                {
                    InterpolateWeather();
                }
                if (time >= 24)
                {
                    // Subtracting rather than zeroing keeps the overshoot, so 24.01 becomes 0.01.
                    time -= 24;
                }
                break;
            // The fast-forward steps through the same spans, its lights set at each step's values.
            case TimeUpdateMode.manualTime:
                goto case TimeUpdateMode.realtime;
        }
    }

    void Update15()
    {

    }
    /// <summary>
    /// Loads localTime and nextTime for the span starting at indice, as CheckStep does, but leaves
    /// indice, the span timer and isInterpolating unchanged.
    /// </summary>
    void CheckStepManual()
    {
        int indiceTimeInfoSteps = indice;
        int indiceNextTimeInfoSteps = indice + 1;
        if (indiceTimeInfoSteps >= timeInfoSteps.Length)
        {
            indiceTimeInfoSteps -= timeInfoSteps.Length;
        }
        if (indiceNextTimeInfoSteps == timeInfoSteps.Length)
        {
            indiceNextTimeInfoSteps = 0;
        }
        localTime = timeInfoSteps[indiceTimeInfoSteps];
        nextTime = timeInfoSteps[indiceNextTimeInfoSteps];
        float nextTimeValue = nextTime.time;
        if (nextTimeValue < localTime.time)
        {
            nextTimeValue += 24;
        }
        turnAround = false;
    }
    /// <summary>
    /// Starts the span from step indice to the step after it, converts its length to real seconds,
    /// then advances indice so the following call starts the next span.
    /// </summary>
    void CheckStep()
    {
        if (isInterpolating == false)
        {
            isInterpolating = true;
            int indiceTimeInfoSteps = indice;
            int indiceNextTimeInfoSteps = indice + 1;
            if (indiceTimeInfoSteps >= timeInfoSteps.Length)
            {
                indiceTimeInfoSteps -= timeInfoSteps.Length;
            }
            if (indiceNextTimeInfoSteps == timeInfoSteps.Length)
            {
                indiceNextTimeInfoSteps = 0;
            }
            localTime = timeInfoSteps[indiceTimeInfoSteps];
            nextTime = timeInfoSteps[indiceNextTimeInfoSteps];
            float nextTimeValue = nextTime.time;
            // A next step earlier in the day lies after midnight: 22 to 2 becomes 22 to 26, a
            // four-hour span.
            if (nextTimeValue < localTime.time)
            {
                nextTimeValue += 24;
            }
            interpolationTime = nextTimeValue - localTime.time;
            //Lerp tiem in hour per minut to update rotation in 
            hourPerMinute = interpolationTime / ((interpolationTime*60) / minutesPerSecond);            
            // Converts hours to scaled real seconds: 4 hours at 60 game seconds per second is 4 *
            // 3600 / 60 = 240 seconds.
            interpolationTime = ((interpolationTime * 60) *60) / minutesPerSecond;
            indice ++;
            turnAround = false;
            if (indice >= timeInfoSteps.Length)
            {
                indice = 0;
            }
        }
    }
    /// <summary>
    /// Only the target index is used; manualTime runs the clock at manualSpeed until that step, then
    /// at normal speed.
    /// </summary>
    public void SetInterpolation(int _idFrom, int _idTo, float _interpolationTime)
    {
        fastForwardIndice = indice;
        fastForwardLastIndice = _idTo;
        if (indice == _idTo)
        {
            turnAround = true;
        }
        // Thirty times normal speed: at the default rate a four-hour span passes in 8 seconds
        // instead of 240.
        manualSpeed = 30;
        // The mode stays manualTime after the target is reached; nothing in this class switches it
        // back to realtime.
        timeUpdateMode = TimeUpdateMode.manualTime;
    }
    /// <summary>
    /// Applies nextTime's values outright with no blending, and unlike Interpolation also sets fog
    /// density and reflection intensity from the step.
    /// </summary>
    void InterpolationManual()
    {
        dayLight.color = nextTime.lightColor;
        // 15 degrees per hour, which is 360 over 24; at 1:00 the angle is 0 and at 13:00 it is
        // 180.
        worldCenter.transform.localRotation = Quaternion.Euler((15 * time) - 15, 0, 0);
        if (time > 18)
        {
            nightLight.intensity = .5f;
            if (time > 19)
            {
                dayLight.intensity = 0;
                if (activeNightLights == true && nightLights.Length > 0)
                {
                    NightInfo tempNight = GetNightLightGroup("night");
                    tempNight.TunLightON();
                }
            }
        }
        else if (time > 5)
        {
            dayLight.intensity = nextTime.lightIntensity;
            if (time > 6)
            {
                nightLight.intensity = 0;
            }
            if (time > 7.5f && activeNightLights == true && nightLights.Length > 0)
            {
                NightInfo tempNight = GetNightLightGroup("night");
                tempNight.TunLightOFF();
            }
        }
        RenderSettings.fogColor = nextTime.fogColor;
        RenderSettings.fogDensity = nextTime.fogIntensity;
        RenderSettings.ambientIntensity = nextTime.ambientIntensity;
        RenderSettings.reflectionIntensity = nextTime.reflectionIntensity;
    }
    /// <summary>
    /// Called from Update30 while a span is active. Blends in realtime mode and snaps to end values
    /// otherwise, then ends the span once its timer reaches the span length.
    /// </summary>
    void Interpolation()
    {
        //Lerp global light color
        float tblend;
        Color skyLerp;
        switch (timeUpdateMode)
        { 
            case TimeUpdateMode.realtime:
                tblend = currentInterpolationTime / interpolationTime;
                // Vector4.Lerp clamps the blend to 0..1, so the colour holds at nextTime's colour
                // if the timer runs past the end of the span.
                skyLerp = Vector4.Lerp(localTime.lightColor, nextTime.lightColor, tblend);
                dayLight.color = skyLerp;
            break;
            case TimeUpdateMode.manualTime:
                tblend = 1f;
                dayLight.color = nextTime.lightColor;
            break;
            default:
                tblend = currentInterpolationTime / interpolationTime;
                skyLerp = Vector4.Lerp(localTime.lightColor, nextTime.lightColor, tblend);
                dayLight.color = skyLerp;
            break;
        }

        // The hour bands below use the clock, not the span fraction, with Mathf.Lerp clamped over
        // one hour; at 18.5 the moon light is 0.25.
        if (timeUpdateMode == TimeUpdateMode.realtime)
        {
            worldCenter.transform.localRotation = Quaternion.Euler((15 * time) - 15, 0, 0);
            if (time > 18)
            {
                nightLight.intensity = Mathf.Lerp(0, .5f, time - 18);
                // Skipped while weather runs, because InterpolateWeather sets the fog colour then.
                if (isRunningWeather == false)
                {
                    RenderSettings.fogColor = Color.Lerp(fogDay, fogNight, time - 18);
                }
                if (time > 19)
                {
                    RenderSettings.ambientIntensity = Mathf.Lerp(1f, 0.5f, time - 19);
                    // Fades from the span's start intensity over 19:00 to 20:00; between midnight
                    // and 5:00 no band applies, so the evening values hold.
                    dayLight.intensity = Mathf.Lerp(localTime.lightIntensity, 0, time - 19);
                    if (activeNightLights == true && nightLights.Length > 0)
                    {
                        NightInfo tempNight = GetNightLightGroup("night");
                        // Called on every tick past 19:00, not just once at dusk.
                        tempNight.TunLightON();
                    }
                }
            }
            else if (time > 5)
            {
                // The sun rises from 0 to the next step's intensity over 5:00 to 6:00; ambient,
                // fog and moon follow over 6:00 to 7:00.
                dayLight.intensity = Mathf.Lerp(0, nextTime.lightIntensity, time - 5);
                if (time > 6)
                {
                    RenderSettings.ambientIntensity = Mathf.Lerp(.5f, 1f, time - 6);
                    if (isRunningWeather == false)
                    {
                        RenderSettings.fogColor = Color.Lerp(fogNight, fogDay, time - 6);
                    }
                    nightLight.intensity = Mathf.Lerp(.5f, 0, time - 6);
                }
                // Night lamps go out from 7:30, half an hour after the morning fades end.
                if (time > 7.5f && activeNightLights == true && nightLights.Length > 0)
                {
                    NightInfo tempNight = GetNightLightGroup("night");
                    tempNight.TunLightOFF();
                }
            }
            if (currentInterpolationTime >= interpolationTime)
            {
                // Keeps the overshoot; clearing isInterpolating lets the next Update30 start the
                // following span through CheckStep.
                currentInterpolationTime -= interpolationTime;
                isInterpolating = false;
            }
        }
        else
        {
            // Uses the same hour bands as above, but every value jumps to its end point instead of
            // blending.
            worldCenter.transform.localRotation = Quaternion.Euler((15 * time) - 15, 0, 0);
            if (time > 18)
            {
                nightLight.intensity = .5f;
                if (isRunningWeather == false)
                {
                    RenderSettings.fogColor = fogNight;
                }
                if (time > 19)
                {
                    RenderSettings.ambientIntensity = 0.5f;
                    dayLight.intensity = 0;
                    if (activeNightLights == true && nightLights.Length > 0)
                    {
                        NightInfo tempNight = GetNightLightGroup("night");
                        tempNight.TunLightON();
                    }
                }
            }
            else if (time > 5)
            {
                dayLight.intensity = nextTime.lightIntensity;
                if (time > 6)
                {
                    RenderSettings.ambientIntensity = 1f;
                    if (isRunningWeather == false)
                    {
                        RenderSettings.fogColor = fogDay;
                    }
                    nightLight.intensity = 0;
                }
                if (time > 7.5f && activeNightLights == true && nightLights.Length > 0)
                {
                    NightInfo tempNight = GetNightLightGroup("night");
                    tempNight.TunLightOFF();
                }
            }
            if (currentInterpolationTime >= interpolationTime)
            {
                currentInterpolationTime -= interpolationTime;
                isInterpolating = false;
            }
        }

    }
    /// <summary>
    /// Linear search returning the first group with that name, or null when none matches.
    /// </summary>
    NightInfo GetNightLightGroup(string _name)
    {
        for (int i = 0; i < nightLights.Length; i++)
        {
            if (nightLights[i].groupName == _name)
            {
                return nightLights[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Jumps the clock to a step's hour and applies its values at once. indice is set one step
    /// back, wrapping 0 to the last index, so CheckStepManual loads the chosen step as nextTime;
    /// with four steps, SetTime(0) loads step 3 to step 0.
    /// </summary>
    public void SetTime(int _timeInfoStepsIndex)
    {
        time = timeInfoSteps[_timeInfoStepsIndex].time;
        if (_timeInfoStepsIndex == 0)
        {
            indice = (timeInfoSteps.Length -1);
        }
        else
        {
            indice = (_timeInfoStepsIndex-1);
        }
        UpdateTime();
    }
    void UpdateTime()
    {
        // CheckStepManual must run first, because InterpolationManual reads the nextTime it loads.
        CheckStepManual();
        InterpolationManual();
    }
    #region Weather
    /// <summary>
    /// Picks the first WeatherInfo whose weatherName matches. With no weather active, the new one
    /// starts at once over its buildUpTime. Otherwise the current weather ends over its
    /// closeUpTime, and NextWeather takes over after that. A request made during an ending phase
    /// only replaces NextWeather, and requesting the current weather does not end it.
    /// </summary>
    public void SetWeater(string _nextWeather)
    {
        for (int i = 0; i < weatherInfo.Length; i++)
        {
            if (weatherInfo[i].weatherName == _nextWeather)
            {
                NextWeather = weatherInfo[i];
                isInterpolatingWeather = true;
                changeWeather = true;
                if (actualWeather == null)
                {
                    actualWeather = NextWeather;
                    actualWeather.weatherState = WeatherState.start;
                    currentInterpolationTimeWeather = 0;
                    interpolationTimeWeather = actualWeather.buildUpTime;
                }
                else if (actualWeather.weatherState != WeatherState.end && actualWeather != NextWeather)
                {
                // The close-down timer restarts from 0 even if the current weather was still
                // building up.
                actualWeather.weatherState = WeatherState.end;
                    currentInterpolationTimeWeather = 0;
                    interpolationTimeWeather = actualWeather.closeUpTime;
                }

                break;
            }
        }
    }
    void InterpolateWeatherManual()
    {
            float lerpValue = 1;
            #region End weather manual
            if (actualWeather.weatherState == WeatherState.end)
            {
                float valueFade = 1 - lerpValue;
                //Adjusting the shadows
                dayLight.shadowStrength = lerpValue;
                nightLight.shadowStrength = lerpValue;
                //Shutting off cloud
                if (actualWeather.cloudParticle != null)
                {

                    ParticleSystem.EmissionModule cloudEmmision = actualWeather.cloudParticle.emission;
                    cloudEmmision.rate = 0;
                    //Turn off sun Light
                    dayLight.intensity -= actualWeather.sunLightIntensity * valueFade;
            }

            if (actualWeather.rainParticle != null)
            {
                actualWeather.rainParticle.startColor = new Color(actualWeather.cloudColor.r, actualWeather.cloudColor.g, actualWeather.cloudColor.b, valueFade * 0.4f);
                if (actualWeather.fogIntensity_rain > 0)
                {
                    RenderSettings.fogDensity = actualWeather.fogIntensity_rain * 0.02f;
                }
            }
            if (actualWeather.useWindy == true && actualWeather.windyDust != null)
            {
                ParticleSystem.EmissionModule windyDustEmmision = actualWeather.windyDust.emission;
                windyDustEmmision.rate = actualWeather.windyIntensity * valueFade * 30;
            }
            if (actualWeather.useFog == true && actualWeather.fogIntensity_rain <= 0)
            {
                    RenderSettings.fogDensity = actualWeather.fogIntensity * 0.02f;
                }
            if (lerpValue >= 1)
            {
                if (changeWeather == true)
                {
                    actualWeather = NextWeather;
                    actualWeather.weatherState = WeatherState.start;
                    isSetWeather = false;
                    isRunningWeather = false;
                    currentInterpolationTimeWeather = 0;
                }
            }
        }
    #endregion
    else if (actualWeather.weatherState == WeatherState.start)
    {
            #region Start Weather Manual
            if (isSetWeather == false)
            {
                StartNewWeather();
                isSetWeather = true;
            }
            float valueBlend = lerpValue;
            if (actualWeather.cloudParticle != null)
            {
                ParticleSystem.EmissionModule cloudEmmision = actualWeather.cloudParticle.emission;
                cloudEmmision.rate = actualWeather.cloudDensity * valueBlend;
                dayLight.intensity -= actualWeather.sunLightIntensity * valueBlend;

            }
            if (actualWeather.rainParticle != null)
            {
                ParticleSystem.EmissionModule rainEmmision = actualWeather.rainParticle.emission;
                rainEmmision.rate = actualWeather.rainDensity * valueBlend;
                //Fog during rain
                if (actualWeather.fogIntensity_rain > 0)
                {
                    RenderSettings.fogDensity = actualWeather.fogIntensity_rain * 0.02f;
                }

            }
            if (actualWeather.useWindy == true && actualWeather.windyDust != null)
            {
                ParticleSystem.EmissionModule windyDustEmmision = actualWeather.windyDust.emission;
                windyDustEmmision.rate = actualWeather.windyIntensity * valueBlend * 30;
            }
            if (actualWeather.useFog == true && actualWeather.fogIntensity_rain <= 0)
            {
                RenderSettings.fogDensity = actualWeather.fogIntensity * 0.02f;
                }
            if (lerpValue >= 1)
            {
                actualWeather.weatherState = WeatherState.idle;
            }
        }
    #endregion
    if (time > 18)
    {
        if (actualWeather.rainParticle != null)
        {
            RenderSettings.fogColor = fogColor_nightRain;
            actualWeather.cloudParticle.GetComponent<ParticleSystemRenderer>().material.SetColor("_TintColor", fogColor_nightRain);
        }
        if (actualWeather.useFog == true)
        {
            RenderSettings.fogColor = actualWeather.fogColorNight;
        }
        if (actualWeather.windyDust != null)
        {
            actualWeather.windyDust.GetComponent<ParticleSystemRenderer>().material.SetColor("_TintColor", actualWeather.fogColorNight);
        }
    }
    else if (time > 6)
    {
        if (actualWeather.rainParticle != null)
        {
            RenderSettings.fogColor = actualWeather.fogColor_rain;
            actualWeather.cloudParticle.GetComponent<ParticleSystemRenderer>().material.SetColor("_TintColor", fogColor_nightRain);
        }


        if (actualWeather.useFog == true)
        {
            RenderSettings.fogColor = Color.Lerp(cacheFogColor, actualWeather.fogColor, time - 6);
        }
        if (actualWeather.windyDust != null)
        {
            actualWeather.windyDust.GetComponent<ParticleSystemRenderer>().material.SetColor("_TintColor", actualWeather.fogColor);
        }
    }
}
/// <summary>
/// Runs from Update30 after the day-cycle blend, so its sunlight subtraction and fog writes land on
/// the values Interpolation has just set. lerpValue is the phase fraction: 3 seconds into a
/// 10-second build-up it is 0.3.
/// </summary>
void InterpolateWeather()
    {
        float lerpValue = currentInterpolationTimeWeather / interpolationTimeWeather;
        #region End weather
        if (actualWeather.weatherState == WeatherState.end)
        {
            // Falls from 1 to 0 over the close-down and drives emissions and fog back down.
            float valueFade = 1 - lerpValue;
            //Adjusting the shadows
            dayLight.shadowStrength = lerpValue;
            nightLight.shadowStrength = lerpValue;
            //Shutting off cloud
            if (actualWeather.cloudParticle != null)
            {

                ParticleSystem.EmissionModule cloudEmmision = actualWeather.cloudParticle.emission;
                cloudEmmision.rate = 0;
                //Turn off sun Light
                if (time > 19 || (time > 5 && time <= 18))
                {
                    // At first this dims the sun by the full sunLightIntensity and at the end by
                    // nothing, so the sun returns as the weather clears.
                    dayLight.intensity -= actualWeather.sunLightIntensity * valueFade;
                }
            }

            if (actualWeather.rainParticle != null)
            {
                // Rain keeps emitting, but the start alpha of its particles fades from 0.4 to 0.
                actualWeather.rainParticle.startColor = new Color(actualWeather.cloudColor.r, actualWeather.cloudColor.g, actualWeather.cloudColor.b, valueFade * 0.4f);
                if (actualWeather.fogIntensity_rain > 0)
                {
                    // Fog density returns from the weather's value (fogIntensity_rain times 0.02,
                    // so 5 gives 0.1) to the density cached before the weather began.
                    RenderSettings.fogDensity = Mathf.Lerp(cacheFogIntensity, actualWeather.fogIntensity_rain * 0.02f, valueFade);
                }
            }
            if (actualWeather.useWindy == true && actualWeather.windyDust != null)
            {
                ParticleSystem.EmissionModule windyDustEmmision = actualWeather.windyDust.emission;
                windyDustEmmision.rate = actualWeather.windyIntensity * valueFade * 30;
            }
            if (actualWeather.useFog == true && actualWeather.fogIntensity_rain <= 0)
            {
                    RenderSettings.fogDensity = Mathf.Lerp(cacheFogIntensity, actualWeather.fogIntensity * 0.02f, valueFade);
                }
            if (lerpValue >= 1)
            {
                // At the end of the close-down the queued weather takes over in its start phase;
                // because isSetWeather is false, the next tick runs StartNewWeather.
                if (changeWeather == true)
                {
                    actualWeather = NextWeather;
                    actualWeather.weatherState = WeatherState.start;
                    isSetWeather = false;
                    isRunningWeather = false;
                    currentInterpolationTimeWeather = 0;
                }
            }
        }
        #endregion
        else if (actualWeather.weatherState == WeatherState.start)
        {
            #region Start Weather
            // StartNewWeather runs once, on the first tick of the phase, before the blend reads
            // the fog it caches.
            if (isSetWeather == false)
            {
                StartNewWeather();
                isSetWeather = true;
            }
            float valueBlend = lerpValue;
            if (actualWeather.cloudParticle != null)
            {
                ParticleSystem.EmissionModule cloudEmmision = actualWeather.cloudParticle.emission;
                // Emission ramps from 0 to cloudDensity over the build-up.
                cloudEmmision.rate = actualWeather.cloudDensity * valueBlend;
                // Subtracts each tick from whatever the day/night code set, so sunlight dims by
                // the full amount at the end of the build-up; skipped in hours where that code
                // leaves the intensity unset.
                if (time > 19 || (time > 5 && time <= 18))
                {
                    dayLight.intensity -= actualWeather.sunLightIntensity * valueBlend;
                }

            }
            if (actualWeather.rainParticle != null)
            {
                ParticleSystem.EmissionModule rainEmmision = actualWeather.rainParticle.emission;
                rainEmmision.rate = actualWeather.rainDensity * valueBlend;
                //Fog during rain
                if (actualWeather.fogIntensity_rain > 0)
                {
                    // Fog density blends from the cached pre-weather value toward the weather's
                    // value; a positive fogIntensity_rain takes precedence, and the plain fog
                    // setting below is then skipped.
                    RenderSettings.fogDensity = Mathf.Lerp(cacheFogIntensity, actualWeather.fogIntensity_rain * 0.02f, valueBlend);
                }

            }
            if (actualWeather.useWindy == true && actualWeather.windyDust != null)
            {
                ParticleSystem.EmissionModule windyDustEmmision = actualWeather.windyDust.emission;
                windyDustEmmision.rate = actualWeather.windyIntensity * valueBlend * 30;
            }
            if (actualWeather.useFog == true && actualWeather.fogIntensity_rain <= 0)
            {
                RenderSettings.fogDensity = Mathf.Lerp(cacheFogIntensity, actualWeather.fogIntensity * 0.02f, valueBlend);
                }
            if (lerpValue >= 1)
            {
                // Once built up, the weather goes idle; neither branch above runs after that, but
                // the colour section below still does.
                actualWeather.weatherState = WeatherState.idle;
            }
        }
        #endregion
        // Runs in every phase, including idle. It tints fog and particles toward night colours
        // over 18:00 to 19:00 or day colours over 6:00 to 7:00, and changes nothing up to 6:00.
        if (time > 18)
        {
            if (actualWeather.rainParticle != null)
            {
                RenderSettings.fogColor = Color.Lerp(cacheFogColor, fogColor_nightRain, time - 18);
                // Uses cloudParticle, so any weather with rain needs clouds too; the tint starts
                // from the fog colour set on the line above.
                actualWeather.cloudParticle.GetComponent<ParticleSystemRenderer>().material.SetColor("_TintColor", Color.Lerp(RenderSettings.fogColor, fogColor_nightRain, time - 18));
            }
            // Written after the rain colour, so useFog wins when a weather has both.
            if (actualWeather.useFog == true)
            {
                RenderSettings.fogColor = Color.Lerp(cacheFogColor, actualWeather.fogColorNight, time - 18);
            }
            if (actualWeather.windyDust != null)
            {
                actualWeather.windyDust.GetComponent<ParticleSystemRenderer>().material.SetColor("_TintColor", Color.Lerp(cacheFogColor, actualWeather.fogColorNight, time - 18));
            }
        }
        else if (time > 6)
        {
            if (actualWeather.rainParticle != null)
            {
                RenderSettings.fogColor = Color.Lerp(cacheFogColor, actualWeather.fogColor_rain, time - 6);
                actualWeather.cloudParticle.GetComponent<ParticleSystemRenderer>().material.SetColor("_TintColor", Color.Lerp(RenderSettings.fogColor, fogColor_nightRain, time - 6));
            }


            if (actualWeather.useFog == true)
            {
                RenderSettings.fogColor = Color.Lerp(cacheFogColor, actualWeather.fogColor, time - 6);
            }
            if (actualWeather.windyDust != null)
            {
                actualWeather.windyDust.GetComponent<ParticleSystemRenderer>().material.SetColor("_TintColor", Color.Lerp(cacheFogColor, actualWeather.fogColor, time - 6));
            }
        }
    }
    /// <summary>
    /// Prepares the current weather on the first tick of its start phase. It clears changeWeather,
    /// caches the present fog, and activates and configures the particle systems. It then marks
    /// weather as running, so the day cycle stops setting the fog colour.
    /// </summary>
    void StartNewWeather()
    {
        changeWeather = false;
        cacheFogIntensity = RenderSettings.fogDensity;
        cacheFogColor = RenderSettings.fogColor;

        if (actualWeather.cloudParticle != null)
        {
            actualWeather.cloudParticle.gameObject.SetActive(true);
            actualWeather.cloudParticle.startColor = actualWeather.cloudColor;
            actualWeather.cloudParticle.startSize = actualWeather.cloudSize;
            if (actualWeather.useWindy == true)
            {
                // Cloud speed follows the wind: direction times intensity times 0.4, so direction
                // 1 and intensity 10 give 4.
                actualWeather.cloudParticle.startSpeed = (actualWeather.windyDirection * actualWeather.windyIntensity) * .4f;
            }
        }
        if (actualWeather.rainParticle != null)
        {
            actualWeather.rainParticle.gameObject.SetActive(true);
            if (actualWeather.useWindy == true)
            {
                // Tilts the rain against the wind by direction times intensity times -1.4 degrees,
                // and the pi/180 factor converts that to radians; 1 and 10 give -14 degrees.
                actualWeather.rainParticle.startRotation = 0.0174532924f * actualWeather.windyDirection * actualWeather.windyIntensity * -1.4f;
                actualWeather.rainParticle.startSpeed = (actualWeather.windyDirection * actualWeather.windyIntensity) * 1;
            }
        }
        if (actualWeather.windyDust != null && actualWeather.useWindy == true)
        {
            actualWeather.windyDust.gameObject.SetActive(true);
            actualWeather.windyDust.startSpeed = (actualWeather.windyDirection * actualWeather.windyIntensity) * .3f;
        }

        if (actualWeather.useFog == true && actualWeather.fogIntensity_rain <= 0)
        {
            // Plain fog sets its colour at once, but cacheFogColor still holds the earlier colour,
            // which the colour section blends from.
            RenderSettings.fogColor = actualWeather.fogColor;
            cacheFogIntensity = RenderSettings.fogDensity;
        }
        if (actualWeather.fogSky == true)
        {
            // Lets the global fog image effect cover far pixels such as the sky.
            globalFog.excludeFarPixels = false;
        }
        // Shadows stay weak while weather is on; the end phase ramps them back toward 1.
        dayLight.shadowStrength = .1f;
        nightLight.shadowStrength = .1f;
        isRunningWeather = true;
    }
    #endregion
}
