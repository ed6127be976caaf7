// Stand-in for InControl's PlayerAction: a named action whose value is the strongest of its bindings (keys via UnityEngine.Input, device controls), compared with the previous frame for WasPressed/WasReleased.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

namespace InControl
{
	public class PlayerAction : OneAxisInputControl
	{
		readonly List<BindingSource> bindings = new List<BindingSource>();
		int clearedFrame = -1;

		public PlayerAction(string name, PlayerActionSet owner)
		{
			Name = name;
			Owner = owner;
			Enabled = true;
			owner.actions.Add(this);
		}

		public string Name { get; private set; }
		public PlayerActionSet Owner { get; private set; }
		public bool Enabled { get; set; }
		public ReadOnlyCollection<BindingSource> Bindings { get { return bindings.AsReadOnly(); } }

		/// <summary>
		/// No separate default list is kept, so this adds an ordinary binding. InControl keeps
		/// defaults apart for ResetBindings to restore.
		/// </summary>
		public void AddDefaultBinding(params Key[] keys)
		{
			AddBinding(new KeyBindingSource(keys));
		}

		public void AddDefaultBinding(InputControlType control)
		{
			AddBinding(new DeviceBindingSource(control));
		}

		public bool AddBinding(BindingSource binding)
		{
			if (binding == null || HasBinding(binding)) return false;
			binding.BoundTo = this;
			bindings.Add(binding);
			return true;
		}

		public bool HasBinding(BindingSource binding)
		{
			return bindings.Contains(binding);
		}

		// Reads as released for the rest of this frame.
		public void ClearInputState()
		{
			clearedFrame = Time.frameCount;
		}

		bool Active { get { return Enabled && Owner.Enabled && clearedFrame != Time.frameCount; } }

		/// <summary>
		/// Read live from key and device state on every access, not sampled once per InControl
		/// update.
		/// </summary>
		protected override float GetRawValue()
		{
			return Active ? Strongest(false) : 0f;
		}

		protected override float GetLastRawValue()
		{
			return Active ? Strongest(true) : 0f;
		}

		float Strongest(bool lastFrame)
		{
			InputDevice device = Owner.ActiveDevice;
			float strongest = 0f;
			foreach (BindingSource binding in bindings)
			{
				float value = lastFrame ? binding.GetLastValue(device) : binding.GetValue(device);
				if (Math.Abs(value) > Math.Abs(strongest)) strongest = value;
			}
			return strongest;
		}
	}
}
