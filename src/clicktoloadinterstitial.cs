/*
 * Start subscribes callThisMethodWhenAdOpened to OnAdOpened on the instance from
 * AdmobVNTIS_Interstitial._get, if there is one, so a long message appears when the ad opens.
 * Clicks call _showInterstitialImmediately.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {
	void Start() {
		AdmobVNTIS_Interstitial intr = AdmobVNTIS_Interstitial._get();
		if( intr != null ) {
			intr.OnAdOpened += callThisMethodWhenAdOpened;
		}
	}
	void OnMouseDown() {
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
	}
	void callThisMethodWhenAdOpened() {
		Toast.showText ("this text show when AdOpened", Toast.LENGTH_LONG);
	}
}
