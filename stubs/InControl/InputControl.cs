// Stand-in for InControl's InputControl: one control of a device; the value is set by whoever drives the device (a test), and the previous frame's value is kept.
using UnityEngine;

namespace InControl
{
	public class InputControl : OneAxisInputControl
	{
		readonly InputDevice device;
		float value;
		float previousValue;
		int valueFrame = -1;

		public InputControl(InputDevice device, InputControlType target)
		{
			this.device = device;
			Target = target;
		}

		public InputControlType Target { get; private set; }

		public void UpdateWithValue(float newValue)
		{
			int frame = Time.frameCount;
			if (frame != valueFrame)
			{
				previousValue = value;
				valueFrame = frame;
			}
			value = newValue;
			if (newValue != 0f) device.lastInputFrame = frame;
		}

		public void UpdateWithState(bool state)
		{
			UpdateWithValue(state ? 1f : 0f);
		}

		protected override float GetRawValue()
		{
			return value;
		}

		protected override float GetLastRawValue()
		{
			return valueFrame == Time.frameCount ? previousValue : value;
		}
	}
}
