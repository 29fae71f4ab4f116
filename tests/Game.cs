using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, from a fresh data folder and fresh static state, and
/// plays it as a user does.
/// </summary>
static class Game
{
	public static string Data;
	public static StringWriter Output;
	public static string CounterFile { get { return Path.Combine(Data, "Counter.txt"); } }
	static readonly Dictionary<FieldInfo, object> initial = typeof(GlobalVariable).GetFields(BindingFlags.Public | BindingFlags.Static).ToDictionary(f => f, f => f.GetValue(null));

	public static void Start(string scene = "002", Action setup = null)
	{
		Data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Host.SetDataFolder(Data);
		foreach (var field in initial) field.Key.SetValue(null, field.Value is IList ? Activator.CreateInstance(field.Value.GetType()) : field.Value);
		Console.SetOut(Output = new StringWriter());
		setup?.Invoke();
		Host.SetScreen(720, 1280);
		Scenes.Register();
		Application.LoadLevel(scene);
		Frame();
	}

	/// <summary>
	/// Saved profiles, and the mark that the profile screen was seen before.
	/// </summary>
	public static void Profiles(params string[] lines)
	{
		File.WriteAllLines(CounterFile, lines);
		PlayerPrefs.SetString("diyici", "");
	}

	/// <summary>
	/// Waits for the logo and the start button, and clicks it.
	/// </summary>
	public static void Enter()
	{
		Wait(4f);
		Click("StartButton");
		Frame();
	}

	public static void Wait(float seconds) { Player.Wait(seconds); }
	public static void Frame() { Player.Wait(0f); }
	public static void Click(string name) { Assert.True(Player.Click(name), name); }
	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static bool Shown(string name) { return GameObject.Find(name) != null; }
	public static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
}
