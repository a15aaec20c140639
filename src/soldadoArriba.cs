using UnityEngine;

/// <summary>
/// Moves a soldier left at a fixed speed while it repeatedly spawns random obj prefabs. Tank
/// bullets or a bombaNuclear notification can kill it, which awards 2 points, spawns a random
/// objMuerte prefab and destroys the soldier. Bullet damage arrives separately through
/// aplicarDanoArma and is held in unidades until the hit is processed. On PersonajeHaMuerto the
/// soldier halts, hides cabezaTorre and spawns personajeWin.
/// </summary>
public class soldadoArriba : MonoBehaviour {
	
	public GameObject[] obj;
	public GameObject[] objMuerte;
	public GameObject personajeWin;

	bool fin;

	public float tiempoMin = 1.2f;
	public float tiempoMax=2.2f;
	float fuerzaX=-0.9f;
	int unidades;
	int vidaEnemigo=1;
	int puntosAlMorir = 2;
	
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");
		NotificationCenter.DefaultCenter().AddObserver(this, "bombaNuclear");
		NotificationCenter.DefaultCenter().AddObserver(this, "aplicarDanoArma" );
		Generar();
	}

	void FixedUpdate() {
		if(!fin){
			GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);	
		}
	}
	void PersonajeHaMuerto(Notification notificacion) {
		fuerzaX = 0;
		GetComponent<Rigidbody2D>().velocity = new Vector2(fuerzaX, GetComponent<Rigidbody2D>().velocity.y);
		fin = true;
		// GameObject.Find only finds active objects, so once an earlier soldier has hidden
		// cabezaTorre it finds nothing.
		GameObject encabezado = GameObject.Find("cabezaTorre");
		if (encabezado != null) {
			encabezado.SetActive (false);
		}
		// Each soldier that is listening spawns its own personajeWin at its own position.
		Instantiate (personajeWin, transform.position, Quaternion.identity);
	}
	
	void Update () {
		
	}
	
    void Generar (){
		if(!fin){
			Instantiate (obj[Random.Range (0, obj.Length)], transform.position, Quaternion.identity);
			
			Invoke("Generar", Random.Range(tiempoMin, tiempoMax));
		}
	}

	void GenerarMuerte (){
		if(!fin){
			Instantiate (objMuerte[Random.Range (0, objMuerte.Length)], transform.position, Quaternion.identity);
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if (!fin) {
			if (other.tag == "balaTanque") {
				// Bullet damage is read once the bullet's own callback has sent it by
				// aplicarDanoArma.
				Invoke("GolpeBala", 0f);
			}
		}
	}

	void GolpeBala(){
		AplicarDano(unidades);
	}

	/// <summary>
	/// With the starting life of 1, a hit of 0 changes nothing and any hit of 1 or more kills the
	/// soldier. Once life is at or below 0, neither branch runs, so points are posted at most once
	/// even before Destroy takes effect.
	/// </summary>
	void AplicarDano(int danoRecibido){
		if (danoRecibido < vidaEnemigo) {
			vidaEnemigo = vidaEnemigo - danoRecibido;	
		}else if (vidaEnemigo > 0 && (danoRecibido == vidaEnemigo || danoRecibido > vidaEnemigo) ) {
			vidaEnemigo = vidaEnemigo - danoRecibido;
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", puntosAlMorir);
			GenerarMuerte();
			Destroy (gameObject);
		}
	}
	/// <summary>
	/// Passing the current life as the damage always takes the kill branch while life is above 0.
	/// </summary>
	void bombaNuclear(Notification notificacion){
		if (!fin) {
			AplicarDano(vidaEnemigo);
		}
	}

	/// <summary>
	/// unidades keeps the last value posted by any sender and stays 0 until the first post. The
	/// data must be a boxed int.
	/// </summary>
	void aplicarDanoArma(Notification notificacion){
		unidades =(int)notificacion.data;
	}
}
