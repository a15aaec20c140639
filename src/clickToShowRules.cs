/*
 * On click, if AdmobVNTIS._get returns an instance, sets two rules, ALIGN_PARENT_LEFT and
 * CENTER_VERTICAL, passing count 2, then shows a short message.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
	void OnMouseDown() {
		AdmobVNTIS nat = AdmobVNTIS._get();
		if( nat != null ) {
			nat.setRules( new AdmobVNTIS.Rules[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, 2 );
			Toast.showText("You've just clicked rules", Toast.LENGTH_SHORT);
		}
	}
}
