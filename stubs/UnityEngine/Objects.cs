// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): objects live in the host's scene (Host.cs), scripts are
// found and called by reflection, and a destroyed object compares equal to null as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		internal string objectName = "";

		public string name
		{
			get
			{
				Component c = this as Component;
				return (object)c != null && (object)c.owner != null ? c.owner.objectName : objectName;
			}
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) Host.destroyQueue.Add(obj);
		}

		/// <summary>
		/// Only components are searched, so asking for typeof(GameObject) gives null here, where
		/// Unity would return a GameObject.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Host.objects.ToArray())
			{
				if (go.destroyed) continue;
				Component c = go.Find(type);
				if (c != null) return c;
			}
			return null;
		}

		internal static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Unity's ToString adds the type in brackets after the name. This stub gives the name
		/// alone.
		/// </summary>
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal string tagValue = "Untagged";
		Transform ownTransform;

		public GameObject(string name)
		{
			objectName = name;
			Host.objects.Add(this);
			ownTransform = (Transform)AddComponent(typeof(Transform));
		}

		/// <summary>
		/// The tag has no setter here, unlike Unity's GameObject.tag.
		/// </summary>
		public string tag { get { return tagValue; } }

		public Transform transform { get { return ownTransform; } }

		public Renderer renderer { get { return (Renderer)Find(typeof(Renderer)); } }

		/// <summary>Adds what [RequireComponent] asks for first; a script starts in the next frame.</summary>
		public Component AddComponent(Type type)
		{
			// No script method runs during this call. On an active object, Unity calls Awake and
			// OnEnable before AddComponent returns.
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (Find(r.type) == null) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>
		/// Only an exact whole-name match is tried. Unity also accepts a path with slashes and
		/// skips inactive objects.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
				if (!go.destroyed && go.objectName == name) return go;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		/// <summary>
		/// Calls the method of that name on every script of the object: a method with no parameter
		/// is called even when a value is sent, and one that returns IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Host.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Calls the method of that name on every script of the object; false when none has it.</summary>
		internal bool Deliver(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				MethodInfo m = mb == null ? null : Host.Method(mb.GetType(), methodName, value);
				if (m == null) continue;
				received = true;
				mb.Call(m, value);
			}
			return received;
		}

		internal Component Find(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }

		public Component GetComponent(Type type) { return owner.Find(type); }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		/// <summary>This object's components first, then its children's, depth first.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			Collect(transform, type, found);
			return found.ToArray();
		}

		static void Collect(Transform t, Type type, List<Component> found)
		{
			foreach (Component c in t.owner.components)
				if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in t.children) Collect(child, type, found);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>
		/// Setting enabled only stores the flag here. Unity also calls OnEnable or OnDisable when
		/// the value changes.
		/// </summary>
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == (object)this); }

		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName); }

		/// <summary>Runs the routine up to its first yield now, then on from frame to frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this };
			if (Host.Step(c)) Host.coroutines.Add(c);
			return c;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

		public static void print(object message) { Debug.Log(message); }

		internal void Call(MethodInfo m, object value)
		{
			try
			{
				object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
				IEnumerator routine = m.Invoke(this, args) as IEnumerator;
				if (routine != null) StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Host.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + GetType().Name + "." + m.Name);
			}
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		Quaternion localRotation = Quaternion.identity;

		internal Transform() { }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if ((object)parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if ((object)value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return (object)parentTransform == null ? this : parentTransform.root; } }

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position
		{
			get { return (object)parentTransform == null ? local : parentTransform.TransformPoint(local); }
			set { local = (object)parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return (object)parentTransform == null ? localRotation : Quaternion.Multiply(parentTransform.rotation, localRotation); }
			set { localRotation = (object)parentTransform == null ? value : Quaternion.Multiply(parentTransform.rotation.Inverse(), value); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return Quaternion.Rotate(rotation, Vector3.forward); } }
		public Vector3 up { get { return Quaternion.Rotate(rotation, Vector3.up); } }

		public void Rotate(Vector3 eulerAngles) { localRotation = Quaternion.Multiply(localRotation, Quaternion.Euler(eulerAngles)); }

		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }

		public void LookAt(Transform target, Vector3 worldUp) { rotation = Quaternion.LookRotation(target.position - position, worldUp); }

		public Vector3 TransformDirection(Vector3 direction) { return Quaternion.Rotate(rotation, direction); }
		public Vector3 InverseTransformDirection(Vector3 direction) { return Quaternion.Rotate(rotation.Inverse(), direction); }
		/// <summary>
		/// No scale is kept, so points are only rotated and offset. Unity's TransformPoint also
		/// applies the transform's scale.
		/// </summary>
		public Vector3 TransformPoint(Vector3 p) { return position + Quaternion.Rotate(rotation, p); }
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p) { return Quaternion.Rotate(rotation.Inverse(), p - position); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal int resumeFrame;
		internal float resumeAt;

		internal Coroutine() { }
	}

	public sealed class AsyncOperation : YieldInstruction
	{
		internal AsyncOperation() { }
	}
}
