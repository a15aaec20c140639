using UnityEngine;

/// <summary>
/// Sets the body's horizontal speed to a constant 1.1 leftward every physics step, while gravity
/// still controls its vertical speed. On PersonajeHaMuerto it zeroes the horizontal speed once and
/// stops overriding it.
/// </summary>
public class bunkerFin : MonoBehaviour {

	bool fin;
	float fuerzaX=-1.1f; 
	// Use this for initialization
	
	void Start () { 
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
	}
	
	
	void Update () {
		
	}
	void FixedUpdate() {
		if(!fin){
			GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		}
	}
	void PersonajeHaMuerto(Notification notificacion) {
		fuerzaX = 0;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
	}
}
