/*
 * Holds its horizontal velocity at -5.1 every physics step, keeping vertical velocity. On
 * PersonajeHaMuerto it sets -6.1 once and sets fin, so FixedUpdate stops reapplying speed
 * afterwards.
 */
using UnityEngine;

public class avionCaido : MonoBehaviour {

	private bool fin = false;
	private float fuerzaX = -5.1f;

	void Start () {
		NotificationCenter.DefaultCenter ().AddObserver (this, "PersonajeHaMuerto");
	}

	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate() {
		if (!fin) {
			GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		}
	} 

	void PersonajeHaMuerto(Notification notificacion){
		fuerzaX = -6.1f;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
	}

}
