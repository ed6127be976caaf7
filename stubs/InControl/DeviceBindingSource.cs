// Stand-in for InControl's DeviceBindingSource: a control of the action set's device (a gamepad a caller attached; InputDevice.Null reads nothing).
namespace InControl
{
	public class DeviceBindingSource : BindingSource
	{
		public DeviceBindingSource(InputControlType control)
		{
			Control = control;
		}

		public InputControlType Control { get; private set; }

		/// <summary>
		/// Here this is always the enum name. InControl gives the bound device control's handle
		/// when the device has that control.
		/// </summary>
		public override string Name { get { return Control.ToString(); } }
		public override string DeviceName { get { return "Controller"; } }
		public override BindingSourceType BindingSourceType { get { return BindingSourceType.DeviceBindingSource; } }

		public override float GetValue(InputDevice device)
		{
			return device == null ? 0f : device.GetControl(Control).Value;
		}

		public override float GetLastValue(InputDevice device)
		{
			return device == null ? 0f : device.GetControl(Control).LastValue;
		}

		public override bool Equals(object other)
		{
			DeviceBindingSource source = other as DeviceBindingSource;
			return source != null && source.Control == Control;
		}

		public override int GetHashCode()
		{
			return Control.GetHashCode();
		}
	}
}
