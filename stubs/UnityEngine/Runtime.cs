// Stand-in for the Unity engine's runtime services (UnityEngine.Time, Screen, Input, Touch,
// PlayerPrefs, Application, QualitySettings, Resources, Random, Debug): the values the host sets,
// PlayerPrefs kept in memory and written to the host's file on Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		readonly Vector2 at;
		readonly TouchPhase touchPhase;
		readonly int finger;

		internal Touch(Vector2 position, TouchPhase phase, int fingerId) { at = position; touchPhase = phase; finger = fingerId; }

		public Vector2 position { get { return at; } }
		public TouchPhase phase { get { return touchPhase; } }
		/// <summary>The finger the host names, or the touch's place among the frame's touches.</summary>
		public int fingerId { get { return finger; } }
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Vector3 acceleration { get; internal set; }

		public static Touch GetTouch(int index) { return touches[index]; }

		/// <summary>No keyboard or joystick on a phone.</summary>
		public static float GetAxis(string axisName) { return 0; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		internal static void SetString(string key, string value) { values[key] = value; }

		/// <summary>Writes the prefs to the host's file, one "key TAB type TAB value" a line.</summary>
		public static void Save()
		{
			if (Host.PrefsFile == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
				lines.Add(kv.Key + "\t" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			File.WriteAllLines(Host.PrefsFile, lines);
		}

		internal static void Load(string file)
		{
			foreach (string line in File.ReadAllLines(file))
			{
				string[] f = line.Split('\t');
				if (f.Length != 3) continue;
				values[f[0]] = f[1] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture) : f[1] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
			}
		}
	}

	public enum NetworkReachability { ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public static class Application
	{
		public static NetworkReachability internetReachability { get; internal set; }

		/// <summary>At the end of the frame every object of the scene goes and the host is told the new scene.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }

		public static void OpenURL(string url)
		{
			Host.OpenedUrls.Add(url);
			Host.Say("url: " + url);
		}
	}

	public static class QualitySettings
	{
		internal static int level;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	}

	public static class Resources
	{
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class Random
	{
		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) { return max <= min ? min : Host.random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Host.Log.Add(line);
			Host.Say("log: " + line);
		}
	}
}
