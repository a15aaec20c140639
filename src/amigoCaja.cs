/*
 * Moves a pickup crate left at a fixed 1.9 per second, with vertical motion left to physics. A hit
 * from a collider tagged balaTanque posts "sumarAmigo" with 1 to ControlarPersonaje, spawns the
 * effect and removes the crate.
 */
using UnityEngine;

public class amigoCaja : MonoBehaviour {


    float y;
    public GameObject efectoCaja;
    float x = -1.9f;
    int unidades = 1;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The force uses last frame's vertical speed. The x speed is reset right after, so only y
        // feels it.
        GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2(x, y));
        y = GetComponent<Rigidbody2D>().velocity.y;
        GetComponent<Rigidbody2D>().velocity = new Vector2(x, GetComponent<Rigidbody2D>().velocity.y);
        y = GetComponent<Rigidbody2D>().velocity.y;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "balaTanque")
        {
            
            NotificationCenter.DefaultCenter().PostNotification(this, "sumarAmigo", unidades);
            Instantiate(efectoCaja, this.transform.position, Quaternion.identity);
            Destroy(gameObject);

        }
    }
}
