using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Delivers notifications by name. An observer registers for a name once; a post builds a
/// Notification and sends it by SendMessage to the GameObject of each live observer, so the method
/// named like the notification receives it; an observer without that method ignores it. There is
/// one centre per scene: it lives on a GameObject made on first use, so it goes with the scene,
/// and destroyed observers are dropped.
/// </summary>
[Serializable]
public class NotificationCenter : MonoBehaviour
{
	private static NotificationCenter defaultCenter;

	private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if (!defaultCenter)
		{
			GameObject notificationObject = new GameObject("Default Notification Center");
			defaultCenter = (NotificationCenter)notificationObject.AddComponent(typeof(NotificationCenter));
		}
		return defaultCenter;
	}

	public virtual void AddObserver(object observer, string name)
	{
		if (!observers.ContainsKey(name))
		{
			observers[name] = new List<Component>();
		}
		Component component = (Component)observer;
		if (!observers[name].Contains(component))
		{
			observers[name].Add(component);
		}
	}

	public virtual void PostNotification(object sender, string name)
	{
		Send(new Notification(sender, name));
	}

	public virtual void PostNotification(object sender, string name, object data)
	{
		Send(new Notification(sender, name, data));
	}

	private void Send(Notification notification)
	{
		List<Component> named;
		if (!observers.TryGetValue(notification.name, out named))
		{
			return;
		}
		named.RemoveAll(observer => observer == null);
		foreach (Component observer in named.ToArray())
		{
			observer.gameObject.SendMessage(notification.name, notification, SendMessageOptions.DontRequireReceiver);
		}
	}
}
