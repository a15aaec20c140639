/*
 * Moves one shot of a multi-shot along a fixed line, the mouse point minus the tank position read
 * once in Start from "Tanque". Each frame it moves along that line by a speed picked from
 * distanciaX, so its speed does not change after spawn. A trigger with any collider tagged outside
 * the listed tags posts "aplicarDanoArma" with 1 and destroys it.
 */
using UnityEngine;

public class misilMultiple : MonoBehaviour {

    public Vector3 pointShooter;
    public Vector3 coorTanque;
    public float angulo;

    private ControlarPersonaje AnguloTouch;
    private ControlarPersonaje coordenadasTouch;
    private ControlarPersonaje coordenadasTanque;

    public float distanciaX;
    private float speed = 1.3f;
    private float speed2 = 1.8f;
    private float speed3 = 3f;
    private int dano = 1;

    // Use this for initialization
    void Start () {

        // All three fields hold the same component, and the values are copied once at spawn.
        coordenadasTouch = GameObject.Find("Tanque").GetComponent<ControlarPersonaje>();
        AnguloTouch = GameObject.Find("Tanque").GetComponent<ControlarPersonaje>();
        coordenadasTanque = GameObject.Find("Tanque").GetComponent<ControlarPersonaje>();


        pointShooter = coordenadasTouch.puntero;
        coorTanque = coordenadasTanque.coordeTanque;
        angulo = AnguloTouch.anguloGrados;
    }
	
	// Update is called once per frame
	void Update () {
        // Example: mouse (-3,2), tank (-2,0) gives -5, so only speed3 runs: step (-1,2) times 3
        // per second.
        distanciaX = pointShooter.x - Mathf.Abs(coorTanque.x);

        if (distanciaX > -4)
        {
            // Translate works in local axes, so a rotated spawn turns this path.
            transform.Translate(((pointShooter.x - coorTanque.x) * speed) * Time.deltaTime, ((pointShooter.y - coorTanque.y) * speed) * Time.deltaTime, 0);
        }

        if ((distanciaX < -6) && (distanciaX >= -8))
        {
            transform.Translate(((pointShooter.x - coorTanque.x) * speed2) * Time.deltaTime, ((pointShooter.y - coorTanque.y) * speed2) * Time.deltaTime, 0);

        }

        // Exactly -4 matches no step. Below -6 down to -8, speed2 and speed3 both add.
        if (distanciaX < -4)
        {
            transform.Translate(((pointShooter.x - coorTanque.x) * speed3) * Time.deltaTime, ((pointShooter.y - coorTanque.y) * speed3) * Time.deltaTime, 0);
            
        }
        
        
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Colliders tagged Untagged, Player, Suelo or Montana pass through; any other tag takes
        // the damage notice.
        if (other.tag != "Untagged" && other.tag != "Player" && other.tag != "Suelo" && other.tag != "Montana")
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "aplicarDanoArma", dano);
            Destroy(gameObject);
        }



    }
}
