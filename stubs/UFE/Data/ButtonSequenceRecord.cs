// Stand-in for UFE's ButtonSequenceRecord: one recorded button press of the input history, with how long it was charged.
using InControl;

public class ButtonSequenceRecord
{
	public InputControlType InputControlType;
	public float chargeTime;

	public ButtonSequenceRecord(InputControlType inputControlType, float chargeTime)
	{
		this.InputControlType = inputControlType;
		this.chargeTime = chargeTime;
	}
}
