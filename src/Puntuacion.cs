using UnityEngine;

/// <summary>
/// Keeps the score, gem count and bag money, and updates their counters as IncrementarPuntos,
/// sumarGemas and sumarDineroSaco notifications arrive. All three are summed into puntuacionTotal.
/// A rising score unlocks up to six enemy generator objects one at a time. On PersonajeHaMuerto,
/// the total replaces the stored record and is saved if it is higher.
/// </summary>
public class Puntuacion : MonoBehaviour { 
	
	private int _puntuacion;
	private int key;
	public TextMesh marcadorPuntos;
	public TextMesh marcadorGemas;
	public TextMesh marcadorDineroSaco;

	public int gemas;
	public int dineroSaco;
	public int puntuacionTotal;

	public GameObject GenEnemigo1;
	public GameObject GenEnemigo2;
	public GameObject GenEnemigo3;
	public GameObject GenEnemigo4;
	public GameObject GenEnemigo5;
	public GameObject GenEnemigo6;
	bool EnemigoActivado1;
	bool EnemigoActivado2;
	bool EnemigoActivado3;
	bool EnemigoActivado4;
	bool EnemigoActivado5;
	bool EnemigoActivado6;


	int puntuacionASuperar = 20;

	/// <summary>
	/// The score is stored XORed with a random key that is chosen on every write, and the getter
	/// XORs it back. Writing 30 with key 5 stores 27, and 27 ^ 5 gives 30.
	/// </summary>
	public int puntuacion{
		get{
			return _puntuacion ^ key;
		}
		set{
			key = Random.Range (0, int.MaxValue);
			_puntuacion = value ^ key;
		}
	}

	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos" );
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto" );
		NotificationCenter.DefaultCenter().AddObserver(this, "sumarGemas" );
		NotificationCenter.DefaultCenter().AddObserver(this, "sumarDineroSaco" );
		AdmobVNTIS._hideBanner();
		ActualizarMarcador();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void IncrementarPuntos(Notification notificacion) {
		// The notification's data must be a boxed int, because the cast unboxes it directly.
		int puntosRecibidos = (int)notificacion.data;
		puntuacion =puntuacion+ puntosRecibidos;
		ActualizarMarcador();
		ActualizarTodo ();

		// At most one generator is unlocked per notification, and each unlock doubles the
		// threshold: 20, then 40, 80, 160, 320 and 640. A jump from 15 to 100 enables only
		// generator 1, and generator 2 waits for the next gain while the score is still above 40.
		// Only the first unlock posts PersonajeConPuntos.
		if (puntuacion > puntuacionASuperar && !EnemigoActivado1) {
		puntuacionASuperar += puntuacionASuperar;
		ActivarEnemigo1 ();
		NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeConPuntos" );
		EnemigoActivado1 = true;
		} else if (puntuacion > puntuacionASuperar && !EnemigoActivado2) {
		puntuacionASuperar += puntuacionASuperar;
		ActivarEnemigo2 ();
		EnemigoActivado2 = true;
		} else if (puntuacion > puntuacionASuperar && !EnemigoActivado3) {
		puntuacionASuperar += puntuacionASuperar;
		ActivarEnemigo3 ();
		EnemigoActivado3 = true;
		} else if (puntuacion > puntuacionASuperar && !EnemigoActivado4) {
		puntuacionASuperar += puntuacionASuperar;
		ActivarEnemigo4 ();
		EnemigoActivado4 = true;
		} else if (puntuacion > puntuacionASuperar && !EnemigoActivado5) {
		puntuacionASuperar += puntuacionASuperar;
		ActivarEnemigo5 ();
		EnemigoActivado5 = true;
		} else if (puntuacion > puntuacionASuperar && !EnemigoActivado6) {
		puntuacionASuperar += puntuacionASuperar;
		ActivarEnemigo6 ();
		EnemigoActivado6 = true;
		}
	}

	void ActualizarMarcador() {
		marcadorPuntos.text = puntuacion.ToString ();
	} 
	void ActualizarTodo() {
		// The total is refreshed only by these handlers, and it is the value compared with the
		// record when the character dies.
		puntuacionTotal = puntuacion + gemas + dineroSaco;
		
	} 

	void sumarGemas(Notification notificacion) {
		int gemasRecibidas = (int)notificacion.data;
		gemas=gemas+gemasRecibidas;
		ActualizarGemas ();
		ActualizarTodo ();
	}
	void sumarDineroSaco(Notification notificacion) {
		int saco = (int)notificacion.data;
		dineroSaco=dineroSaco+saco;
		ActualizarDineroSaco ();
		ActualizarTodo ();
		
	}
	void ActualizarGemas() {
		marcadorGemas.text = gemas.ToString ();
		// Only the display is clamped; a negative gemas still lowers puntuacionTotal.
		if (gemas < 0) {
			marcadorGemas.text = "0";
		}
	}
	void ActualizarDineroSaco() {
		marcadorDineroSaco.text = dineroSaco.ToString ();
		if (dineroSaco < 0) {
			marcadorDineroSaco.text = "0";
		}
	} 

	void PersonajeHaMuerto(Notification notificacion) {
		if (puntuacionTotal > EstadoJuego.estadoJuego.puntuacionMaxima) {
			 EstadoJuego.estadoJuego.puntuacionMaxima = puntuacionTotal;
			EstadoJuego.estadoJuego.GuardarPts ();
		}
	}
	void ActivarEnemigo1(){
		GenEnemigo1.SetActive (true);
	}
	void ActivarEnemigo2(){
		GenEnemigo2.SetActive (true);
	}
	void ActivarEnemigo3(){
		GenEnemigo3.SetActive (true);
	}
	void ActivarEnemigo4(){
		GenEnemigo4.SetActive (true);
	}
	void ActivarEnemigo5(){
		GenEnemigo5.SetActive (true);
	}
	void ActivarEnemigo6(){
		GenEnemigo6.SetActive (true);
	}
}
