// Test helper: drives the host as a person would, on a PlayerPrefs file of the tests' own.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	static Play() => Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));

	/// <summary>Clears the saved keys, sets the given ones and loads a scene as the host does.</summary>
	protected static void Load(string scene, params (string key, int value)[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Engine.Events.Clear();
		Engine.QuitRequested = false;
		Time.timeScale = 1;
		Input.acceleration = Vector3.zero;
		Host.Start();
		if (scene != "Menu") { Application.LoadLevel(scene); Host.Command("wait 0.04"); }
	}

	protected static string Do(string command) => Host.Command(command);

	/// <summary>Taps the middle of the last frame's GUI control that shows this text.</summary>
	protected static string Tap(string text)
	{
		var line = GUI.Record.Last(l => l.Text == text);
		return Do($"tap {line.Rect.x + line.Rect.width / 2} {line.Rect.y + line.Rect.height / 2}");
	}

	protected static bool Shows(string text) => GUI.Record.Any(l => l.Text == text);

	protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected static Game_control Game => Find<Game_control>("ScriptControl");
	protected static Touch_click Ball => Find<Touch_click>("Ball_position");

	protected static int Count(string name) => Engine.Objects.Count(g => g.name == name);
}
