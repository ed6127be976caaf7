// Stand-in for InControl's KeyBindingSource: a key (or keys held together) read from UnityEngine.Input, each InControl Key mapped to the KeyCode of the same key.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace InControl
{
	public class KeyBindingSource : BindingSource
	{
		static readonly Dictionary<Key, KeyCode?> keyCodes = new Dictionary<Key, KeyCode?>();

		public KeyBindingSource(params Key[] keys)
		{
			Control = (Key[])keys.Clone();
		}

		public Key[] Control { get; private set; }

		public override string Name
		{
			get
			{
				string[] names = new string[Control.Length];
				for (int i = 0; i < Control.Length; i++) names[i] = KeyName(Control[i]);
				return string.Join(" + ", names);
			}
		}

		public override string DeviceName { get { return "Keyboard"; } }
		public override BindingSourceType BindingSourceType { get { return BindingSourceType.KeyBindingSource; } }

		public override float GetValue(InputDevice device)
		{
			if (Control.Length == 0) return 0f;
			foreach (Key key in Control)
			{
				if (!IsHeld(key)) return 0f;
			}
			return 1f;
		}

		public override float GetLastValue(InputDevice device)
		{
			if (Control.Length == 0) return 0f;
			foreach (Key key in Control)
			{
				if (!WasHeld(key)) return 0f;
			}
			return 1f;
		}

		public override bool Equals(object other)
		{
			KeyBindingSource source = other as KeyBindingSource;
			if (source == null || source.Control.Length != Control.Length) return false;
			foreach (Key key in Control)
			{
				if (Array.IndexOf(source.Control, key) < 0) return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			int hash = 0;
			foreach (Key key in Control) hash ^= key.GetHashCode();
			return hash;
		}

		static bool IsHeld(Key key)
		{
			KeyCode? code = ToKeyCode(key);
			return code.HasValue && Input.GetKey(code.Value);
		}

		// Held in the previous frame: still held and not just pressed, or released this frame.
		static bool WasHeld(Key key)
		{
			KeyCode? code = ToKeyCode(key);
			if (!code.HasValue) return false;
			return (Input.GetKey(code.Value) && !Input.GetKeyDown(code.Value)) || Input.GetKeyUp(code.Value);
		}

		// Key1 is KeyCode.Alpha1, Pad1 is KeyCode.Keypad1, Backquote is KeyCode.BackQuote; other keys share their name.
		static KeyCode? ToKeyCode(Key key)
		{
			KeyCode? code;
			if (keyCodes.TryGetValue(key, out code)) return code;
			string name = key.ToString();
			if (name.StartsWith("Key")) name = "Alpha" + name.Substring(3);
			else if (name.StartsWith("Pad")) name = "Keypad" + name.Substring(3);
			else if (key == Key.Backquote) name = "BackQuote";
			code = Enum.IsDefined(typeof(KeyCode), name) ? (KeyCode?)(KeyCode)Enum.Parse(typeof(KeyCode), name) : null;
			keyCodes[key] = code;
			return code;
		}

		// Key1 reads "1", Pad1 "Pad 1", LeftArrow "Left Arrow".
		static string KeyName(Key key)
		{
			string name = key.ToString();
			if (name.StartsWith("Key")) return name.Substring(3);
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				char c = name[i];
				if (i > 0 && (char.IsUpper(c) || (char.IsDigit(c) && !char.IsDigit(name[i - 1])))) text.Append(' ');
				text.Append(c);
			}
			return text.ToString();
		}
	}
}
