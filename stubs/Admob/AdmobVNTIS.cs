// Stand-in for the AdMob ad plugin (banner and interstitial): no ad is served; it keeps and logs what
// it is told, and an interstitial shown opens at once.
using System;
using UnityEngine;

public class AdmobVNTIS {
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	static AdmobVNTIS instancia = new AdmobVNTIS();
	public bool bannerVisible;
	public float margenX;
	public float margenY;
	public Rules[] reglas = new Rules[0];

	public static AdmobVNTIS _get() {
		return instancia;
	}

	public static void _showBanner() {
		instancia.bannerVisible = true;
		Debug.Log("Admob: banner visible");
	}

	public static void _hideBanner() {
		instancia.bannerVisible = false;
		Debug.Log("Admob: banner oculto");
	}

	public void setMargins(float x, float y) {
		margenX = x;
		margenY = y;
		Debug.Log("Admob: margenes " + x + ", " + y);
	}

	public void setRules(Rules[] rules, int count) {
		reglas = rules[..count];
		Debug.Log("Admob: reglas " + string.Join(", ", reglas));
	}
}

public class AdmobVNTIS_Interstitial {
	static AdmobVNTIS_Interstitial instancia = new AdmobVNTIS_Interstitial();
	public event Action OnAdOpened;

	public static AdmobVNTIS_Interstitial _get() {
		return instancia;
	}

	public static void _showInterstitialImmediately() {
		Debug.Log("Admob: intersticial abierto");
		if (instancia.OnAdOpened != null) instancia.OnAdOpened();
	}
}
