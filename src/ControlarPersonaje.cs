/*
 * Holds the player tank's state: each frame it records the mouse world point, the rigidbody
 * position and the aim angle, which the missile scripts copy once in their Start. Lives, nuclear
 * bombs, kits and friends change only through notifications whose data is an int, and each change
 * refreshes its TextMesh. quitarVidas posts PersonajeHaMuerto when a hit reaches the remaining
 * lives, and the same component answers it by spawning an explosion and a wreck and deactivating
 * itself. While corriendo is true, FixedUpdate sets horizontal speed to fuerzaX and keeps the
 * vertical speed.
 */
using UnityEngine;

public class ControlarPersonaje : MonoBehaviour {

    public GameObject explosion; 
    public GameObject cocheRoto;

    public AudioClip sonidoPocaVida;

    public TextMesh marcadorVidas;
    public TextMesh marcadorBombasNucleares;
    public TextMesh marcadorKit;
    public TextMesh marcadorAmigo;

    /// <summary>
    /// Public so missiles can read these three on spawn; they hold the values from the last Update.
    /// </summary>
    public Vector3 puntero;
    public Vector3 coordeTanque;
    public float angulo;
    public float anguloGrados;
    public int armaActual;
    private int unidades;
    private int unidadesKit;
    private int unidadesAmigo;

    private float fuerzaX;

    public float volumen = 1f;

    public bool corriendo = true;

    private int vidas = 50;

    public int bombasNucleares = 1;
    public int numeroKit = 1;
    public int numeroAmigo = 1;
    private float tiempoCrono = 4f;

    // Use this for initialization
    void Start()
    {
        // Every handler below is reached by name through these registrations, so a renamed method
        // needs its string changed too.
        NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
        NotificationCenter.DefaultCenter().AddObserver(this, "quitarVidas");
        NotificationCenter.DefaultCenter().AddObserver(this, "darVidas");
        NotificationCenter.DefaultCenter().AddObserver(this, "sumarBombaNuclear");
        NotificationCenter.DefaultCenter().AddObserver(this, "sumarKit");
        NotificationCenter.DefaultCenter().AddObserver(this, "sumarAmigo");
        NotificationCenter.DefaultCenter().AddObserver(this, "restarBombaNuclear");
        NotificationCenter.DefaultCenter().AddObserver(this, "restarKit");
        NotificationCenter.DefaultCenter().AddObserver(this, "restarAmigo");
        NotificationCenter.DefaultCenter().AddObserver(this, "numeroDeArma");
    }


    void Awake()
    {
        
        
        
    }

    void FixedUpdate()
    {

        if (corriendo)
        {
            // Only x is set here; keeping the current y leaves gravity and jumps to the physics
            // engine.
            GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
        }

    }

    void Update() {
        puntero = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        coordeTanque = GetComponent<Rigidbody2D>().position;
        // As in the rotators, the tank's |x| and |y| are added. Example: mouse (3,4), tank
        // (-2,-1) gives atan2(5,5), 45 degrees.
        angulo = Mathf.Atan2(puntero.y + Mathf.Abs(coordeTanque.y), puntero.x + Mathf.Abs(coordeTanque.x));
        anguloGrados = angulo * 180 / Mathf.PI;

        if (Input.GetMouseButtonDown(0) && tiempoCrono > 0.5f)
        {


        }
    }

    void quitarVidas(Notification notificacion)
    {
        // An unboxing cast, so data must be a boxed int or it throws.
        int unidades = (int) notificacion.data;
        if (unidades < vidas)
        {
            vidas = vidas - unidades;
            // Checked after every hit, so each hit that leaves fewer than 5 lives plays the sound
            // again. Example: 6 lives, hit of 2, leaves 4 and plays it.
            if (vidas < 5)
            {
                AudioSource.PlayClipAtPoint(sonidoPocaVida, Camera.main.transform.position, volumen);
            }
        }

        else if (unidades == vidas || unidades > vidas)
        {
            // Lives may go negative here. Example: 3 lives, hit of 5, leaves -2, the death notice
            // carries 5 and the display shows "0".
            vidas = vidas - unidades;
            NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeHaMuerto", unidades);
        }
        ActualizarVidas();
    }
    void darVidas(Notification notificacion)
    {
        int unidades = (int)notificacion.data;
        vidas = vidas + unidades;
        ActualizarVidas();
    }
    void sumarBombaNuclear(Notification notificacion)
    {
        int unidades = (int)notificacion.data;
        bombasNucleares = bombasNucleares + unidades;
        ActualizarBombasNucleares();
    }
    void sumarKit(Notification notificacion)
    {
        int unidadesKit = (int)notificacion.data;
        numeroKit = numeroKit + unidadesKit;
        ActualizarKit();
    }

    void sumarAmigo(Notification notificacion)
    {
        int unidadesAmigo = (int)notificacion.data;
        numeroAmigo = numeroAmigo + unidadesAmigo;
        ActualizarAmigo();
    }

    void restarBombaNuclear(Notification notificacion)
    {
        int unidades = (int)notificacion.data;
        bombasNucleares = bombasNucleares - unidades;
        ActualizarBombasNucleares();
    }

    void restarKit(Notification notificacion)
    {
        int unidadesKit = (int)notificacion.data;
        numeroKit = numeroKit - unidadesKit;
        ActualizarKit();
    }

    void restarAmigo(Notification notificacion)
    {
        int unidadesAmigo = (int)notificacion.data;
        numeroAmigo = numeroAmigo - unidadesAmigo;
        ActualizarAmigo();
    }

    void PersonajeHaMuerto(Notification notificacion)
    {
        // The wreck is spawned after SetActive(false); the transform can still be read, so both
        // spawn at the same spot.
        Instantiate(explosion, this.transform.position, Quaternion.identity);
        corriendo = false;
        this.gameObject.SetActive(false);
        Instantiate(cocheRoto, this.transform.position, Quaternion.identity);
    }

    void numeroDeArma(Notification notificacion)
    {
        // disparoGordo posts 2 and disparoMulCaja posts 3 here.
        armaActual = (int)notificacion.data;
    }
    void ActualizarVidas()
    {
        marcadorVidas.text = vidas.ToString();
        // Only the display is clamped; the field keeps its negative value, so a later darVidas of
        // 3 after -2 shows 1.
        if (vidas < 0)
        {
            marcadorVidas.text = "0";
        }
    }

    void ActualizarBombasNucleares()
    {
        marcadorBombasNucleares.text = bombasNucleares.ToString();
        if (bombasNucleares < 0)
        {
            marcadorBombasNucleares.text = "0";
        }
    }

    void ActualizarKit()
    {
        marcadorKit.text = numeroKit.ToString();
        if (numeroKit < 0)
        {
            marcadorKit.text = "0";
        }
    }

    void ActualizarAmigo()
    {
        marcadorAmigo.text = numeroAmigo.ToString();
        if (numeroAmigo < 0)
        {
            marcadorAmigo.text = "0";
        }
    }
}
