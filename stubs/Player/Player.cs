// Stand-in for Unity's player executable: loads scene 0, then runs frames, taking keys from standard input.
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Player
{
	static readonly BlockingCollection<string> lines = new BlockingCollection<string>();

	public static int Main(string[] args)
	{
		int maxFrames = -1;
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--frames") maxFrames = int.Parse(args[i + 1]);
		bool piped = Console.IsInputRedirected;
		new Thread(ReadInput) { IsBackground = true }.Start();

		SceneTable.Register();
		SceneManager.LoadScene(0);
		int frames = 0;
		bool inputOpen = true;
		while (!EngineLoop.quitRequested && (maxFrames < 0 || frames < maxFrames))
		{
			string line = null;
			if (inputOpen)
			{
				if (piped && maxFrames < 0) lines.TryTake(out line, Timeout.Infinite);
				else lines.TryTake(out line);
				if (line == null && lines.IsCompleted) inputOpen = false;
			}
			if (line == null)
			{
				if (!inputOpen && maxFrames < 0) break;
				if (!piped) Thread.Sleep(16);
				EngineLoop.Step();
				frames++;
				continue;
			}
			line = line.Trim();
			if (line.Length == 0) continue;
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words[0] == "quit") break;
			if (words[0] == "screen") { PlayerScreen.Print(); continue; }
			int count = 1;
			if (words[0] == "wait") count = words.Length > 1 ? int.Parse(words[1]) : 1;
			else
			{
				KeyCode key;
				if (!Enum.TryParse(words[0], true, out key)) { Console.Error.WriteLine("Player: unknown key " + words[0]); continue; }
				Input.PressKey(key);
			}
			for (int n = 0; n < count && !EngineLoop.quitRequested && (maxFrames < 0 || frames < maxFrames); n++, frames++)
				EngineLoop.Step();
		}
		return 0;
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
