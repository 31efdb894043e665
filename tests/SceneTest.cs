using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean world (no objects, no prefs, time at zero, a 1024x768 screen)
/// and builds the objects a scene would hold.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
	}

	protected static T Add<T>(string name, params Type[] alongside) where T : Component
	{
		Type[] scripts = new Type[alongside.Length + 1];
		alongside.CopyTo(scripts, 0);
		scripts[alongside.Length] = typeof(T);
		return Host.Add(name, scripts).transform.GetComponent<T>();
	}

	/// <summary>A finger put down on the middle of the button and lifted there, a frame each.</summary>
	protected static void Tap(GUITexture button)
	{
		Rect r = button.pixelInset;
		Touch(r.x + r.width / 2, r.y + r.height / 2);
	}

	protected static void Touch(float x, float y)
	{
		Host.Touch(x, y, TouchPhase.Began);
		Host.Frame();
		Host.Touch(x, y, TouchPhase.Ended);
		Host.Frame();
	}

	/// <summary>Presses the GUI button of that caption that OnGUI drew in the last frame.</summary>
	protected static void Press(string caption)
	{
		Rect r = Drawn("Button: " + caption);
		Touch(r.x + r.width / 2, Screen.height - (r.y + r.height / 2));
	}

	protected static Rect Drawn(string what)
	{
		foreach (var d in Host.Drawn)
			if (d.Key == what) return d.Value;
		throw new Xunit.Sdk.XunitException(what + " was not drawn; drawn: " + string.Join(", ", Host.Drawn));
	}

	/// <summary>The store's object: the managers and the billing bridge, as the store scene holds them.</summary>
	protected static GameObject Store()
	{
		return Host.Add("Store", typeof(Management), typeof(ManageTrack), typeof(ManageBike), typeof(ManageDriver), typeof(StoreKitGUIManagerEldaza));
	}

	/// <summary>
	/// A bike rig as a track scene holds it (NormalBike for bikes 1-4, NewBikes for bike 5,
	/// HarleyDavidson for bike 6): the body with its Rigidbody, engine sound and controller, a
	/// centre of mass, and a front and a rear wheel, each with a rendered child.
	/// </summary>
	protected static T Bike<T>() where T : MonoBehaviour
	{
		string name = typeof(T) == typeof(NormalBikeSc) ? "NormalBike" : typeof(T) == typeof(NewBikeSc) ? "NewBikes" : "HarleyDavidson";
		GameObject body = Host.Add(name, typeof(Rigidbody), typeof(AudioSource), typeof(SoundController));
		T controller = (T)body.AddComponent(typeof(T));
		typeof(T).GetField("frontWheels").SetValue(controller, new[] { Part("FrontWheel", body.transform, new Vector3(0, 0.5f, 1)) });
		typeof(T).GetField("rearWheels").SetValue(controller, new[] { Part("RearWheel", body.transform, new Vector3(0, 0.5f, -1)) });
		typeof(T).GetField("centerOfMass").SetValue(controller, Part("CenterOfMass", body.transform, new Vector3(0, 0.3f, 0)));
		return controller;
	}

	static Transform Part(string name, Transform parent, Vector3 at)
	{
		Transform part = new GameObject(name).transform;
		part.parent = parent;
		part.localPosition = at;
		if (name.EndsWith("Wheel"))
		{
			Host.Add(name + "Rim", typeof(MeshRenderer)).transform.parent = part;
		}
		return part;
	}

	protected static void Post(string name, object data = null)
	{
		NotificationCenter.DefaultCenter().PostNotification(null, name, data);
	}
}

/// <summary>Hears the notifications that the track triggers post and no script of the game observes.</summary>
public class Listener : MonoBehaviour
{
	public readonly List<string> heard = new List<string>();

	public void Start()
	{
		foreach (string name in new[] { "LoopAlert", "JumpReady", "JumpDone", "EndOfRoad", "sendReset", "Explode" })
		{
			NotificationCenter.DefaultCenter().AddObserver(this, name);
		}
	}

	public void LoopAlert() { heard.Add("LoopAlert"); }
	public void JumpReady() { heard.Add("JumpReady"); }
	public void JumpDone() { heard.Add("JumpDone"); }
	public void EndOfRoad(Notification n) { heard.Add("EndOfRoad " + n.data); }
	public void sendReset() { heard.Add("sendReset"); }
	public void Explode() { heard.Add("Explode"); }
}
