// The host's side of the engine stand-in: the scene's objects, the frame loop (life cycle,
// physics, invokes, coroutines, OnGUI, end-of-frame destroys and scene loads) and what the player
// and the tests use to drive it (touches, tilt, screen size, network state, trigger and collision
// events, what was drawn, the scene loaded, the addresses opened, a reset between tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The real time one frame stands for (the frame rate is fixed).</summary>
		public const float FrameStep = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Touch> nextTouches = new List<Touch>();
		internal static System.Random random = new System.Random(1);
		internal static string pendingLevel;
		internal static int frameCount;
		/// <summary>A GUI.Button took this frame's touch.</summary>
		internal static bool touchUsed;
		static float fixedTime;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal sealed class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float next;
			internal float rate;
		}

		/// <summary>The scene last loaded by Application.LoadLevel.</summary>
		public static string Scene { get; private set; }
		/// <summary>Addresses opened by Application.OpenURL, in order.</summary>
		public static readonly List<string> OpenedUrls = new List<string>();
		/// <summary>Debug.Log lines and engine errors, in order.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Engine errors only: missing receivers and exceptions thrown by scripts.</summary>
		public static readonly List<string> Errors = new List<string>();
		/// <summary>What OnGUI drew in the last frame: "Box: text" or "Button: text", with its rectangle.</summary>
		public static readonly List<KeyValuePair<string, Rect>> Drawn = new List<KeyValuePair<string, Rect>>();
		/// <summary>Told each scene change, address opened and log line as they come.</summary>
		public static Action<string> Output;
		/// <summary>Where PlayerPrefs.Save writes; null keeps them in memory only.</summary>
		internal static string PrefsFile { get; private set; }

		/// <summary>A clean world: no objects, no prefs, time at zero, default screen.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) Remove(go);
			objects.Clear(); destroyQueue.Clear(); invokes.Clear(); coroutines.Clear(); nextTouches.Clear();
			OpenedUrls.Clear(); Log.Clear(); Errors.Clear(); Drawn.Clear();
			PlayerPrefs.values.Clear();
			random = new System.Random(1);
			pendingLevel = null; Scene = null; Output = null; PrefsFile = null;
			frameCount = 0; fixedTime = 0;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.fixedDeltaTime = 0.02f;
			Screen.width = 1024; Screen.height = 768;
			Input.touches = new Touch[0]; Input.acceleration = Vector3.zero;
			Application.internetReachability = default(NetworkReachability);
			QualitySettings.level = 0;
			StoreKitGUIManagerEldaza.approvePurchases = false;
			PlayGameServices.calls.Clear(); PlayGameServices.scores.Clear(); PlayGameServices.achievements.Clear();
		}

		/// <summary>PlayerPrefs are read from that file now and written to it on each Save.</summary>
		public static void UsePrefsFile(string path)
		{
			PrefsFile = path;
			if (File.Exists(path)) PlayerPrefs.Load(path);
		}

		/// <summary>
		/// The scene's name, each enabled GUIText's text, each enabled GUITexture's texture and
		/// pixel inset, each AudioSource, Rigidbody, Renderer, Cloth and Detonator, what OnGUI
		/// drew, the PlayerPrefs, what the leaderboard service was sent, and the quality level.
		/// </summary>
		public static List<string> Describe()
		{
			List<string> lines = new List<string> { "current scene: " + Scene };
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
				{
					string name = " " + go.objectName + ": ";
					switch (c)
					{
						case GUIText label when label.enabled: lines.Add("text" + name + label.text); break;
						case GUITexture image when image.enabled: lines.Add("texture" + name + Named(image.texture) + " " + image.pixelInset); break;
						case AudioSource sound: lines.Add("audio" + name + (sound.playing ? "playing " : "stopped ") + Named(sound.clip) + " volume " + sound.volume.ToString("F2")); break;
						case Rigidbody body: lines.Add("body" + name + "at " + body.transform.position + " speed " + body.velocity.magnitude.ToString("F1")); break;
						case Renderer shown: lines.Add("renderer" + name + Named(shown.material.mainTexture) + (shown.enabled ? " shown" : " hidden")); break;
						case Cloth cloth: lines.Add("cloth" + name + (cloth.enabled ? "on" : "off")); break;
						case Detonator blast: lines.Add("detonator" + name + "went off " + blast.explosions + " times, at " + blast.transform.position); break;
					}
				}
			foreach (KeyValuePair<string, Rect> d in Drawn) lines.Add("gui " + d.Key.Replace("\n", " ") + " " + d.Value);
			List<string> keys = new List<string>(PlayerPrefs.values.Keys);
			keys.Sort(StringComparer.Ordinal);
			foreach (string key in keys) lines.Add("pref " + key + " = " + Convert.ToString(PlayerPrefs.values[key], System.Globalization.CultureInfo.InvariantCulture));
			foreach (string call in PlayGameServices.calls) lines.Add("service " + call);
			lines.Add("quality level: " + QualitySettings.level);
			return lines;
		}

		static string Named(Object art) { return Object.IsNull(art) ? "none" : art.objectName; }

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		/// <summary>One touch in the next frame, in screen pixels from the bottom left, by the finger of that id (by default its place among the frame's touches).</summary>
		public static void Touch(float x, float y, TouchPhase phase, int fingerId = -1) { nextTouches.Add(new Touch(new Vector2(x, y), phase, fingerId < 0 ? nextTouches.Count : fingerId)); }

		/// <summary>The device's sideways tilt (Input.acceleration.x).</summary>
		public static void Tilt(float x) { Input.acceleration = new Vector3(x, 0, 0); }

		public static void SetOnline(bool online)
		{
			Application.internetReachability = online ? NetworkReachability.ReachableViaLocalAreaNetwork : default(NetworkReachability);
		}

		/// <summary>A trigger entered (or left) on that object's scripts.</summary>
		public static void Enter(GameObject go) { go.Deliver("OnTriggerEnter", null); }

		public static void Exit(GameObject go) { go.Deliver("OnTriggerExit", null); }

		/// <summary>A collision of that object with one tagged <paramref name="tag"/>.</summary>
		public static void Hit(GameObject go, string tag)
		{
			GameObject other = new GameObject(tag);
			other.tagValue = tag;
			go.Deliver("OnCollisionEnter", new Collision(other, go.transform.forward * -1, Vector3.zero));
			Object.Destroy(other);
		}

		public static bool Playing(AudioSource source) { return source.playing; }

		/// <summary>
		/// A GameObject with those scripts in the current scene, as a scene file would hold it:
		/// each empty public Texture, Texture2D or AudioClip field gets a blank placeholder named
		/// after the field, standing in for the missing art.
		/// </summary>
		public static GameObject Add(string name, params Type[] scripts)
		{
			GameObject go = new GameObject(name);
			foreach (Type type in scripts)
			{
				Component c = go.AddComponent(type);
				foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
					if ((f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D) || f.FieldType == typeof(AudioClip)) && f.GetValue(c) == null)
					{
						Object art = f.FieldType == typeof(AudioClip) ? (Object)new AudioClip() : new Texture2D();
						art.objectName = f.Name;
						f.SetValue(c, art);
					}
			}
			return go;
		}

		/// <summary>Runs frames for that much real time.</summary>
		public static void Wait(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f; t += FrameStep) Frame();
		}

		/// <summary>One frame: start new scripts, physics, Update, invokes and coroutines, LateUpdate, OnGUI, then the end of the frame.</summary>
		public static void Frame()
		{
			frameCount++;
			Input.touches = nextTouches.ToArray();
			nextTouches.Clear();
			Time.deltaTime = FrameStep * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> fresh = Scripts(b => !b.awoken);
			foreach (MonoBehaviour b in fresh) b.awoken = true;
			Call(fresh, "Awake", false);
			Call(fresh, "Main", false);
			List<MonoBehaviour> starting = Scripts(b => b.awoken && !b.started && b.enabled);
			foreach (MonoBehaviour b in starting) b.started = true;
			Call(starting, "Start", false);

			float frameDelta = Time.deltaTime;
			fixedTime += frameDelta;
			while (fixedTime >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Call(Running(), "FixedUpdate");
				foreach (GameObject go in objects.ToArray())
				{
					Rigidbody body = go.Find(typeof(Rigidbody)) as Rigidbody;
					if (body != null) body.Step(Time.fixedDeltaTime);
				}
			}
			Time.deltaTime = frameDelta;

			Call(Running(), "Update");
			foreach (Invocation i in invokes.ToArray())
			{
				if (Object.IsNull(i.owner)) { invokes.Remove(i); continue; }
				if (Time.time < i.next) continue;
				if (i.rate > 0) i.next += i.rate; else invokes.Remove(i);
				MethodInfo m = Method(i.owner.GetType(), i.method, null);
				if (m != null) i.owner.Call(m, null);
			}
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (Object.IsNull(c.owner)) { coroutines.Remove(c); continue; }
				if (frameCount < c.resumeFrame || Time.time < c.resumeAt) continue;
				if (!Step(c)) coroutines.Remove(c);
			}
			Call(Running(), "LateUpdate");
			Drawn.Clear();
			touchUsed = false;
			Call(Running(), "OnGUI");
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (Object o in destroyQueue.ToArray()) Remove(o);
			destroyQueue.Clear();
			if (pendingLevel == null) return;
			foreach (GameObject go in objects.ToArray()) Remove(go);
			Scene = pendingLevel;
			pendingLevel = null;
			Say("scene: " + Scene);
		}

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			Component c = o as Component;
			if (c != null)
			{
				if (c is Transform) { Remove(c.owner); return; }
				c.destroyed = true;
				c.owner.components.Remove(c);
				return;
			}
			GameObject go = o as GameObject;
			if (go == null) { o.destroyed = true; return; }
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.owner);
			go.destroyed = true;
			foreach (Component part in go.components) part.destroyed = true;
			Transform parent = go.transform.parent;
			if ((object)parent != null) parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		/// <summary>Advances a coroutine to its next yield; false when it has ended.</summary>
		internal static bool Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext()) return false;
			}
			catch (Exception e)
			{
				LogError(e.GetType().Name + ": " + e.Message + " in a coroutine of " + c.owner.GetType().Name);
				return false;
			}
			object current = c.routine.Current;
			WaitForSeconds wait = current as WaitForSeconds;
			c.resumeFrame = frameCount + 1;
			c.resumeAt = wait != null ? Time.time + wait.seconds : 0;
			return true;
		}

		/// <summary>The method a message of that name reaches: with one parameter when a value is sent and one takes it, else with none.</summary>
		internal static MethodInfo Method(Type type, string name, object value)
		{
			string key = type.FullName + ":" + name + ":" + (value == null ? "" : value.GetType().FullName);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			MethodInfo none = null, one = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 && none == null) none = m;
					else if (ps.Length == 1 && one == null && (value == null || ps[0].ParameterType.IsInstanceOfType(value))) one = m;
				}
			found = value != null ? one ?? none : none ?? one;
			methods[key] = found;
			return found;
		}

		static List<MonoBehaviour> Scripts(Predicate<MonoBehaviour> which)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb.destroyed && which(mb)) found.Add(mb);
				}
			return found;
		}

		static List<MonoBehaviour> Running() { return Scripts(b => b.started && b.enabled); }

		/// <summary>Calls that life-cycle method (without parameters) on each script; whileEnabled skips a script disabled meanwhile.</summary>
		static void Call(List<MonoBehaviour> scripts, string message, bool whileEnabled = true)
		{
			foreach (MonoBehaviour b in scripts)
			{
				if (b.destroyed || (whileEnabled && !b.enabled)) continue;
				MethodInfo m = Method(b.GetType(), message, null);
				if (m != null && m.GetParameters().Length == 0) b.Call(m, null);
			}
		}

		internal static void Say(string line)
		{
			if (Output != null) Output(line);
		}

		internal static void LogError(string message)
		{
			Errors.Add(message);
			Log.Add(message);
			Say("error: " + message);
		}
	}
}
