/*
 * Stops this object's ambient sound event when a round ends or the game quits, or on destroy if
 * neither has happened yet. Awake finds the UFE instance and Start subscribes both handlers.
 * Either handler clears _active, which tells OnDestroy that a stop was already issued.
 */
using UnityEngine;

public class AudioAmbientDeactivate : MonoBehaviour 
{
	private UFE ufe;

	private bool _active;

	void Awake()
	{
		ufe = FindObjectOfType<UFE>();
	}

	private void Start()
	{
		_active = true;
		ufe.OnRoundEnds += Ufe_OnRoundEnds;
		ufe.OnQuit += Ufe_OnQuit;
	}

	private void Ufe_OnQuit()
	{
        _active = false;
        AkAmbient ambient = GetComponent<AkAmbient>();
        if (ambient == null) return;

        // Stops the event on this game object with zero transition time and a sine fade curve; the
        // event ID is cast to the uint that the sound engine call takes.
        AkSoundEngine.ExecuteActionOnEvent((uint)ambient.eventID, AkActionOnEventType.AkActionOnEventType_Stop, gameObject, 0, AkCurveInterpolation.AkCurveInterpolation_Sine);
		ufe.OnQuit -= Ufe_OnQuit;
	}

	private void Ufe_OnRoundEnds (GutsCharacterInfo winner, GutsCharacterInfo loser)
	{
        _active = false;
        AkAmbient ambient = GetComponent<AkAmbient>();
        if (ambient == null) return;

        AkSoundEngine.ExecuteActionOnEvent((uint)ambient.eventID, AkActionOnEventType.AkActionOnEventType_Stop, gameObject, 0, AkCurveInterpolation.AkCurveInterpolation_Sine);
		// This is skipped when there is no AkAmbient, which leaves the handler subscribed until OnDestroy.
		ufe.OnRoundEnds -= Ufe_OnRoundEnds;
	}

	void OnDestroy()
	{
		ufe.OnRoundEnds -= Ufe_OnRoundEnds;
		ufe.OnQuit -= Ufe_OnQuit;
		if (_active) 
		{
            AkAmbient ambient = GetComponent<AkAmbient>();
            if (ambient == null) return;

            AkSoundEngine.ExecuteActionOnEvent((uint)ambient.eventID, AkActionOnEventType.AkActionOnEventType_Stop, gameObject, 0, AkCurveInterpolation.AkCurveInterpolation_Sine);
            ufe.OnRoundEnds -= Ufe_OnRoundEnds;
		}
	}
}
