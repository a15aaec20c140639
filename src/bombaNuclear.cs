using UnityEngine;

/// <summary>
/// Falling bomb that, on hitting ground, announces the blast, spawns the particles and removes
/// itself.
/// </summary>
public class bombaNuclear : MonoBehaviour {
	public GameObject ExplosionNuclear;  
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other)											//destruye a la bomba cuando toca el suelo y la explosión
	{	
		if (other.tag == "Suelo") {														//si toca el suelo
			// The notification goes out before Destroy, while this object still exists as sender.
			NotificationCenter.DefaultCenter().PostNotification(this, "bombaNuclear");  		//explosión
			GameObject.Instantiate (ExplosionNuclear, transform.position, Quaternion.identity );//instancia las particulas
			Object.Destroy(gameObject);													//destruye la bomba
		}
		
	}
	
}
