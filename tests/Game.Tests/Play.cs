// Test helper: drives the host as a person would, on a PlayerPrefs file of the tests' own.
using System;
using System.IO;
using System.Linq;
using Assets.Scripts;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	static Play() => Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));

	/// <summary>Clears the saved keys, sets the given ones and loads a scene as the host does.</summary>
	protected static void Load(string scene, params (string key, int value)[] prefs)
	{
		Engine.QuitRequested = false;
		Host.Start();
		PlayerPrefs.DeleteAll();
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Engine.Events.Clear();
		Engine.QuitRequested = false;
		Time.timeScale = 1;
		Input.acceleration = Vector3.zero;
		Application.LoadLevel(scene);
		Do("wait 0.2");
	}

	protected static string Do(string command) => Host.Command(command);

	/// <summary>Taps the middle of the last frame's GUI control that shows this text.</summary>
	protected static string Tap(string text)
	{
		var line = GUI.Record.LastOrDefault(l => l.Text == text) ?? throw new InvalidOperationException($"no \"{text}\" in {Application.loadedLevelName}: " + string.Join(", ", GUI.Record));
		return Do($"tap {line.Rect.x + line.Rect.width / 2} {line.Rect.y + line.Rect.height / 2}");
	}

	protected static bool Shows(string text) => GUI.Record.Any(l => l.Text == text);

	protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected static Game_control Game => Find<Game_control>("ScriptControl");
	protected static New_zomb Waves => Find<New_zomb>("ScriptControl");
	protected static New_bonus Bonuses => Find<New_bonus>("ScriptControl");
	protected static Touch_click Ball => Find<Touch_click>("Ball_position");
	protected static Move_control Move => Find<Move_control>("Ball_Visual");

	protected static int Count(string name) => Engine.Objects.Count(g => g.name == name);

	/// <summary>Puts a copy of the prefab on the field at (x, z); it starts on the next frame.</summary>
	protected static GameObject Spawn(Transform prefab, float x, float z) =>
		((Transform)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 85, z), Quaternion.identity)).gameObject;

	/// <summary>A tap on the screen pixel over the field point (x, z).</summary>
	protected static string TapAt(float x, float z)
	{
		var camera = Camera.main.transform.position;
		float k = 2 * Camera.main.orthographicSize / Screen.height;
		return Do($"tap {Screen.width / 2 + (x - camera.x) / k} {Screen.height / 2 - (z - camera.z) / k}");
	}
}
