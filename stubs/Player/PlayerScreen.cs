// The Player's `screen` line: the stand-in's screen. Lists the active scene's objects that show something or carry a game
// script: {scripts}, "label text", [sprite], <animator state: last trigger!, bools on, ints=value>, (a camera's field of
// view), [movie playing], and the kept (DontDestroyOnLoad) objects on the first line. The `click` line clicks its UI controls.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class PlayerScreen
{
	public static void Print()
	{
		Scene scene = SceneManager.GetActiveScene();
		var kept = new List<string>();
		foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<GameObject>())
			if (g.transform.parent == null && g.scene != scene) kept.Add(g.name);
		Console.WriteLine("== screen: scene " + scene.name + ", frame " + Time.frameCount + (kept.Count > 0 ? " (kept: " + string.Join(", ", kept) + ")" : ""));
		var lines = new List<string>();
		foreach (GameObject root in scene.GetRootGameObjects())
			Collect(root.transform, 1, lines);
		foreach (string line in lines) Console.WriteLine(line);
		Console.WriteLine("== end of screen");
	}

	// Adds the object's line when it or an active child shows something.
	static void Collect(Transform t, int depth, List<string> lines)
	{
		if (!t.gameObject.activeSelf) return;
		int at = lines.Count;
		for (int i = 0; i < t.childCount; i++)
			Collect(t.GetChild(i), depth + 1, lines);
		string shown = Shown(t.gameObject);
		if (shown.Length > 0 || lines.Count > at)
			lines.Insert(at, new string(' ', depth * 2) + t.name + shown);
	}

	static string Shown(GameObject go)
	{
		var text = new StringBuilder();
		var scripts = new List<string>();
		foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
		{
			if (b is UIWidget || b is CriManaMovieMaterial || b.GetType().Assembly.GetName().Name != "Assembly-CSharp") continue;
			scripts.Add(b.enabled ? b.GetType().Name : b.GetType().Name + "(off)");
		}
		if (scripts.Count > 0) text.Append(" {" + string.Join(" ", scripts) + "}");
		UILabel label = go.GetComponent<UILabel>();
		if (label != null && label.enabled) text.Append(" \"" + label.text + "\"");
		UISprite sprite = go.GetComponent<UISprite>();
		if (sprite != null && sprite.enabled) text.Append(" [sprite " + sprite.spriteName + "]");
		Animator animator = go.GetComponent<Animator>();
		if (animator != null && animator.hostState.Length > 0) text.Append(" <" + animator.hostState + ">");
		Camera camera = go.GetComponent<Camera>();
		if (camera != null && camera.enabled) text.Append(" (field of view " + camera.fieldOfView + ")");
		CriManaMovieMaterial movie = go.GetComponent<CriManaMovieMaterial>();
		if (movie != null && movie.player.status == CriMana.Player.Status.Playing) text.Append(" [movie playing]");
		return text.ToString();
	}

	// `click NAME [N]`: the UI control NAME is clicked: a Button raises onClick, a Toggle flips, a Dropdown picks option N.
	// As in Unity's event system, an exception in a listener is logged.
	public static void Click(string name, int option)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) { Console.Error.WriteLine("Player: no active object " + name); return; }
		try
		{
			Button button = go.GetComponent<Button>();
			if (button != null) button.onClick.Invoke();
			Toggle toggle = go.GetComponent<Toggle>();
			if (toggle != null) toggle.isOn = !toggle.isOn;
			Dropdown dropdown = go.GetComponent<Dropdown>();
			if (dropdown != null) dropdown.value = option;
		}
		catch (Exception e) { Debug.LogException(e); }
	}
}
