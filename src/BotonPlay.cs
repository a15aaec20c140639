using UnityEngine;
using UnityEngine.SceneManagement;
public class BotonPlay : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The banner shows as soon as this button starts. Loading Pantalla waits one clip length
		// for the click sound.
		AdmobVNTIS._showBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		AudioSource audio = GetComponent<AudioSource> ();
		audio.Play ();
		Invoke("CargarNivelJuego", audio.clip.length);

	}

	void CargarNivelJuego(){
		SceneManager.LoadScene ("Pantalla");

	}
}
