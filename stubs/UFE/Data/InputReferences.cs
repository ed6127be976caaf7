// Stand-in for UFE's InputReferences: one input of a player's layout (axis or button, the InControl control it maps to) and how long it has been held.
[System.Serializable]
public class InputReferences
{
	public InputType inputType;
	public string inputButtonName;
	public string joystickAxisName;
	public InControl.InputControlType engineRelatedButton;
	public float heldDown;
}
