// Stand-in for Unity's Input: key, axis, button and mouse state over key states the host sets (SetKey/PressKey).
// Axes: Horizontal = Left/RightArrow or A/D, Vertical = Down/UpArrow or S/W (-1..1); other axes read 0.
// Buttons: Submit = Return/KeypadEnter, Cancel = Escape, Jump = Space, Fire1 = LeftControl/Mouse0,
// Fire2 = LeftAlt/Mouse1, Fire3 = LeftShift/Mouse2; another button name is read as a KeyCode name, else never pressed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> prevHeld = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> hostHeld = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pressOnce = new HashSet<KeyCode>();
		static string typed = "";

		public static Vector3 mousePosition { get; internal set; }
		public static bool anyKey { get { return held.Count > 0; } }
		public static bool anyKeyDown { get { return down.Count > 0; } }
		public static string inputString { get { return typed; } }

		// Host side: hold or release a key from the next frame on.
		public static void SetKey(KeyCode key, bool isHeld)
		{
			if (isHeld) hostHeld.Add(key); else hostHeld.Remove(key);
		}
		// Host side: the key is down and held during the next Step and released on the one after.
		public static void PressKey(KeyCode key) { pressOnce.Add(key); }

		internal static void NewFrame()
		{
			prevHeld.Clear();
			prevHeld.UnionWith(held);
			held.Clear();
			held.UnionWith(hostHeld);
			held.UnionWith(pressOnce);
			pressOnce.Clear();
			down.Clear();
			up.Clear();
			foreach (var k in held) if (!prevHeld.Contains(k)) down.Add(k);
			foreach (var k in prevHeld) if (!held.Contains(k)) up.Add(k);
			var sb = new System.Text.StringBuilder();
			foreach (var k in down) { char c = CharOf(k); if (c != '\0') sb.Append(c); }
			typed = sb.ToString();
		}

		internal static void Reset()
		{
			held.Clear(); prevHeld.Clear(); down.Clear(); up.Clear(); hostHeld.Clear(); pressOnce.Clear();
			typed = "";
			mousePosition = Vector3.zero;
		}

		static char CharOf(KeyCode k)
		{
			if (k >= KeyCode.Space && k <= KeyCode.Tilde) return (char)(int)k;
			if (k == KeyCode.Return || k == KeyCode.KeypadEnter) return '\n';
			if (k == KeyCode.Backspace) return '\b';
			return '\0';
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetKey(string name) { return GetKey(KeyOf(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyOf(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(KeyOf(name)); }

		static readonly Dictionary<string, KeyCode> keyNames = new Dictionary<string, KeyCode>
		{
			{ "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow },
			{ "enter", KeyCode.Return }, { "return", KeyCode.Return }, { "escape", KeyCode.Escape }, { "space", KeyCode.Space },
			{ "backspace", KeyCode.Backspace }, { "tab", KeyCode.Tab }, { "left shift", KeyCode.LeftShift }, { "right shift", KeyCode.RightShift },
			{ "left ctrl", KeyCode.LeftControl }, { "right ctrl", KeyCode.RightControl }, { "left alt", KeyCode.LeftAlt }, { "right alt", KeyCode.RightAlt },
		};

		static KeyCode KeyOf(string name)
		{
			KeyCode k;
			string n = name.ToLowerInvariant();
			if (keyNames.TryGetValue(n, out k)) return k;
			if (n.Length == 1 && n[0] >= '0' && n[0] <= '9') return KeyCode.Alpha0 + (n[0] - '0');
			if (n.StartsWith("mouse ") && n.Length == 7) return KeyCode.Mouse0 + (n[6] - '0');
			if (Enum.TryParse(name.Replace(" ", ""), true, out k)) return k;
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}

		static readonly Dictionary<string, KeyCode[]> buttons = new Dictionary<string, KeyCode[]>
		{
			{ "Submit", new[] { KeyCode.Return, KeyCode.KeypadEnter } },
			{ "Cancel", new[] { KeyCode.Escape } },
			{ "Jump", new[] { KeyCode.Space } },
			{ "Fire1", new[] { KeyCode.LeftControl, KeyCode.Mouse0 } },
			{ "Fire2", new[] { KeyCode.LeftAlt, KeyCode.Mouse1 } },
			{ "Fire3", new[] { KeyCode.LeftShift, KeyCode.Mouse2 } },
		};

		static bool AnyOf(string buttonName, HashSet<KeyCode> set)
		{
			KeyCode[] keys;
			if (!buttons.TryGetValue(buttonName, out keys))
			{
				KeyCode k;
				if (!Enum.TryParse(buttonName, true, out k)) return false;
				keys = new[] { k };
			}
			foreach (var key in keys) if (set.Contains(key)) return true;
			return false;
		}

		public static bool GetButton(string buttonName) { return AnyOf(buttonName, held); }
		public static bool GetButtonDown(string buttonName) { return AnyOf(buttonName, down); }
		public static bool GetButtonUp(string buttonName) { return AnyOf(buttonName, up); }

		public static float GetAxisRaw(string axisName)
		{
			switch (axisName)
			{
				case "Horizontal": return Dir(KeyCode.RightArrow, KeyCode.D) - Dir(KeyCode.LeftArrow, KeyCode.A);
				case "Vertical": return Dir(KeyCode.UpArrow, KeyCode.W) - Dir(KeyCode.DownArrow, KeyCode.S);
				default: return 0f;
			}
		}
		public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }
		static float Dir(KeyCode a, KeyCode b) { return held.Contains(a) || held.Contains(b) ? 1f : 0f; }

		public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }
	}
}
