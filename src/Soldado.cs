/*
 * Enemy soldier that walks left at fuerzaX and repeatedly spawns a random obj prefab. Tank bullets
 * and friendly bullets each apply their own damage value, cached from a broadcast. Start registers
 * four observers and begins the Generar loop. Once the player's death sets fin, movement
 * overrides, spawning, hits, the bomb and death prefabs all stop. With a life of 1, any hit of at
 * least 1 kills it and posts 2 points.
 */
using UnityEngine;

public class Soldado : MonoBehaviour {
	public GameObject personajeWin; 
	public GameObject[] obj;
	public GameObject[] objMuerte;
	public float tiempoMin = 1.2f;
	public float tiempoMax = 2.2f;
	private bool fin = false;
	private float fuerzaX = -1.9f;
	private int vidaEnemigo = 1;
	private int puntosAlMorir = 2; 
	private int unidades;
	private int unidadesAmigo;

	void Start () {
		NotificationCenter.DefaultCenter ().AddObserver (this, "PersonajeHaMuerto");
		NotificationCenter.DefaultCenter ().AddObserver (this, "bombaNuclear");
		NotificationCenter.DefaultCenter ().AddObserver (this, "aplicarDanoArma");
		NotificationCenter.DefaultCenter ().AddObserver (this, "aplicarDanoAmigo");
		Generar ();

	}

	void FixedUpdate() {
		if (!fin) {
			GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		}
	}

	void PersonajeHaMuerto(Notification notificacion){

		// On player death the soldier stops, hides the object named cabezaTorre unless an earlier
		// soldier already has, and spawns personajeWin at its own position.
		fuerzaX = 0f;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
		GameObject cabeza = GameObject.Find ("cabezaTorre");
		if (cabeza != null) {
			cabeza.SetActive (false);
		}
		Instantiate (personajeWin, transform.position, Quaternion.identity);
	}

	void bombaNuclear(Notification notificacion){
		if (!fin) {
			AplicarDano (vidaEnemigo);
		}
	}

	// Update is called once per frame
	void Update () {

	}

	void Generar(){
		if (!fin) {
			Instantiate (obj [Random.Range (0, obj.Length)], transform.position, Quaternion.identity);
			// Invoke schedules the next call by name, so spawning continues until fin is set.
			Invoke ("Generar", Random.Range (tiempoMin, tiempoMax));
		}
	}

	void GenerarMuerte(){
		if (!fin) {
			Instantiate (objMuerte [Random.Range (0, objMuerte.Length)], transform.position, Quaternion.identity);
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		// Hits count only before fin. Tank and friendly bullets use separately broadcast damage
		// values, read once the bullet's own callback has sent them.
		if (!fin) {
			if (other.tag == "balaTanque") {

				Invoke ("GolpeBala", 0f);

			} else if (other.tag == "balaAmigo") {

				Invoke ("GolpeAmigo", 0f);
			
			}
		}
	}

	/// <summary>
	/// unidades keeps its default of 0 until aplicarDanoArma arrives, and a hit of 0 takes the
	/// first branch and changes nothing.
	/// </summary>
	void GolpeBala(){
		AplicarDano (unidades);
	}

	void GolpeAmigo(){
		AplicarDano (unidadesAmigo);
	}

	void aplicarDanoArma(Notification notificacion){
		unidades = (int) notificacion.data;

	}

	void aplicarDanoAmigo(Notification notificacion){
		unidadesAmigo = (int) notificacion.data;

	}

	/// <summary>
	/// Damage at least equal to the life, while life is above zero, posts IncrementarPuntos with
	/// puntosAlMorir, spawns the death prefab and destroys the object; smaller damage only lowers
	/// life.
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
