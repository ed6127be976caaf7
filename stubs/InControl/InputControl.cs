// Stand-in for InControl's InputControl: one control of a device; whoever drives the device (a test) sets its value between frames, and the frame after reads it, with the value it had the frame before.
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

		// The value holds from the next frame on, as InControl samples devices at the start of a frame.
		public void UpdateWithValue(float newValue)
		{
			int frame = Time.frameCount + 1;
			if (frame != valueFrame)
			{
				previousValue = ValueAt(frame - 1);
				valueFrame = frame;
			}
			value = newValue;
			if (newValue != 0f) device.lastInputFrame = frame;
		}

		public void UpdateWithState(bool state)
		{
			UpdateWithValue(state ? 1f : 0f);
		}

		float ValueAt(int frame)
		{
			return frame >= valueFrame ? value : previousValue;
		}

		protected override float GetRawValue()
		{
			return ValueAt(Time.frameCount);
		}

		protected override float GetLastRawValue()
		{
			return ValueAt(Time.frameCount - 1);
		}
	}
}
