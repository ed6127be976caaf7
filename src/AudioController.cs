/*
 * Wraps Wwise sound engine calls in protected helpers for subclasses. Events can be posted on this
 * GameObject or on another one, optionally after setting a switch, and optionally with a callback
 * when the event ends. Pause, resume and stop act on an event by its hashed ID with a sine fade.
 * One event is posted when the application gains focus and another when it loses focus.
 */
using UnityEngine;


public class AudioController : MonoBehaviour {

	#region * FIELDS

	/// <summary>
	/// Names of the host voice-over event, its switch group, its switches and its stop events, kept
	/// for subclasses.
	/// </summary>
	protected readonly string hostVoiceOverEventName = "Play_judge_vo_narration_gameplay";
	protected readonly string hostVoiceOverGroupName = "judge_vo_narration_gameplay";
	protected readonly string hostVoiceOverStartSwitchName = "judge_vo_start";
	protected readonly string hostVoiceOverStartCommentarySwitchName = "judge_vo_start_commentery";
	protected readonly string hostVoiceOverEndSwitchName = "judge_vo_end";
	protected readonly string hostVoiceOverEndCommentarySwitchName = "judge_vo_end_commentary";
	protected readonly string hostVoiceOverGustMoveSwitchName = "judge_vo_gutsmove";
	protected readonly string hostVoiceOverStopGameplay = "Stop_judge_vo_narration_gameplay";
	protected readonly string hostVoiceOverStopIntervention = "Stop_judge_vo_narration_intervention";
	

	
	#endregion

	#region * UNITY_CALLBACKS
	// Use this for initialization
	private void Awake () {

	
	}

	/// <summary>
	/// Unity calls this on each focus change, and the event is posted on this GameObject.
	/// </summary>
	private void OnApplicationFocus(bool hasFocus) {
		
		
		if(hasFocus)
			PlayEvent("Resume_All_Except_bus_user_interface");
		else
			PlayEvent("Pause_All_Except_bus_user_interface");

    }

	#endregion
	
	#region * METHODS
	protected void PlayEvent(string eventName)
	{
		// Only an empty name is skipped; a null name does not equal string.Empty and is passed on
		// to the engine.
		if (eventName != string.Empty)
		{
			AkSoundEngine.PostEvent(eventName, gameObject);
		}
	}
	
	protected void PlayEvent(string eventName, GameObject _go)
	{
		if (eventName != string.Empty)
		{
			AkSoundEngine.PostEvent(eventName, _go);
		}
	}
	
	protected void PlayEvent(string eventName, AkCallbackManager.EventCallback method)
	{
		if (eventName != string.Empty)
		{
			// The AK_EndOfEvent flag makes the engine call method once the event finishes; the
			// cookie passed along is null.
			AkSoundEngine.PostEvent(eventName, gameObject, (uint)AkCallbackType.AK_EndOfEvent, method, null);
		}
	}
	
	protected void PlaySwitchEvent(string eventName, string _switchGroup, string _switchName)
	{
		if (eventName != string.Empty)
		{
			// The switch is set before posting so the event resolves against the new value;
			// posting first would play the variant of the switch's previous value.
			AkSoundEngine.SetSwitch(_switchGroup, _switchName, gameObject);
			AkSoundEngine.PostEvent(eventName, gameObject);
		}
 	}
	
	protected void PlaySwitchEvent(string eventName, string _switchGroup, string _switchName, GameObject _go)
	{
		if (eventName != string.Empty)
		{
			AkSoundEngine.SetSwitch(_switchGroup, _switchName, _go);
			AkSoundEngine.PostEvent(eventName, _go);
		}
 	}
	
	protected void PlaySwitchEvent(string eventName, string _switchGroup, string _switchName, AkCallbackManager.EventCallback method)
	{
		
	    if (eventName != string.Empty)
		{
				AkSoundEngine.SetSwitch(_switchGroup, _switchName, gameObject);
	        AkSoundEngine.PostEvent(eventName, gameObject, (uint)AkCallbackType.AK_EndOfEvent, method, null);
		}
 	}
	
	protected void PauseEvent(string eventName, int fadeoutTime)
	{
		// ExecuteActionOnEvent takes the numeric ID, so the name is hashed first; fadeoutTime is
		// the transition length in milliseconds.
		uint akEventName = AkSoundEngine.GetIDFromString(eventName);
		AkSoundEngine.ExecuteActionOnEvent(akEventName, AkActionOnEventType.AkActionOnEventType_Pause, gameObject, fadeoutTime, AkCurveInterpolation.AkCurveInterpolation_Sine);
	}
	
	protected void ResumeEvent(string eventName, int fadeoutTime)
	{
		uint akEventName = AkSoundEngine.GetIDFromString(eventName);
		AkSoundEngine.ExecuteActionOnEvent(akEventName, AkActionOnEventType.AkActionOnEventType_Resume, gameObject, fadeoutTime,  AkCurveInterpolation.AkCurveInterpolation_Sine);
	}

	protected void StopEvent(string eventName, int fadeoutTime)
	{
		uint akEventName = AkSoundEngine.GetIDFromString(eventName);
		AkSoundEngine.ExecuteActionOnEvent(akEventName, AkActionOnEventType.AkActionOnEventType_Stop, gameObject, fadeoutTime,  AkCurveInterpolation.AkCurveInterpolation_Sine);
	}
	
	protected void StopEvent(string eventName, int fadeoutTime, GameObject _go)
	{
		uint akEventName = AkSoundEngine.GetIDFromString(eventName);
		AkSoundEngine.ExecuteActionOnEvent(akEventName, AkActionOnEventType.AkActionOnEventType_Stop, _go, fadeoutTime,  AkCurveInterpolation.AkCurveInterpolation_Sine);
	}
	
	/// <summary>
	/// This overload executes no stop action; it posts the given name, so callers pass the name of
	/// a stop event.
	/// </summary>
	protected void StopEvent(string eventName)
	{
		AkSoundEngine.PostEvent(eventName, gameObject);
	}
	
	protected void SetState(string _stateGroupID, string _stateNameID)
	{
		// States are global, so unlike switches no GameObject is given.
		AkSoundEngine.SetState(_stateGroupID, _stateNameID);
	}
	#endregion
}
