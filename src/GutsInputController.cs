using UnityEngine;
using System.Collections.Generic;
using InControl;

public class GutsInputController : AbstractInputController
{
	protected string None = "None";
	public GutsPlayer Device { get; set; }
	
	/// <summary>
	/// Initializes the controller with the given inputs and buffer size.
	/// </summary>
	public override void Initialize (IEnumerable<InputReferences> inputs, int bufferSize)
	{
		base.Initialize (inputs, bufferSize);
	}

	/// <summary>
	/// The Controller override for the input method.
	/// </summary>
	/// <param name="inputReference">The reference of the command we want to get</param>
	/// <returns>The Event related to the command read</returns>
	public override InputEvents ReadInput (InputReferences inputReference)
	{
		if (inputReference != null) {
			var buttonString = inputReference.inputButtonName;
			var axisString = inputReference.joystickAxisName;

			// Trigger axes are snapped like the sticks, so a half-pressed trigger reads as 1.
			if (inputReference.inputType == InputType.HorizontalAxis || inputReference.inputType == InputType.VerticalAxis
				|| inputReference.inputType == InputType.TriggerAxis) {
				float axis = GetAxisRawFromDevice(inputReference.engineRelatedButton);
				// Dead zone of 0.1 on either side. For example, 0.05 gives 0, 0.4 gives 1 and -0.5
				// gives -1. Exactly ±0.1 also gives 0.
				if (axis > 0.1f) {
					axis = 1;
				} else if (axis < -0.1f) {
					axis = -1;
				} else {
					axis = 0;
				}
				// The single-float constructor copies the snapped value into both axis and
				// axisRaw. It marks the button as pressed whenever the value is non-zero.
				return new InputEvents (axis);
			}
			return new InputEvents (GetButtonFromDevice(inputReference.engineRelatedButton));
					
		}
		// A null reference returns the shared Default: zero axes and not pressed.
		return InputEvents.Default;
	}

	/// <summary>
	/// Return whether the specified button is currently pressed.
	/// </summary>
	/// <param name="engineRelatedButton">Device Button.</param>
	private bool GetButtonFromDevice(InControl.InputControlType engineRelatedButton) {
		if(Device == null) {
			return false;
		}
		// An unmapped button reads as not pressed, and the dictionary indexer is skipped.
		if (!Device.inputRef.ContainsKey(engineRelatedButton)) {
			return false; 
		}
		return Device.inputRef[engineRelatedButton].IsPressed;
	}
	
 	/// <summary>
	/// Gets the raw value of the specified axis.
	/// </summary>
	/// <returns>The raw axis value.</returns>
	/// <param name="engineRelatedButton">Device Button.</param>
	private float GetAxisRawFromDevice(InControl.InputControlType engineRelatedButton) {
		if(Device == null) {
			return 0;
		}
		// The left stick comes from the Direction action instead of inputRef, so it works even
		// when it is not in inputRef.
		if(engineRelatedButton == InControl.InputControlType.LeftStickX) {
			return Device.Actions.Direction.X;
		} else if (engineRelatedButton == InControl.InputControlType.LeftStickY) {
			return Device.Actions.Direction.Y;
		}
		if (!Device.inputRef.ContainsKey(engineRelatedButton))
		{
			return 0;
		}
		return Device.inputRef[engineRelatedButton].Value;
	}
	
	/// <summary>
	/// Gets the value of the specified axis.
	/// </summary>
	/// <returns>The axis.</returns>
	/// <param name="engineRelatedButton">Device Button.</param>
	private float GetAxisFromDevice (InControl.InputControlType engineRelatedButton) {
		// No smoothing is done, so this returns the same value as the raw read.
		return GetAxisRawFromDevice (engineRelatedButton);
	}
}
