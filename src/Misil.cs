using UnityEngine;

/// <summary>
/// Enemy missile that drifts left and falls. It costs 2 lives when it touches the player.
/// </summary>
public class Misil : MonoBehaviour {
    public AudioClip explosionBomba;
    public GameObject explosion;
    float y;
    int fuerzaEnY;
    float volumen = 1;
    float tiempo = 3;
    float x = -5;
    int unidades = 2;
    bool tocado = false;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        GetComponent<Rigidbody2D>().AddRelativeForce(new Vector2(x, y));
        y = GetComponent<Rigidbody2D>().velocity.y;
        // Horizontal speed is forced to x every frame, so only vertical speed follows physics.
        GetComponent<Rigidbody2D>().velocity = new Vector2(x, GetComponent<Rigidbody2D>().velocity.y);
        y = GetComponent<Rigidbody2D>().velocity.y;

        // Caps the fall at 10 units per second.
        if (y < -10)
        {
            fuerzaEnY = -10; //máxima bajada
            GetComponent<Rigidbody2D>().velocity = new Vector2(x, fuerzaEnY);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" && !tocado)
        {
            tocado = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "quitarVidas", unidades);
            AudioSource.PlayClipAtPoint(explosionBomba, Camera.main.transform.position, volumen);
            // Removed after tiempo seconds instead of at once, so later touches cost nothing; this
            // path spawns no explosion.
            Destroy(gameObject, tiempo);

        }
        else if (other.tag == "Suelo")
        {
            Instantiate(explosion, this.transform.position, Quaternion.identity);
            Destroy(gameObject);

        }

       
        
    }
}
