// The Player's `screen` line: the stand-in's screen, the active objects of the scene and the text of each active label and sprite.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class PlayerScreen
{
	public static void Print()
	{
		Scene scene = SceneManager.GetActiveScene();
		Console.WriteLine("== screen: scene " + scene.name + ", frame " + Time.frameCount);
		foreach (GameObject root in scene.GetRootGameObjects())
			Print(root.transform, 1);
		Console.WriteLine("== end of screen");
	}

	static void Print(Transform t, int depth)
	{
		if (!t.gameObject.activeSelf) return;
		string line = new string(' ', depth * 2) + t.name;
		UILabel label = t.GetComponent<UILabel>();
		if (label != null && label.enabled) line += " [label] \"" + label.text + "\"";
		UISprite sprite = t.GetComponent<UISprite>();
		if (sprite != null && sprite.enabled) line += " [sprite] " + sprite.spriteName;
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++)
			Print(t.GetChild(i), depth + 1);
	}
}
