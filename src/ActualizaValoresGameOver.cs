using UnityEngine;

public class ActualizaValoresGameOver : MonoBehaviour {

	//los objetos tipo texmmesh son cajas de texto en unity 3d que se pueden modifica la fuente y su tamaño dentro del inspector de unity 3d
	public TextMesh record;
	public TextMesh total;
	public TextMesh textPuntosSaco;
	public TextMesh textPuntosGema;
	//scripts
	public Puntuacion puntos;
	public Puntuacion puntosGema;
	public Puntuacion puntosSaco;

	//sonidos
	public AudioClip sonidoGameOver;
	public AudioClip sonidoHighScore;
	public int sumaTodosPtos;

	//volumen sonidos
	public float volumen = 1.0f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Runs each time this object is activated, so the texts show the values at that moment.
	/// </summary>
	void OnEnable(){
		total.text = puntos.puntuacionTotal.ToString ();
		textPuntosSaco.text = puntosSaco.dineroSaco.ToString ();
		textPuntosGema.text = puntosGema.gemas.ToString ();
		record.text= EstadoJuego.estadoJuego.puntuacionMaxima.ToString ();
		// The sound choice compares the total, as the record keeps it, with >=, so tying the
		// stored record also plays the high-score sound.
		if (puntos.puntuacionTotal >= EstadoJuego.estadoJuego.puntuacionMaxima) {
			AudioSource.PlayClipAtPoint (sonidoHighScore, Camera.main.transform.position, volumen);
		} else {
			AudioSource.PlayClipAtPoint (sonidoGameOver, Camera.main.transform.position, volumen);
		}
	}
}
