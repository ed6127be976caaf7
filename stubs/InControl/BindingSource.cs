// Stand-in for InControl's BindingSource: one input that drives a PlayerAction (a key combination or a device control), with its display name.
using System;

namespace InControl
{
	public abstract class BindingSource
	{
		public abstract string Name { get; }
		public abstract string DeviceName { get; }
		public abstract BindingSourceType BindingSourceType { get; }
		public PlayerAction BoundTo { get; internal set; }

		public abstract float GetValue(InputDevice device);
		public abstract float GetLastValue(InputDevice device);

		public bool GetState(InputDevice device)
		{
			return GetValue(device) != 0f;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
