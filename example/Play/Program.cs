// The host: builds the scenes, runs frames of 0.02 s and lets a person play by typed commands,
// printing what a device would do (sounds, vibration, opened addresses, quit) as it happens.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>Frames run after a start or a tap so that what it brings on screen has settled.</summary>
	const int Settle = 10;
	const string Usage = "commands: tap X Y | drag X1 Y1 X2 Y2 | tilt X Y | key escape|menu | wait SECONDS | show";

	public static void Main()
	{
		Start();
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Console.Write(Command(line));
	}

	/// <summary>Sets the 800x480 screen and loads the menu.</summary>
	public static void Start()
	{
		Scenes.Register();
		Screen.width = 800;
		Screen.height = 480;
		Application.LoadLevel("Menu");
		Frames(Settle);
	}

	/// <summary>Runs one typed command and returns what it prints.</summary>
	public static string Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		bool numbers(int count) => n.Length == count && !n.Any(float.IsNaN);
		switch (words.FirstOrDefault())
		{
			case "tap" when numbers(2):
				return Drag(n[0], n[1], n[0], n[1]);
			case "drag" when numbers(4):
				return Drag(n[0], n[1], n[2], n[3]);
			case "tilt" when numbers(2):
				Input.acceleration = new Vector3(n[0], n[1], 0);
				return "";
			case "key" when words.Length == 2 && (words[1] == "escape" || words[1] == "menu"):
				Input.Key(words[1]);
				return Frames(1) + Frames(Settle);
			case "wait" when numbers(1):
				return Frames((int)Math.Round(n[0] / 0.02f));
			case "show" when words.Length == 1:
				return Show();
			default:
				return Usage + "\n";
		}
	}

	/// <summary>Presses at the first point (pixels, origin top-left) and releases at the second on the next frame.</summary>
	static string Drag(float x1, float y1, float x2, float y2)
	{
		Input.Press(x1, Screen.height - y1);
		string said = Frames(1);
		Input.Release(x2, Screen.height - y2);
		return said + Frames(1) + Frames(Settle);
	}

	static string Frames(int count)
	{
		string said = "";
		for (int i = 0; i < count && !Engine.QuitRequested; i++)
		{
			string level = Application.loadedLevelName;
			Engine.Frame();
			said += string.Concat(Engine.Events.Select(e => e + "\n"));
			Engine.Events.Clear();
			if (Application.loadedLevelName != level) said += "scene " + Application.loadedLevelName + "\n";
		}
		return said;
	}

	/// <summary>Where an object shows on the screen, in the pixels that tap takes.</summary>
	static string Pixel(GameObject g)
	{
		var camera = Camera.main.transform;
		float k = 2 * Camera.main.orthographicSize / Screen.height;
		Vector3 p = g.transform.position - camera.position;
		return $" ({Screen.width / 2 + p.x / k:F0},{Screen.height / 2 - p.z / k:F0})";
	}

	static string Show()
	{
		var objects = Engine.Objects.Where(g => g.transform.parent == null).GroupBy(g => g.name)
			.Select(g => (g.Count() > 1 ? $"{g.Key} x{g.Count()}" : g.Key) + (g.Key.EndsWith("(Clone)") && g.First().collider != null ? " at" + string.Concat(g.Select(Pixel)) : ""));
		var texts = Engine.Objects.Select(g => g.GetComponent<GUIText>()).Where(t => t != null).Select(t => $"text {t.gameObject.name}: {t.text}\n");
		var ball = GameObject.Find("Ball_position");
		return $"scene {Application.loadedLevelName}\n" + string.Concat(GUI.Record.Select(l => l + "\n")) + string.Concat(texts)
			+ "objects: " + string.Join(", ", objects) + "\n" + (ball == null ? "" : $"ball {ball.transform.position}\n");
	}
}
