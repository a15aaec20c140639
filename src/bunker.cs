/*
 * Bunker enemy that moves left at fuerzaX and repeatedly spawns a random obj prefab at its
 * position. Only tank bullets damage it, using the amount last broadcast through aplicarDanoArma.
 * Start registers three observers and starts Generar; the player's death sets fin, freezing it and
 * ending spawning and damage.
 */
using UnityEngine;

public class bunker : MonoBehaviour {

	public GameObject[] obj;

	public GameObject[] objMuerte;
	public float tiempoMin = 1.2f;
	public float tiempoMax = 2.2f;
	private bool fin = false;
	private float fuerzaX = -1.1f;
	private int vidaEnemigo = 2;
	private int puntosAlMorir = 5; 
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

		fuerzaX = 0f;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
	}

	void bombaNuclear(Notification notificacion){

		if (!fin) {
			// Damage equal to the current life takes the lethal branch, so the bomb destroys the
			// bunker and awards 5 points.
			AplicarDano (vidaEnemigo);
		}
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
		if (!fin) {
			// Only balaTanque hits count here, and only before fin; the damage is read once the
			// bullet's own callback has sent it.
			if (other.tag == "balaTanque") {

				Invoke ("GolpeBala", 0f);

			} 
		}
	}

	void GolpeBala(){
		AplicarDano (unidades);
	}

	void aplicarDanoArma(Notification notificacion){
		unidades = (int) notificacion.data;

	}

	/// <summary>
	/// Example: with life 2 and a broadcast damage of 1, the first hit leaves 1 and the second
	/// equals it and destroys the bunker; a damage of 2 or more kills in one hit.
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
