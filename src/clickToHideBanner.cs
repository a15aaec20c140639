/*
 * On click, calls AdmobVNTIS._hideBanner and then Toast.showText with a short fixed message.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {
	void OnMouseDown() {
		AdmobVNTIS._hideBanner();
		Toast.showText("You've just clicked hideBanner", Toast.LENGTH_SHORT);
	}
}
