/*
 * Waits for the PersonajeHaMuerto notification, then replaces whatever the object's AudioSource
 * was playing with the Explosion clip played once. It also shows the banner ad and turns on the
 * game-over camera object.
 */
using UnityEngine;

public class ActivarGameOver : MonoBehaviour {

	public GameObject camaraGameOver;
	public AudioClip Explosion;

	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
	}

	void PersonajeHaMuerto(Notification notificacion){
		AudioSource fuenteAudioP = GetComponent<AudioSource> ();
		fuenteAudioP.Stop ();
		fuenteAudioP.clip = Explosion;
		fuenteAudioP.loop =  false;
		fuenteAudioP.Play();
		AdmobVNTIS._showBanner();
		camaraGameOver.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
