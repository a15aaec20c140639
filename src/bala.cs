/*
 * Projectile whose velocity is reset to (fuerzaX, fuerzaY) every physics step. Hitting Player
 * posts quitarVidas with 1 and destroys it; hitting Montana only destroys it.
 */
using UnityEngine;

public class bala : MonoBehaviour {

	public int fuerzaY = 6;
	public int fuerzaX = 6;
	int unidades = 1; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void FixedUpdate() {
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, fuerzaY);
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player") {
			NotificationCenter.DefaultCenter ().PostNotification (this, "quitarVidas",unidades );
			Destroy (this.gameObject);
		} else  if (other.tag == "Montana") {

			Destroy(this.gameObject);

		} 
	}
}
