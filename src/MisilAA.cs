/*
 * Moves a projectile along a fixed line taken once in Start from the component on "Tanque": the
 * mouse point minus the tank position, with 1.5 added to x. Each frame it moves along that line by
 * a speed picked from distanciaX bands, so its speed does not change after spawn. A trigger with
 * any collider tagged outside the listed tags posts "aplicarDanoArma" with 1 and destroys it.
 */
using UnityEngine;

public class MisilAA : MonoBehaviour {

    public Vector3 pointShooter;
    public Vector3 coorTanque;

    private ControlarPersonaje coordenadasTouch;
    private ControlarPersonaje coordenadasTanque;

    public float distanciaX;
    private float speed = 1.3f;
    private float speed2 = 1.8f;
    private float speed3 = 3f;
    private float cteDistanciaCanonTanque = 3f;
    private int dano = 1;

    // Use this for initialization
    void Start() {
        // Both fields hold the same component; Find runs once, so the aim is a snapshot.
        coordenadasTouch = GameObject.Find("Tanque").GetComponent<ControlarPersonaje>();
        coordenadasTanque = GameObject.Find("Tanque").GetComponent<ControlarPersonaje>();


        pointShooter = coordenadasTouch.puntero;
        coorTanque = coordenadasTanque.coordeTanque;
    }

    // Update is called once per frame
    void Update() {
        // Uses the tank's absolute x, while the move below uses the signed x.
        distanciaX = pointShooter.x - Mathf.Abs(coorTanque.x);

        if (distanciaX > -4)
        {
            // Example: mouse (5,3), tank (-2,-1) gives distanciaX 3, so step (8.5,4) times 1.3 per
            // second. Translate works in local axes, so a rotated spawn turns the path.
            transform.Translate(((pointShooter.x - coorTanque.x+(cteDistanciaCanonTanque)/2) * speed) * Time.deltaTime,   ((pointShooter.y - coorTanque.y) * speed) * Time.deltaTime, 0);
        }

        if ((distanciaX < -6) && (distanciaX >= -8))
        {
            transform.Translate(((pointShooter.x - coorTanque.x+(cteDistanciaCanonTanque)/2) * speed2) * Time.deltaTime,   ((pointShooter.y - coorTanque.y) * speed2) * Time.deltaTime, 0);

        }

        // Exactly -4 matches neither step. Below -6 down to -8, the speed2 and speed3 steps both apply.
        if (distanciaX < -4)
        {
            // From -6 up to -4 only this step runs, and below -8 too.
            transform.Translate(((pointShooter.x - coorTanque.x+(cteDistanciaCanonTanque)/2) * speed3) * Time.deltaTime,   ((pointShooter.y - coorTanque.y) * speed3) * Time.deltaTime, 0);
            
        }
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag != "Untagged" && other.tag != "Player" && other.tag != "Suelo" && other.tag != "Montana")
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "aplicarDanoArma", dano);
            Destroy(gameObject);
        }



    }
}
