/*
 * Moves a weapon crate left at 1.9 per second, with vertical motion left to physics. A hit from a
 * collider tagged balaTanque posts "numeroDeArma" with 3, which ControlarPersonaje stores as
 * armaActual, then "tiempoEsperaArma" with 0.2 as a float. It then spawns the effect and removes
 * itself.
 */
using UnityEngine;

public class disparoMulCaja : MonoBehaviour {

    float y;
    public GameObject efectoCaja;
    float x = -1.9f;
    int arma =3;
    float tiempoArma = 0.2f;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2(x, y));
        y = GetComponent<Rigidbody2D>().velocity.y;
        // Overwriting x each frame keeps the drift steady whatever the force adds.
        GetComponent<Rigidbody2D>().velocity = new Vector2(x, GetComponent<Rigidbody2D>().velocity.y);
        y = GetComponent<Rigidbody2D>().velocity.y;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "balaTanque")
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "numeroDeArma", arma);
            NotificationCenter.DefaultCenter().PostNotification(this, "tiempoEsperaArma", tiempoArma);
            Instantiate(efectoCaja, this.transform.position, Quaternion.identity);
            Destroy(gameObject);

        }
    }
}
