// Plays Unity's part for the game's scripts: loads a scene, runs its frames and hands it the
// commands read from standard input, one a line (README lists them).
using System;
using UnityEngine;

string[] size = (args.Length > 1 ? args[1] : "720x1280").Split('x');
Host.SetScreen(int.Parse(size[0]), int.Parse(size[1]));
Host.SetDataFolder(Environment.GetEnvironmentVariable("DATA_FOLDER") ?? "data");
Scenes.Register();
Application.LoadLevel(args.Length > 0 ? args[0] : "002");
Player.Wait(0f);

string line;
while (!Host.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
	Player.Run(line.Trim());
Application.Quit();
