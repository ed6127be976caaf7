// Stand-in for InControl's OneAxisInputControl: a value in [-1, 1] with a dead zone, read as state, press and release against the previous frame.
using System;

namespace InControl
{
	public abstract class OneAxisInputControl
	{
		public float LowerDeadZone = 0f;
		public float UpperDeadZone = 1f;

		protected abstract float GetRawValue();
		protected abstract float GetLastRawValue();

		public float RawValue { get { return GetRawValue(); } }
		/// <summary>
		/// Worked out from the raw value on each read. InControl works it out once per input update
		/// and returns the stored result.
		/// </summary>
		public float Value { get { return ApplyDeadZone(GetRawValue()); } }
		public float LastValue { get { return ApplyDeadZone(GetLastRawValue()); } }
		public bool IsPressed { get { return Value != 0f; } }
		public bool State { get { return IsPressed; } }
		public bool LastState { get { return LastValue != 0f; } }
		public bool WasPressed { get { return IsPressed && !LastState; } }
		public bool WasReleased { get { return !IsPressed && LastState; } }
		public bool HasChanged { get { return Value != LastValue; } }

		float ApplyDeadZone(float value)
		{
			float magnitude = Math.Abs(value);
			if (magnitude <= LowerDeadZone) return 0f;
			if (magnitude >= UpperDeadZone) return Math.Sign(value);
			return Math.Sign(value) * (magnitude - LowerDeadZone) / (UpperDeadZone - LowerDeadZone);
		}

		public static implicit operator bool(OneAxisInputControl control)
		{
			return control.IsPressed;
		}

		public static implicit operator float(OneAxisInputControl control)
		{
			return control.Value;
		}
	}
}
