/*
 * Stores, as a ScriptableObject asset, a state group name with one state name for each day or
 * night and sun, rain or snow combination, plus a custom one. For each of five stages it holds a
 * music event name and a list of background event names.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This script contain all stages (levels) audio sounds informations.
/// </summary>

[System.Serializable]
public class AudioStageInfo : ScriptableObject
{
	public string stateGroup;
	public string stateDaySunName;
	public string stateDayRainName;
	public string stateDaySnowName;
	public string stateNightSunName;
	public string stateNightRainName;
	public string stateNightSnowName;
	public string stateCustomName;

	public string lastResortMusicEvent;
	public List<string> lastResortBGEvent;

	public string trainingMusicEvent;
	public List<string> trainingBGEvent;

	public string themeParkEvent;
	public List<string> themeParkBGEvent;

	public string vipGigEvent;
	public List<string> vipGigBGEvent;

	public string crimsonStreetEvent;
	public List<string> crimsonStreetBGEvent;
}
