// Stand-in for UFE's AbstractInputController: once per frame (DoUpdate) it keeps last frame's events and reads each input
// reference anew through ReadInput; GetButton/GetButtonDown/GetButtonUp/GetAxisRaw answer from those two frames.
using System.Collections.Generic;
using InControl;
using UnityEngine;

public abstract class AbstractInputController : MonoBehaviour
{
	public int player;
	public int bufferSize;
	public List<InputReferences> inputReferences;
	public InputReferences horizontalAxis;
	public InputReferences verticalAxis;
	public Dictionary<InputReferences, InputEvents> inputs = new Dictionary<InputReferences, InputEvents>();
	public Dictionary<InputReferences, InputEvents> previousInputs = new Dictionary<InputReferences, InputEvents>();

	// The list Initialize was last given, so a wrapper can tell whether a wrapped controller is set up for its references.
	internal IEnumerable<InputReferences> initializedWith;
	UFE _ufe;

	protected UFE ufe
	{
		get
		{
			if (_ufe == null) _ufe = GetComponent<UFE>();
			if (_ufe == null) _ufe = FindObjectOfType<UFE>();
			return _ufe;
		}
	}

	protected Dictionary<InputReferences, InputEvents> currentFrameInputs { get { return inputs; } }

	public virtual void Initialize(IEnumerable<InputReferences> inputs, int bufferSize)
	{
		initializedWith = inputs;
		this.bufferSize = bufferSize;
		inputReferences = inputs != null ? new List<InputReferences>(inputs) : new List<InputReferences>();
		horizontalAxis = inputReferences.Find(r => r != null && r.inputType == InputType.HorizontalAxis);
		verticalAxis = inputReferences.Find(r => r != null && r.inputType == InputType.VerticalAxis);
		this.inputs.Clear();
		previousInputs.Clear();
	}

	public void Initialize(IEnumerable<InputReferences> inputs)
	{
		Initialize(inputs, 0);
	}

	public abstract InputEvents ReadInput(InputReferences inputReference);

	public virtual void DoUpdate()
	{
		previousInputs = new Dictionary<InputReferences, InputEvents>(inputs);
		if (inputReferences == null) return;
		foreach (InputReferences inputReference in inputReferences)
			if (inputReference != null) inputs[inputReference] = ReadInput(inputReference);
	}

	public virtual void DoFixedUpdate() { }

	protected static InputEvents Events(Dictionary<InputReferences, InputEvents> frame, InputReferences inputReference)
	{
		InputEvents e;
		if (inputReference != null && frame != null && frame.TryGetValue(inputReference, out e) && e != null) return e;
		return InputEvents.Default;
	}

	public virtual bool GetButton(InputReferences inputReference) { return Events(inputs, inputReference).button; }

	public virtual bool GetButtonDown(InputReferences inputReference)
	{
		return Events(inputs, inputReference).button && !Events(previousInputs, inputReference).button;
	}

	public virtual bool GetButtonUp(InputReferences inputReference)
	{
		return !Events(inputs, inputReference).button && Events(previousInputs, inputReference).button;
	}

	public virtual float GetAxisRaw(InputReferences inputReference) { return Events(inputs, inputReference).axisRaw; }

	// The flag picks the horizontal (true) or vertical (false) component of the directional input.
	public virtual float GetAxisRaw(InputReferences inputReference, bool horizontal)
	{
		return GetAxisRaw(horizontal ? horizontalAxis : verticalAxis);
	}

	public bool GetButtonDown(InputControlType button) { return Pressed(inputs, button) && !Pressed(previousInputs, button); }

	// A button is read from the references bound to it; a direction with no reference of its own is read from the axes.
	bool Pressed(Dictionary<InputReferences, InputEvents> frame, InputControlType button)
	{
		bool bound = false;
		if (inputReferences != null)
			foreach (InputReferences r in inputReferences)
			{
				if (r == null || r.engineRelatedButton != button) continue;
				bound = true;
				if (Events(frame, r).button) return true;
			}
		if (bound) return false;
		switch (button)
		{
			case InputControlType.DPadUp:
			case InputControlType.LeftStickUp: return Events(frame, verticalAxis).axisRaw > 0;
			case InputControlType.DPadDown:
			case InputControlType.LeftStickDown: return Events(frame, verticalAxis).axisRaw < 0;
			case InputControlType.DPadRight:
			case InputControlType.LeftStickRight: return Events(frame, horizontalAxis).axisRaw > 0;
			case InputControlType.DPadLeft:
			case InputControlType.LeftStickLeft: return Events(frame, horizontalAxis).axisRaw < 0;
		}
		return false;
	}
}
