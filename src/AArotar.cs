/*
 * Turns the turret on a left click once tiempoCrono is past 0.5 s. It takes the mouse world point
 * plus the rigidbody's absolute x and y, and turns only when that point lies more than 2 from the
 * origin at over 23 degrees. Angles of shots that fire are stored by shot count, so each turn is
 * relative to the last one, and each shot posts "DispararAA". PersonajeHaMuerto stops and zeroes
 * the timer, so no later click passes the gate.
 */
using UnityEngine;

public class AArotar : MonoBehaviour {

    private Vector3 punteroCanon; 
    private Vector3 coordeTanqueCanonAA; 
    private float angulo; 
    private float anguloGrados; 
    private float DeltaAnguloGrados; 
    private int pinchado;
    private float radio;

    /// <summary>
    /// Starts at 4 so the first click can fire at once; each shot resets it to 0.
    /// </summary>
    private float tiempoCrono = 4f;
    float[] anguloArray = new float[4000000];

    private bool corriendo = true; 

	// Use this for initialization
	void Start () {
        NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
	}

    void FixedUpdate()
    {

        if (corriendo)
        {
            tiempoCrono = tiempoCrono + Time.deltaTime;
        }
    }

    // Update is called once per frame
    void Update() {
        punteroCanon = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        coordeTanqueCanonAA = GetComponent<Rigidbody2D>().position;


        if (Input.GetMouseButtonDown(0) && tiempoCrono > 0.5f)
        {
            angulo = Mathf.Atan2(punteroCanon.y + Mathf.Abs(coordeTanqueCanonAA.y), 
                punteroCanon.x + Mathf.Abs(coordeTanqueCanonAA.x));
            anguloGrados = angulo * 180 / Mathf.PI;
            // Written before the checks, but pinchado only grows on a shot, so a rejected click's
            // angle is overwritten by the next click.
            anguloArray[pinchado] = anguloGrados;
            DeltaAnguloGrados = anguloArray[pinchado];
            radio = Mathf.Sqrt(Mathf.Pow((punteroCanon.x + Mathf.Abs(coordeTanqueCanonAA.x)), 2) + Mathf.Pow((punteroCanon.y + Mathf.Abs(coordeTanqueCanonAA.y)), 2));
            
            if (pinchado == 0 && radio > 2 && anguloGrados > 23)
            {
                transform.RotateAround(coordeTanqueCanonAA, new Vector3(0, 0, -1), -DeltaAnguloGrados); 
                pinchado = pinchado + 1;
                NotificationCenter.DefaultCenter().PostNotification(this, "DispararAA");
                tiempoCrono = 0;
            }
            else if (radio > 2 && anguloGrados > 23)
            {

                // Example: last shot 40 degrees, now 60, gives -20; turning -20 about (0,0,-1)
                // adds 20 counter-clockwise, so the total turn matches the latest angle.
                DeltaAnguloGrados = anguloArray[pinchado -1] - anguloArray[pinchado];
                transform.RotateAround(coordeTanqueCanonAA, new Vector3(0, 0, -1), DeltaAnguloGrados); 
                pinchado = pinchado + 1;
                NotificationCenter.DefaultCenter().PostNotification(this, "DispararAA");

                tiempoCrono = 0;
            }
        }
    }

    void PersonajeHaMuerto(Notification notificacion)
    {
        corriendo = false;
        tiempoCrono = 0;
    }
}
