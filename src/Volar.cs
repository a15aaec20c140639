/*
 * Drives this Rigidbody2D by setting its velocity every frame: it falls left at (-3, -3) until a
 * ground notification switches it to rising at (-3, 3), and a death notification sends it off at
 * (-2, 3).
 */
using UnityEngine;

public class Volar : MonoBehaviour {

	float velocidadY;
	float velocidadX = -3;
	bool toca = false;
	bool PersonajeMuere = false;
	// Use this for initialization
	void Start () {	
		NotificationCenter.DefaultCenter().AddObserver(this, "objetoTocaSuelo");
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
	}

	void Update () {								//movimiento
		// Update sets the falling velocity only before either notification, leaving the rising
		// phase to FixedUpdate.
		if (toca == false && PersonajeMuere == false) {
			velocidadY = -3;
			GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadX, velocidadY);
		}
		if(PersonajeMuere ==true ){
			GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadX, velocidadY);
		}
	}
	void FixedUpdate () {							//movimiento
		if (toca == true) {           
			GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadX,velocidadY);
		}
	}

	void objetoTocaSuelo (Notification notificacion)								//rebote con el suelo
	{
		toca = true;
		velocidadY = 3;

	}

	void PersonajeHaMuerto (Notification notificacion)								//Cuando pierdes, el personaje se va volando
	{
		velocidadX = -2;
		velocidadY = 3;
		// Clearing toca stops FixedUpdate from writing velocity, so only the death branch in
		// Update applies.
		toca = false;
		PersonajeMuere = true;
	}

}
