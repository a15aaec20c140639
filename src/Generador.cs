/*
 * Spawns a randomly chosen prefab from obj at this position, then reschedules itself after a
 * random wait between tiempoMin and tiempoMax. A PersonajeHaMuerto notification sets fin, which
 * ends the chain at the next call.
 */
using UnityEngine;

public class Generador : MonoBehaviour {

	public GameObject[] obj;

	bool fin;

	public float tiempoMin = 1.2f;
	public float tiempoMax=2.2f;

	void Start () {
		Generar();
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");

	}
	void PersonajeHaMuerto(Notification notificacion) {
		fin = true;
	}

	// Update is called once per frame
	void Update () {
	}

	void Generar (){
		if(!fin){
			Instantiate (obj[Random.Range (0, obj.Length)], transform.position, Quaternion.identity);
			Invoke("Generar", Random.Range(tiempoMin, tiempoMax));
		}
	}
}
