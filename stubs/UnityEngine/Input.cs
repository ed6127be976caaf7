// Stand-in for Unity's Input: key and mouse-button state over key states the host sets (SetKey/PressKey), and the mouse
// pointer and wheel the host moves. The project's input axes and buttons (its input settings) come from
// Resources/Settings/InputManager.json: each by name with its positive and negative keys (KeyCode names); a name not
// there reads 0 and is never down.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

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
		static float wheel, hostWheel;

		public static Vector3 mousePosition { get; internal set; }
		public static bool anyKey { get { return held.Count > 0; } }

		// Host side: hold or release a key from the next frame on.
		public static void SetKey(KeyCode key, bool isHeld)
		{
			if (isHeld) hostHeld.Add(key); else hostHeld.Remove(key);
		}
		// Host side: the key is down and held during the next Step and released on the one after.
		public static void PressKey(KeyCode key) { pressOnce.Add(key); }
		// Host side: the pointer moves to this screen position (pixels from the bottom left).
		public static void MoveMouse(Vector3 position) { mousePosition = position; }
		// Host side: the wheel turns by delta during the next Step (the "Mouse ScrollWheel" axis; positive is away from the user).
		public static void ScrollWheel(float delta) { hostWheel = delta; }

		internal static void NewFrame()
		{
			prevHeld.Clear();
			prevHeld.UnionWith(held);
			held.Clear();
			held.UnionWith(hostHeld);
			held.UnionWith(pressOnce);
			pressOnce.Clear();
			wheel = hostWheel;
			hostWheel = 0f;
			down.Clear();
			up.Clear();
			foreach (var k in held) if (!prevHeld.Contains(k)) down.Add(k);
			foreach (var k in prevHeld) if (!held.Contains(k)) up.Add(k);
		}

		internal static void Reset()
		{
			held.Clear(); prevHeld.Clear(); down.Clear(); up.Clear(); hostHeld.Clear(); pressOnce.Clear();
			mousePosition = Vector3.zero;
			wheel = hostWheel = 0f;
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		public static bool GetButtonDown(string buttonName) { return Keys(buttonName, "positiveButton", "altPositiveButton").Exists(down.Contains); }

		public static float GetAxis(string axisName)
		{
			if (axisName == "Mouse ScrollWheel") return wheel;
			return (Keys(axisName, "positiveButton", "altPositiveButton").Exists(held.Contains) ? 1f : 0f)
				- (Keys(axisName, "negativeButton", "altNegativeButton").Exists(held.Contains) ? 1f : 0f);
		}

		static JArray settings;

		// The keys the named axis or button has in the given fields of the input settings.
		static List<KeyCode> Keys(string name, params string[] fields)
		{
			if (settings == null)
				settings = (JArray)JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Settings", "InputManager.json")))["axes"];
			var keys = new List<KeyCode>();
			foreach (JObject axis in settings)
				if ((string)axis["name"] == name)
					foreach (string field in fields)
						if (axis[field] != null) keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), (string)axis[field]));
			return keys;
		}

		public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
	}
}
