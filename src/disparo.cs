/*
 * Spawns a shot prefab at this object's position with no rotation whenever one of three
 * notifications arrives, each notification name paired with its own prefab field. Nothing is
 * spawned until Start has registered the observers, and the cannon picks which of the three to
 * post from the tank's current weapon.
 */
using UnityEngine;

public class disparo : MonoBehaviour {

	public GameObject objetoBala;
	public GameObject objetoDisparoGordo;
	public GameObject objetoDisparoMultiple;
	
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "Disparar");				//disparo normal
		NotificationCenter.DefaultCenter().AddObserver(this, "DispararGordo");			//disparo fuerte
		NotificationCenter.DefaultCenter().AddObserver(this, "DispararMultiple");		//disparo multiple
	}

	void FixedUpdate () {
	}

	void Update () {
		
	}

	void Disparar(Notification notificacion)											//crea la instancia
	{
		GameObject.Instantiate (objetoBala, transform.position, Quaternion.identity );
	}

		void DispararGordo(Notification notificacion)									//crea la instancia
	{
		GameObject.Instantiate (objetoDisparoGordo, transform.position, Quaternion.identity );
	}

	void DispararMultiple(Notification notificacion)									//crea la instancia
	{
		GameObject.Instantiate (objetoDisparoMultiple, transform.position, Quaternion.identity );
	}

}
