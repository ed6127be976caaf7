// Stand-in for InControl's InputDevice: a named device with its class, style and controls; InputDevice.Null stands for "no device".
using System.Collections.Generic;

namespace InControl
{
	public class InputDevice
	{
		public static readonly InputDevice Null = new InputDevice("None");

		internal readonly Dictionary<InputControlType, InputControl> controls = new Dictionary<InputControlType, InputControl>();
		internal int lastInputFrame = -1;

		public InputDevice(string name)
		{
			Name = name;
			Meta = "";
		}

		public string Name { get; set; }
		public string Meta { get; set; }
		public InputDeviceClass DeviceClass { get; set; }
		public InputDeviceStyle DeviceStyle { get; set; }
		public bool IsAttached { get; internal set; }

		/// <summary>
		/// Creates and keeps a control the first time one is asked for. InControl instead returns
		/// InputControl.Null for a control the device lacks.
		/// </summary>
		public InputControl GetControl(InputControlType controlType)
		{
			InputControl control;
			if (!controls.TryGetValue(controlType, out control))
			{
				control = new InputControl(this, controlType);
				controls[controlType] = control;
			}
			return control;
		}

		public InputControl Action1 { get { return GetControl(InputControlType.ActionA); } }
		public InputControl Action2 { get { return GetControl(InputControlType.ActionB); } }
		public InputControl Action3 { get { return GetControl(InputControlType.ActionX); } }
		public InputControl Action4 { get { return GetControl(InputControlType.ActionY); } }
		public InputControl LeftStickUp { get { return GetControl(InputControlType.LeftStickUp); } }
		public InputControl LeftStickDown { get { return GetControl(InputControlType.LeftStickDown); } }
		public InputControl LeftStickLeft { get { return GetControl(InputControlType.LeftStickLeft); } }
		public InputControl LeftStickRight { get { return GetControl(InputControlType.LeftStickRight); } }
	}
}
