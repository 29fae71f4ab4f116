using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What a player does to the running scenes: frames, clicks, the Back key, messages from the
/// Android side, and what can be seen.
/// </summary>
public static class Player
{
	public const float Frame = 1f / 60f;

	public static void Run(string line)
	{
		string[] words = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "wait": Wait(float.Parse(words[1])); break;
			case "click": Click(line.Substring(6).Trim()); break;
			case "send": Send(words[1], words[2], words.ElementAtOrDefault(3)); break;
			case "key" when words.Length > 1 && words[1] == "escape": Host.PressKey(KeyCode.Escape); break;
			case "tree": foreach (GameObject root in Host.roots) Tree(root.transform, 0); break;
			case "vars": Vars(); break;
			case null: break;
			default: Console.WriteLine("unknown command: " + line); break;
		}
	}

	/// <summary>
	/// Runs frames of 1/60 s for that many seconds, and at least one.
	/// </summary>
	public static void Wait(float seconds)
	{
		int frames = Math.Max(1, (int)Math.Round(seconds / Frame));
		for (int i = 0; i < frames && !Host.quit; i++) Host.Step(Frame);
	}

	/// <summary>
	/// A click as NGUI gives it: OnClick to the object found, unless its BoxCollider is off.
	/// </summary>
	public static bool Click(string name)
	{
		GameObject go = GameObject.Find(name);
		BoxCollider collider = go?.GetComponent<BoxCollider>();
		if (go == null || (collider != null && !collider.enabled))
		{
			Console.WriteLine("click refused: " + name + (go == null ? " is not found" : " has its BoxCollider off"));
			return false;
		}
		go.SendMessage("OnClick");
		return true;
	}

	public static void Send(string name, string method, string argument = null)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) Console.WriteLine("send refused: " + name + " is not found");
		else go.SendMessage(method, argument);
	}

	static void Tree(Transform t, int depth)
	{
		GameObject go = t.gameObject;
		if (!go.activeSelf) return;
		string line = new string(' ', depth * 2) + go.name;
		if (!t.localPosition.Equals(new Vector3())) line += " pos " + t.localPosition;
		if (!t.localScale.Equals(new Vector3(1f, 1f, 1f))) line += " scale " + t.localScale;
		UILabel label = go.GetComponent<UILabel>();
		if (label != null) line += " label \"" + label.text + "\"";
		BoxCollider collider = go.GetComponent<BoxCollider>();
		if (collider != null && !collider.enabled) line += " collider off";
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null && !audio.enabled) line += " audio off";
		Camera camera = go.GetComponent<Camera>();
		if (camera != null) line += " camera pixelRect " + camera.pixelRect + " aspect " + camera.aspect + " orthographicSize " + camera.orthographicSize;
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++) Tree(t.GetChild(i), depth + 1);
	}

	static void Vars()
	{
		foreach (FieldInfo f in typeof(GlobalVariable).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			object value = f.GetValue(null);
			if (value is IEnumerable list && !(value is string)) value = "[" + string.Join(", ", list.Cast<object>()) + "]";
			Console.WriteLine(f.Name + " = " + value);
		}
	}
}
