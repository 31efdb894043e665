// The start: plays the Unity player's part. It starts the boot scene (a GameObject with
// FirstLoadingLevel), then reads one command a line from standard input and runs frames at a
// fixed step (Host.FrameStep) for `touch` and `wait`. No scene files exist: `add` and `set` put
// a scene's objects and their wiring in by hand. PlayerPrefs last in PlayerPrefs.txt in the
// working folder.
using System;
using System.Globalization;
using System.Reflection;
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
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException || e is InvalidCastException || e is MissingMethodException)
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
			case "set": Set(Named(w[1]), Script(w[2]), w[3], w[4..]); break;
			case "touch": Host.Touch(Number(w[1]), Number(w[2]), Enum.Parse<TouchPhase>(w[3], true), w.Length > 4 ? (int)Number(w[4]) : 0); Host.Frame(); break;
			case "tilt": Host.Tilt(Number(w[1])); break;
			case "enter": Host.Enter(Named(w[1])); break;
			case "exit": Host.Exit(Named(w[1])); break;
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

	static Type Script(string name)
	{
		Type type = typeof(FirstLoadingLevel).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name) ?? typeof(GameObject).Assembly.GetType(name);
		if (type == null) throw new ArgumentException("no script " + name);
		return type;
	}

	/// <summary>NAME, or PARENT/NAME for a child of the scene object PARENT.</summary>
	static void Add(string path, string[] scripts)
	{
		int slash = path.LastIndexOf('/');
		Transform parent = slash < 0 ? null : Named(path.Substring(0, slash)).transform;
		GameObject go = Host.Add(path.Substring(slash + 1), Array.ConvertAll(scripts, Script));
		if (parent != null) go.transform.parent = parent;
	}

	/// <summary>A public field or property of that object's script or engine part, as a scene file sets it.</summary>
	static void Set(GameObject go, Type part, string member, string[] values)
	{
		Component c = go.transform.GetComponent(part);
		if (c == null) throw new ArgumentException(go.name + " has no " + part.Name);
		FieldInfo field = part.GetField(member);
		PropertyInfo property = field == null ? part.GetProperty(member) : null;
		if (field != null) field.SetValue(c, Value(field.FieldType, values));
		else if (property != null) property.SetValue(c, Value(property.PropertyType, values));
		else throw new ArgumentException(part.Name + " has no " + member);
	}

	/// <summary>A number, true/false or text; several numbers for a Vector3, Rect or Color; scene objects by name, several for an array.</summary>
	static object Value(Type type, string[] values)
	{
		if (type.IsArray)
		{
			Array items = Array.CreateInstance(type.GetElementType(), values.Length);
			for (int i = 0; i < values.Length; i++) items.SetValue(Value(type.GetElementType(), new[] { values[i] }), i);
			return items;
		}
		if (type == typeof(GameObject)) return Named(values[0]);
		if (typeof(Component).IsAssignableFrom(type)) return Named(values[0]).transform.GetComponent(type) ?? throw new ArgumentException(values[0] + " has no " + type.Name);
		if (type == typeof(string)) return string.Join(" ", values);
		if (type.IsEnum) return Enum.Parse(type, values[0], true);
		if (type.IsPrimitive) return Convert.ChangeType(values[0], type, CultureInfo.InvariantCulture);
		return Activator.CreateInstance(type, Array.ConvertAll(values, v => (object)Number(v)));
	}
}
