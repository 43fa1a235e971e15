/*
 * Plays the menus and the first level without a window by calling the engine's frame loop
 * directly. It registers the scenes, loads scene 0, then taps one button at a time. After each tap
 * it runs frames for a set time, then prints the resulting state. GameObject.Find only returns
 * active objects in the scene loaded at that moment, so each lookup depends on the taps before it,
 * and the steps must keep this order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts the game on the main menu and plays a short session through it, printing the screen
/// and what each tap changed.
/// </summary>
public static class Program {
	public static void Main()
	{
		Scenes.Register();
		// LoadLevel only marks scene 0 as pending; the scene is built at the start of the next
		// frame, so nothing can be found until the Wait below runs.
		Application.LoadLevel(0);
		// With a 0.05 s step, 0.1 s runs two frames: t is 0.05, then 0.10, and both are below
		// 0.125.
		Scenes.Wait(0.1f);
		Show();

		// The toggles stay hidden until settings is tapped, and Find skips inactive objects, so
		// they are reached through this component's fields instead.
		ButtonTapBehaviour menu = GameObject.Find("menu").GetComponent<ButtonTapBehaviour>();
		Tap("settings", menu.settingButton, 1.5f);
		Console.WriteLine("sound toggle at " + menu.soundToggleButton.transform.position + ", music toggle at " + menu.musicToggleButton.transform.position);
		Tap("sound", menu.soundToggleButton, 0.1f);
		Console.WriteLine("sound pref " + PlayerPrefs.GetInt("sound") + ", sprite " + menu.soundToggleButton.GetComponent<SpriteRenderer>().sprite.name);
		Tap("music", menu.musicToggleButton, 0.1f);
		Console.WriteLine("music pref " + PlayerPrefs.GetInt("music") + ", sprite " + menu.musicToggleButton.GetComponent<SpriteRenderer>().sprite.name + ", music playing " + menu.audio.isPlaying);
		Tap("play", menu.playButton, 1.1f);
		Console.WriteLine("ads initialised " + menu.adsm.initialised + ", UnlockedLevel pref " + PlayerPrefs.GetInt("UnlockedLevel"));
		Show();

		// Only the first level button is active in the selection scene, so Find returns it.
		Tap("level1", GameObject.Find("level1"), 1.1f);
		Console.WriteLine("current level " + StaticVariables.currentLevel);
		Show();

		info objective = GameObject.Find("objective").GetComponent<info>();
		Console.WriteLine("objective screen, paused " + objective.pauser.pause);
		Tap("objective", objective.gameObject, 1f);
		Console.WriteLine("paused " + objective.pauser.pause);
		Show();
		Animator enemy = GameObject.Find("enemy").GetComponent<Animator>();
		Animator crowd = GameObject.Find("crowd").GetComponent<Animator>();
		Console.WriteLine("enemy state " + enemy.GetInteger("MovementState") + ", crowd state " + crowd.GetInteger("MovementState"));
		Tap("fire", objective.fire, 0.5f);
		Console.WriteLine("enemy state " + enemy.GetInteger("MovementState") + ", crowd state " + crowd.GetInteger("MovementState") + ", target hit " + objective.p3.action_camera.target_hit);
		Scenes.Wait(3f);
		Show();
	}

	/// <summary>
	/// A tap is a press frame and a release frame, and DialogButton fires on the release; the wait
	/// then adds its own frames.
	/// </summary>
	static void Tap(string what, GameObject button, float wait)
	{
		Console.WriteLine("> tap " + what);
		Scenes.Tap(button);
		Scenes.Wait(wait);
	}

	// The loaded scene, its active objects and this frame's labels.
	static void Show()
	{
		List<string> names = new List<string>();
		// Only objects active in their hierarchy are listed, so hidden popups and toggles are left
		// out.
		foreach (GameObject go in Engine.Objects)
			if (go.activeInHierarchy)
				names.Add(go.name);
		Console.WriteLine("scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\": " + string.Join(", ", names));
		// Labels holds only the labels recorded by the last frame's OnGUI, because each frame
		// clears them first.
		if (Engine.Labels.Count > 0)
			Console.WriteLine("screen shows: " + string.Join(" ", Engine.Labels));
	}
}
