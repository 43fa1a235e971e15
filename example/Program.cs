using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts the game: registers the scenes, loads the main menu and prints what the screen holds.
/// </summary>
public static class Program {
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Scenes.Wait(0.1f);
		Show();
	}

	// The loaded scene, its active objects and this frame's labels.
	static void Show()
	{
		List<string> names = new List<string>();
		foreach (GameObject go in Engine.Objects)
			if (go.activeInHierarchy)
				names.Add(go.name);
		Console.WriteLine("scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\": " + string.Join(", ", names));
		if (Engine.Labels.Count > 0)
			Console.WriteLine("screen shows: " + string.Join(" ", Engine.Labels));
	}
}
