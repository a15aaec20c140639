/*
 * Moves its body left at a constant -0.8 horizontal speed each physics step while keeping vertical
 * velocity. PersonajeHaMuerto sets the speed to zero once and sets fin, so FixedUpdate stops
 * overriding it.
 */
using UnityEngine;

public class TanqueEneFin : MonoBehaviour {

	private bool fin = false;
	private float fuerzaX = -0.8f;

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
		fuerzaX = 0f;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
	}
}
