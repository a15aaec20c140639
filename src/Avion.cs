/*
 * Enemy plane that scrolls left at fuerzaX and spawns a random obj prefab at its position every
 * tiempoMin to tiempoMax seconds. Start registers three observers and starts the Generar loop.
 * aplicarDanoArma caches the broadcast damage that GolpeBala applies. Once damage reaches the
 * remaining life, AplicarDano posts IncrementarPuntos, spawns an objMuerte prefab and destroys the
 * object.
 */
using UnityEngine;

public class Avion : MonoBehaviour {

	public GameObject[] obj;
	public GameObject[] objMuerte;
	public float tiempoMin = 1.2f;
	public float tiempoMax = 2.2f;
	private bool fin = false;
	private float fuerzaX = -4f;
	private int vidaEnemigo = 2;
	private int puntosAlMorir = 10; 
	private int unidades;

	void Start () {
		NotificationCenter.DefaultCenter ().AddObserver (this, "PersonajeHaMuerto");
		NotificationCenter.DefaultCenter ().AddObserver (this, "bombaNuclear");
		NotificationCenter.DefaultCenter ().AddObserver (this, "aplicarDanoArma");
	Generar ();

	}

	void FixedUpdate() {
		if (!fin) {
			GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		}
	}

	void PersonajeHaMuerto(Notification notificacion){

		fuerzaX = -5f;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
	}

	void bombaNuclear(Notification notificacion){

		// Damage equal to the remaining life always takes the lethal branch while life is above
		// zero. The lines after it still run because Destroy only takes effect at the end of the
		// frame.
		AplicarDano (vidaEnemigo);
		fuerzaX = 0;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
	}

	// Update is called once per frame
	void Update () {
	
	}

	void Generar(){
		if (!fin) {
			Instantiate (obj [Random.Range (0, obj.Length)], transform.position, Quaternion.identity);
			Invoke ("Generar", Random.Range (tiempoMin, tiempoMax));
		}
	}

	void GenerarMuerte(){
		if (!fin) {
			Instantiate (objMuerte [Random.Range (0, objMuerte.Length)], transform.position, Quaternion.identity);
		}
	}
  
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "balaTanque") {

			// Damage is read once the bullet's own callback has sent it by aplicarDanoArma.
			Invoke ("GolpeBala", 0f);

		} 
	}

	void GolpeBala(){
		AplicarDano (unidades);
	}

	void aplicarDanoArma(Notification notificacion){
		unidades = (int) notificacion.data;

	}

	/// <summary>
	/// Example: with life 2, a hit of 1 leaves 1; a second hit of 1 equals it, so life drops to 0
	/// and 10 points are posted.
	/// </summary>
	void AplicarDano(int danoRecibido){

		if (danoRecibido < vidaEnemigo) {

			vidaEnemigo = vidaEnemigo - danoRecibido;

		} else if (vidaEnemigo > 0 && (danoRecibido == vidaEnemigo || danoRecibido > vidaEnemigo)) {
			vidaEnemigo = vidaEnemigo - danoRecibido;
			NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementarPuntos",puntosAlMorir);
			GenerarMuerte ();
			Destroy (this.gameObject);
		}
	}
}
