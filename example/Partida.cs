using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does the engine's part in a run: loads the scenes, runs frames, and passes the player's typed
/// input and the contacts that a physics engine would find.
/// </summary>
public static class Partida {

	public static void Iniciar(string escena) {
		Random.InitState(1);
		SceneManager.LoadScene(escena);
		Cargar();
		Frame();
	}

	/// <summary>
	/// Runs one command, then prints the HUD; false once the game asked to quit.
	/// </summary>
	public static bool Ejecutar(string linea) {
		string[] orden = linea.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		switch (orden.FirstOrDefault()) {
		case "clic":
			Input.mousePosition = new Vector3(Numero(orden[1]), Numero(orden[2]), 0);
			Input.botonPulsado = true;
			Frame();
			break;
		case "pulsa":
			GameObject boton = Buscar(orden[1]);
			if (boton) {
				boton.SendMessage("OnMouseDown");
				Frame();
			}
			break;
		case "choca":
			GameObject a = Buscar(orden[1]);
			GameObject b = Buscar(orden[2]);
			if (a && b) {
				Choca(a, b);
			}
			break;
		case "espera":
			for (int i = (int)System.Math.Round(Numero(orden[1]) / Time.deltaTime); i > 0 && !Application.salir; i--) {
				Frame();
			}
			break;
		case "lista":
			foreach (Transform t in Object.FindObjectsOfType<Transform>()) {
				Debug.Log(t.gameObject.name + " " + t.position + " " + t.eulerAngles.z.ToString("0.#", CultureInfo.InvariantCulture));
			}
			break;
		default:
			Debug.Log("No conozco la orden: " + linea);
			break;
		}
		Debug.Log("HUD: " + string.Join(" | ", Object.FindObjectsOfType<TextMesh>().Where(t => t.text != "").Select(t => t.gameObject.name + " " + t.text)));
		return !Application.salir;
	}

	/// <summary>
	/// A and B touch: each gets OnTriggerEnter2D with the other's Collider2D, then one frame runs.
	/// </summary>
	public static void Choca(GameObject a, GameObject b) {
		a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
		b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
		Frame();
	}

	static void Frame() {
		Motor.Frame();
		Cargar();
	}

	static void Cargar() {
		string escena = SceneManager.escenaPedida;
		SceneManager.escenaPedida = null;
		if (escena != null) {
			Escenas.Construir(escena);
		}
	}

	static GameObject Buscar(string nombre) {
		GameObject go = GameObject.Find(nombre);
		if (!go) {
			Debug.Log("No hay " + nombre);
		}
		return go;
	}

	static float Numero(string texto) {
		return float.Parse(texto, CultureInfo.InvariantCulture);
	}
}
