// Small working replacement for the community script NotificationCenter (not this game's code):
// observers register for a notification name; posting it sends that message to each live observer.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter
{
	static NotificationCenter defaultCenter;
	readonly Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter
	{
		get
		{
			if (defaultCenter == null) defaultCenter = new NotificationCenter();
			return defaultCenter;
		}
	}

	public void AddObserver(Component observer, string name)
	{
		List<Component> list;
		if (!observers.TryGetValue(name, out list)) observers[name] = list = new List<Component>();
		if (!list.Contains(observer)) list.Add(observer);
	}

	public void PostNotification(Component sender, string name)
	{
		List<Component> list;
		if (!observers.TryGetValue(name, out list)) return;
		list.RemoveAll(o => o == null);
		foreach (Component observer in list.ToArray()) observer.SendMessage(name);
	}
}
