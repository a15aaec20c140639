using UnityEngine;

/// <summary>
/// Sets the object's horizontal speed to 1.9 leftward every physics step and keeps its vertical
/// speed. On PersonajeHaMuerto it zeroes the horizontal speed and stops overriding it.
/// </summary>
public class torretaMuere : MonoBehaviour {

	bool fin;
	float fuerzaX=-1.9f;
	// Use this for initialization
	
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
	}
	
	// Update is called once per frame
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
