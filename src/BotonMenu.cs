using UnityEngine;
using UnityEngine.SceneManagement;
public class BotonMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		AudioSource audio = GetComponent<AudioSource> ();
		// The scene loads one clip length later so the click sound can finish, which needs an
		// AudioSource with a clip.
		audio.Play ();
		Invoke("CargarNivelJuego", audio.clip.length);

	}

	void CargarNivelJuego(){
		SceneManager.LoadScene ("MainScene");

	}
}
