/*
 * Each frame adds a relative force and pins horizontal velocity to x; touching Player posts
 * quitarVidas with 5 and destroys the grenade.
 */
using UnityEngine;

public class Granada : MonoBehaviour {

	int unidades = 5; 
	float x = -3f;
	float y = 320f;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2 (x, y));
		// After the first frame y holds the current vertical velocity, so later forces use it
		// rather than 320.
		y = GetComponent<Rigidbody2D>().velocity.y;  
		GetComponent<Rigidbody2D>().velocity = new Vector2(x, GetComponent<Rigidbody2D>().velocity.y);
		y = GetComponent<Rigidbody2D>().velocity.y;

	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player") {
			NotificationCenter.DefaultCenter ().PostNotification (this, "quitarVidas",unidades );
			Destroy (this.gameObject);
		} 
	}

}
