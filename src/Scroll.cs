using UnityEngine;

/// <summary>
/// Scrolls the renderer's texture horizontally at velocidad cycles per second, wrapping the offset
/// with % 1. It stops updating the offset after PersonajeHaMuerto.
/// </summary>
public class Scroll : MonoBehaviour {

	public float velocidad;
	public Renderer rend;

	float tiempoInicio;
	bool corriendo = true;
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto" );
	}
	
	
	void Update () {
		if (corriendo) {
			rend.material.mainTextureOffset = new Vector2 ((Time.time - tiempoInicio) * velocidad % 1, 1);
		}
	}
	void PersonajeHaMuerto(Notification notificacion) {
		corriendo = false;
	}
}
