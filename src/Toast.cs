/*
 * Passes a message and duration code to a new Android Java object of class admob.admob.
 */
using UnityEngine;

public class Toast {
	public static int LENGTH_SHORT = 0;
	public static int LENGTH_LONG = 1;
	public static void showText( string message, int duration ) {
		new AndroidJavaObject("admob.admob", message, duration ); 
	}
}
