/*
 * On click, if AdmobVNTIS._get returns an instance, sets its margins to 0.3 and 0.3 and shows a
 * short message.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	void OnMouseDown() {
		AdmobVNTIS nat = AdmobVNTIS._get();
		if( nat != null ) {
			nat.setMargins( 0.3f, 0.3f );
			Toast.showText("You've just clicked margin", Toast.LENGTH_SHORT);
		}
	}
}
