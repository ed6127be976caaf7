// Stand-in for InControl's InputManager: the attached devices (none unless a caller attaches one), the active device, attach/detach/active-device events, the per-frame update, and the reset when its manager goes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

namespace InControl
{
	public static class InputManager
	{
		static readonly List<InputDevice> devices = new List<InputDevice>();
		static int lastUpdateFrame = -1;
		static InputDevice lastActiveDevice = InputDevice.Null;

		public static event Action<InputDevice> OnDeviceAttached;
		public static event Action<InputDevice> OnDeviceDetached;
		public static event Action<InputDevice> OnActiveDeviceChanged;

		public static ReadOnlyCollection<InputDevice> Devices { get { return devices.AsReadOnly(); } }

		// The attached device with the most recent input, or InputDevice.Null.
		public static InputDevice ActiveDevice
		{
			get
			{
				InputDevice active = InputDevice.Null;
				foreach (InputDevice device in devices)
				{
					if (device.lastInputFrame >= 0 && device.lastInputFrame > active.lastInputFrame) active = device;
				}
				return active;
			}
		}

		public static void AttachDevice(InputDevice device)
		{
			if (devices.Contains(device)) return;
			devices.Add(device);
			device.IsAttached = true;
			if (OnDeviceAttached != null) OnDeviceAttached(device);
		}

		public static void DetachDevice(InputDevice device)
		{
			if (!devices.Remove(device)) return;
			device.IsAttached = false;
			if (OnDeviceDetached != null) OnDeviceDetached(device);
		}

		// The input system ends with its manager: no devices or listeners are left for the next start.
		internal static void Reset()
		{
			foreach (InputDevice device in devices) device.IsAttached = false;
			devices.Clear();
			OnDeviceAttached = null;
			OnDeviceDetached = null;
			OnActiveDeviceChanged = null;
			lastActiveDevice = InputDevice.Null;
			lastUpdateFrame = -1;
		}

		// Once per frame: reports a change of active device.
		public static void Update()
		{
			if (lastUpdateFrame == Time.frameCount) return;
			lastUpdateFrame = Time.frameCount;
			InputDevice active = ActiveDevice;
			if (active != lastActiveDevice)
			{
				lastActiveDevice = active;
				if (OnActiveDeviceChanged != null) OnActiveDeviceChanged(active);
			}
		}
	}
}
