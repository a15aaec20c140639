/*
 * Enemy tank that moves left at fuerzaX, repeatedly spawns a random obj prefab, and takes damage
 * from tank and friendly bullets. The damage amounts arrive through the aplicarDanoArma and
 * aplicarDanoAmigo broadcasts. Start registers four observers and starts Generar;
 * PersonajeHaMuerto sets fin, which stops velocity overrides, spawning, hits and the bomb.
 */
using UnityEngine;

public class TanqueEnemigo : MonoBehaviour {

	public GameObject[] obj;
	public GameObject[] objMuerte;
	public float tiempoMin = 1.2f;
	public float tiempoMax = 2.2f;
	private bool fin = false;
	private float fuerzaX = -1.2f;
	private int vidaEnemigo = 5;
	private int puntosAlMorir = 50; 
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

		fuerzaX = 0;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
	}

	void bombaNuclear(Notification notificacion){

		if (!fin) {
			// Passing the current life as damage makes AplicarDano take its lethal branch, so the
			// bomb kills outright and awards the 50 points.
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
			// Enemy-tank and friendly bullets apply separately broadcast damage values, and only
			// before fin; each is read once the bullet's own callback has sent it.
			if (other.tag == "balaTanque") {

				Invoke ("GolpeBala", 0f);

			} else if (other.tag == "balaAmigo") {

				Invoke ("GolpeAmigo", 0f);

			}
		}
	}

	void GolpeBala(){
		AplicarDano (unidades);
	}

	/// <summary>
	/// unidadesAmigo is 0 until the first aplicarDanoAmigo broadcast, and 0 damage leaves life
	/// unchanged.
	/// </summary>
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
	/// Example: life 5 taking hits of 2 goes 5, 3, 1; the third hit exceeds 1, so life becomes -1,
	/// 50 points are posted, a death prefab spawns and the object is destroyed.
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
