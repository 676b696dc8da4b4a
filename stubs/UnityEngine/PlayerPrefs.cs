// A stand-in for the Unity engine's PlayerPrefs: keys kept in a small text file, one "key=value" a
// line, so progress lasts between runs. The file is $PLAYERPREFS_FILE, or playerprefs.txt in the
// working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(Path))
						foreach (var line in File.ReadAllLines(Path).Where(l => l.Contains('=')))
							values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(Path, Values.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && int.TryParse(v, out int i) ? i : 0;
		public static float GetFloat(string key) => Values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
		public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Set(key, value.ToString("R", CultureInfo.InvariantCulture));

		public static void DeleteAll()
		{
			Values.Clear();
			File.WriteAllLines(Path, new string[0]);
		}
	}
}
