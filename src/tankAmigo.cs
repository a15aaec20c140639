using UnityEngine;

/// <summary>
/// Drives a friendly unit right at 1.5 units per second while it spawns a random obj prefab after
/// each random wait between tiempoMin and tiempoMax. PersonajeHaMuerto stops both the movement and
/// the spawning.
/// </summary>
public class tankAmigo : MonoBehaviour {
	
	public GameObject[] obj;

	bool fin;

	public float tiempoMin = 1.0f;
	public float tiempoMax=1.2f;
	float fuerzaX=1.5f;
	
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
		Generar();
	}

	void FixedUpdate() {
		if(!fin){
			GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);	
		}
	}
	
	
	void Update () {
	}

	void PersonajeHaMuerto(Notification notificacion) {
		fuerzaX = 0;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
	}
	
	void Generar (){
		if(!fin){
			Instantiate (obj[Random.Range (0, obj.Length)], transform.position, Quaternion.identity);
			
			// Each call schedules the next one, so setting fin ends the chain at the following
			// call.
			Invoke("Generar", Random.Range(tiempoMin, tiempoMax));
		}
	}

}
