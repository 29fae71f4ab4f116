using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, from a fresh data folder and fresh static state.
/// </summary>
static class Game
{
	public static string Data;
	public static StringWriter Output;

	public static void Start(string scene = "002", int width = 720, int height = 1280, Action setup = null)
	{
		Data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Host.SetDataFolder(Data);
		typeof(GlobalVariable).TypeInitializer.Invoke(null, null);
		Console.SetOut(Output = new StringWriter());
		setup?.Invoke();
		Host.SetScreen(width, height);
		Scenes.Register();
		Application.LoadLevel(scene);
		Player.Wait(0f);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
}
