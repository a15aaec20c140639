using UnityEngine;

/// <summary>
/// Message passed to observers; receivers here cast data to int, so senders must box an int.
/// </summary>
public class Notification
{
	// Reference to the object sending the notification
	public Component sender;
	
	// The name of the notification
	public string name;
	
	// Optional data for the notification. You may want to constrain its type
	// if valid data can really be any object at all.
	public object data;
	
	// Creates a new notification
	public  Notification ( Component aSender, string aName)
	{
		sender = aSender;
		name = aName;
		// Observers that cast data must only receive the overload with data.
		data = null;
	}
	
	// Creates a new notification with attached data
	public  Notification( Component aSender, string aName, object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
