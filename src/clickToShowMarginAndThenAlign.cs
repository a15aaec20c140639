/*
 * On click, if AdmobVNTIS._get returns an instance, sets margins of 0.1 and 0, then a single
 * ALIGN_PARENT_BOTTOM rule with count 1, and shows a short message.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	void OnMouseDown() {
		AdmobVNTIS nat = AdmobVNTIS._get();
		if( nat != null ) {
			nat.setMargins( 0.1f, 0f );
			nat.setRules( new AdmobVNTIS.Rules[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, 1 );
			Toast.showText("You've just clicked margin&align", Toast.LENGTH_SHORT);
		}
	}
}
