/*
 * On click, calls AdmobVNTIS._showBanner and then Toast.showText with a short fixed message.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {
	void OnMouseDown() {
		AdmobVNTIS._showBanner();
		Toast.showText("You've just clicked showBanner", Toast.LENGTH_SHORT);
	}
}
