// The start: plays the Unity player's part. It starts the boot scene (a GameObject with
// FirstLoadingLevel), then reads one command a line from standard input and runs frames at a
// fixed step (Host.FrameStep) for `touch` and `wait`. No scene files exist: `add` puts a
// scene's objects in by hand. PlayerPrefs last in PlayerPrefs.txt in the working folder.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		Host.Reset();
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--screen")
			{
				string[] size = args[i + 1].Split('x');
				Host.SetScreen(int.Parse(size[0]), int.Parse(size[1]));
			}
		Host.Output = Console.WriteLine;
		Host.UsePrefsFile("PlayerPrefs.txt");
		Add("Boot", new[] { "FirstLoadingLevel" });
		Host.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			try
			{
				Run(w);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException)
			{
				Console.WriteLine("? " + line + " (" + e.Message + ")");
			}
		}
		PlayerPrefs.Save();
		return 0;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "add": Add(w[1], w[2..]); break;
			case "touch": Host.Touch(Number(w[1]), Number(w[2]), Enum.Parse<TouchPhase>(w[3], true)); Host.Frame(); break;
			case "tilt": Host.Tilt(Number(w[1])); break;
			case "enter": Host.Enter(Named(w[1])); break;
			case "hit": Host.Hit(Named(w[1]), w[2]); break;
			case "wait": Host.Wait(Number(w[1])); break;
			case "online": Host.SetOnline(true); break;
			case "offline": Host.SetOnline(false); break;
			case "show": foreach (string s in Host.Describe()) Console.WriteLine(s); break;
			default: Console.WriteLine("? " + string.Join(" ", w)); break;
		}
	}

	static GameObject Named(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no object " + name);
		return go;
	}

	static void Add(string name, string[] scripts)
	{
		Type[] types = new Type[scripts.Length];
		for (int i = 0; i < scripts.Length; i++)
		{
			types[i] = typeof(FirstLoadingLevel).Assembly.GetType(scripts[i]) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + scripts[i]) ?? typeof(GameObject).Assembly.GetType(scripts[i]);
			if (types[i] == null) throw new ArgumentException("no script " + scripts[i]);
		}
		Host.Add(name, types);
	}
}
