using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's message bus: a notification posted under a name calls the method of that name, through
/// SendMessage, on each observer registered under it.
/// </summary>
public class NotificationCenter {

	static NotificationCenter defaultCenter;
	Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter () {
		if (defaultCenter == null) {
			defaultCenter = new NotificationCenter ();
		}
		return defaultCenter;
	}

	public void AddObserver (Component observer, string name) {
		if (!observadores.ContainsKey (name)) {
			observadores[name] = new List<Component> ();
		}
		if (!observadores[name].Contains (observer)) {
			observadores[name].Add (observer);
		}
	}

	public void PostNotification (Component aSender, string aName) {
		PostNotification (aSender, aName, null);
	}

	/// <summary>
	/// Observers that were destroyed are dropped; one added while the post runs waits for the next.
	/// </summary>
	public void PostNotification (Component aSender, string aName, object aData) {
		if (!observadores.ContainsKey (aName)) {
			return;
		}
		Notification notificacion = new Notification (aSender, aName, aData);
		observadores[aName].RemoveAll (observer => !observer);
		foreach (Component observer in observadores[aName].ToArray ()) {
			observer.SendMessage (aName, notificacion);
		}
	}
}
