/*
 * Moves a pickup diagonally down and left until it touches something tagged Suelo, then moves it
 * only left. Touching the Player posts darVidas with 20 units, plays a sound and removes the
 * pickup, and PersonajeHaMuerto freezes it in place.
 */
using UnityEngine;

public class Paracaidas : MonoBehaviour {
	
	float velocidadX=-3;
	float velocidadY=-3;
	bool tocaSuelo;
	int unidades=20;
	public AudioClip llenarVida;
	float volumen=1.0f;
	float tiempo=4.0f;

	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto" );
	}
	
	// Update is called once per frame
	void Update () {
		if (!tocaSuelo) {
			GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadX, velocidadY);
		}


	}
	void FixedUpdate() {
		if (tocaSuelo) {
			// Keeping velocidadY at 0 also keeps the Update branch from bringing back the downward
			// speed if it ever runs again.
			velocidadY = 0;
			GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadX, velocidadY);
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Suelo") {
			NotificationCenter.DefaultCenter().PostNotification(this, "objetoTocaSuelo" );
			tocaSuelo=true;
		}
		if(other.tag == "Player"){
			NotificationCenter.DefaultCenter().PostNotification(this, "darVidas",unidades);
			AudioSource.PlayClipAtPoint(llenarVida, Camera.main.transform.position, volumen);
			// Deactivating the object right away stops it from colliding again, and the object
			// itself is destroyed tiempo seconds later.
			gameObject.SetActive(false);
			Destroy(gameObject,tiempo);

		}
	}

	void PersonajeHaMuerto(Notification notificacion) {
		velocidadX = 0;
		velocidadY=0;
	}
}
