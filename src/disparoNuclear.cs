using UnityEngine;

/// <summary>
/// Nuclear bomb crate: drifts left at a fixed x speed and, when hit by a tank bullet, adds one bomb
/// to the stock.
/// </summary>
public class disparoNuclear : MonoBehaviour {

	float y;
	float x = -1.9f;
	public GameObject efectoCaja;
	int unidades = 1;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// x is forced to -1.9 every frame while y keeps whatever vertical speed physics produced.
		GetComponent<Rigidbody2D> ().AddRelativeForce (new Vector2 (x, y));						//Pivote
		y = GetComponent<Rigidbody2D> ().velocity.y;											//conserca el componente y de la velocidad
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (x,GetComponent<Rigidbody2D> ().velocity.y);	//velocidad determinada, mantiene la velocidad en el eje y
		y = GetComponent<Rigidbody2D> ().velocity.y;											//actualiza la velocidad
		
	}
	
	void  OnTriggerEnter2D(Collider2D other)								//cuando toca la bala instancia el efecto de destruir la caja,
	{																		//envía una notificacion con el número de unidades y destruye el gameObject 
		// Only tank bullets collect; other triggers leave the crate in place.
		if (other.tag == "balaTanque") {
			NotificationCenter.DefaultCenter().PostNotification(this, "sumarBombaNuclear", unidades); 			
			
			GameObject.Instantiate (efectoCaja, transform.position, Quaternion.identity);
			Object.Destroy(gameObject);
		}
	}
}
