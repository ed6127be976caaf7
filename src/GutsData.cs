// The game's save data (missing from src): what FlowControl keeps and SaveLoadManager writes with BinaryFormatter.
using System;
using System.Collections.Generic;
using InControl;

/// <summary>
/// Every value lives in a dictionary keyed by its save key. ints, longs, achievements,
/// unlockables and bindingControllers are read without null checks, so a new GutsData starts with
/// them empty; FlowControl.CheckData creates the setting dictionaries and SetAwardData creates
/// awards when they are missing.
/// </summary>
[Serializable]
public class GutsData
{
    public Dictionary<string, int> ints = new Dictionary<string, int>();
    public Dictionary<string, long> longs = new Dictionary<string, long>();
    public Dictionary<string, bool> achievements = new Dictionary<string, bool>();
    public Dictionary<string, bool> unlockables = new Dictionary<string, bool>();
    public Dictionary<string, Dictionary<InputControlType, string>> bindingControllers = new Dictionary<string, Dictionary<InputControlType, string>>();
    public Dictionary<string, bool> awards;

    public Dictionary<string, AIDifficultyLevel> cpudifficulty;
    public Dictionary<string, int> language;
    public Dictionary<string, int> masterVolume;
    public Dictionary<string, int> musicVolume;
    public Dictionary<string, int> ambientVolume;
    public Dictionary<string, int> announcerVolume;
    public Dictionary<string, int> voiceVolume;
    public Dictionary<string, int> sfxVolume;
    public Dictionary<string, bool> hazardIndicator;
    public Dictionary<string, bool> twitterIndicator;
    public Dictionary<string, MenuSettingsScreenMode> screenMode;
    public Dictionary<string, bool> vsync;
    public Dictionary<string, bool> shadows;
    public Dictionary<string, bool> fog;
    public Dictionary<string, float[]> resolution;
    public Dictionary<string, AspectRatio> aspectratio;
    public Dictionary<string, QualitySettingsCustom> generalquality;
    public Dictionary<string, QualitySettingsCustom> texturequality;
    public Dictionary<string, QualitySettingsCustom> lightingquality;
    public Dictionary<string, bool[]> gutsMoves;
    public Dictionary<string, bool[]> stances;
}
