// Stand-in for Unity's player executable: loads scene 0 (or the scene --scene names), then runs frames, taking keys from
// standard input.
using System;
using System.Collections.Concurrent;
using System.Threading;
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Player
{
	static readonly BlockingCollection<string> lines = new BlockingCollection<string>();
	static InputDevice pad;
	static bool realtime;

	public static int Main(string[] args)
	{
		int maxFrames = -1;
		string scene = null;
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--frames") maxFrames = int.Parse(args[i + 1]);
			if (args[i] == "--scene") scene = args[i + 1];
		}
		bool piped = Console.IsInputRedirected;
		// Typed input, or --realtime, runs at 60 frames a second (two Players playing each other need it).
		realtime = !piped || Array.IndexOf(args, "--realtime") >= 0;
		new Thread(ReadInput) { IsBackground = true }.Start();

		SceneTable.Register();
		if (scene != null) SceneTable.Open(scene);
		else SceneManager.LoadScene(0);
		int frames = 0;
		bool inputOpen = true;
		while (!EngineLoop.quitRequested && (maxFrames < 0 || frames < maxFrames))
		{
			string line = null;
			if (inputOpen)
			{
				// Piped input without --frames blocks here until a line arrives, so frames run
				// only as lines ask for them; Unity's player never waits on input between frames.
				if (piped && maxFrames < 0) lines.TryTake(out line, Timeout.Infinite);
				else lines.TryTake(out line);
				if (line == null && lines.IsCompleted) inputOpen = false;
			}
			if (line == null)
			{
				if (!inputOpen && maxFrames < 0) break;
				Frame();
				frames++;
				continue;
			}
			line = line.Trim();
			if (line.Length == 0) continue;
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words[0] == "quit") break;
			if (words[0] == "screen") { PlayerScreen.Print(); continue; }
			if (words[0] == "mouse" && words.Length > 2)
			{
				Input.MoveMouse(new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f));
				continue;
			}
			int count = 1;
			InputControl padControl = null;
			if (words[0] == "wait") count = words.Length > 1 ? int.Parse(words[1]) : 1;
			else if (words[0] == "wheel") Input.ScrollWheel(words.Length > 1 ? float.Parse(words[1]) : 1f);
			else if (words[0] == "click") PlayerScreen.Click(words.Length > 1 ? words[1] : "", words.Length > 2 ? int.Parse(words[2]) : 0);
			else if (words[0] == "pad")
			{
				padControl = Pad(words.Length > 1 ? words[1] : "");
				if (padControl == null) continue;
			}
			else
			{
				// `T+Y`: keys pressed in the same frame (a two-button move).
				foreach (string name in words[0].Split('+'))
				{
					KeyCode key;
					if (Enum.TryParse(name, true, out key)) Input.PressKey(key);
					else Console.Error.WriteLine("Player: unknown key " + name);
				}
			}
			for (int n = 0; n < count && !EngineLoop.quitRequested && (maxFrames < 0 || frames < maxFrames); n++, frames++)
			{
				Frame();
				if (padControl != null) padControl.UpdateWithState(false);
			}
		}
		return 0;
	}

	static void Frame()
	{
		if (realtime) Thread.Sleep(16);
		EngineLoop.Step();
	}

	// `pad <InputControlType>`: a gamepad (plugged in on first use) presses that control for one frame; `pad detach` unplugs it.
	static InputControl Pad(string control)
	{
		if (control == "detach")
		{
			if (pad != null) InputManager.DetachDevice(pad);
			pad = null;
			return null;
		}
		InputControlType type;
		if (!Enum.TryParse(control, true, out type)) { Console.Error.WriteLine("Player: unknown pad control " + control); return null; }
		if (pad == null)
		{
			pad = new InputDevice("Pad") { DeviceClass = InputDeviceClass.Controller, DeviceStyle = InputDeviceStyle.XboxOne };
			InputManager.AttachDevice(pad);
		}
		InputControl padControl = pad.GetControl(type);
		padControl.UpdateWithState(true);
		return padControl;
	}

	static void ReadInput()
	{
		try
		{
			string line;
			while ((line = Console.In.ReadLine()) != null) lines.Add(line);
		}
		catch (Exception) { }
		lines.CompleteAdding();
	}
}
