using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh scene of the example, with its own save folder, and reads what the
/// game logged.
/// </summary>
public abstract class Prueba {
	StringWriter salida = new StringWriter();
	/// <summary>
	/// What the game logged as the scene started.
	/// </summary>
	protected string inicio;

	protected Prueba(string escena = "Pantalla") {
		System.Console.SetOut(salida);
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Application.salir = false;
		Partida.Iniciar(escena);
		inicio = salida.ToString();
	}

	/// <summary>
	/// What the game logged while these commands ran.
	/// </summary>
	protected string Ejecutar(params string[] ordenes) {
		return Log(() => {
			foreach (string orden in ordenes) {
				Partida.Ejecutar(orden);
			}
		});
	}

	protected string Log(System.Action accion) {
		int desde = salida.ToString().Length;
		accion();
		return salida.ToString().Substring(desde);
	}

	/// <summary>
	/// A copy of the prefab touches the object where it stands, shot first; what the game logged.
	/// </summary>
	protected string Choca(string prefab, GameObject objetivo) {
		return Log(() => Partida.Choca(Poner(prefab, objetivo.transform.position.x, objetivo.transform.position.y), objetivo));
	}

	protected static void Notifica(string nombre, object dato) {
		NotificationCenter.DefaultCenter().PostNotification(null, nombre, dato);
	}

	protected static int Cuenta(string nombre) {
		return Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == nombre);
	}

	/// <summary>
	/// The live crates.
	/// </summary>
	protected static int Cajas() {
		return Object.FindObjectsOfType<Transform>().Count(t => t.tag == "Caja");
	}

	protected static GameObject Poner(string prefab, float x, float y) {
		return Object.Instantiate(Escenas.prefabs[prefab], new Vector3(x, y, 0), Quaternion.identity);
	}

	protected static string Texto(string nombre) {
		return GameObject.Find(nombre).GetComponent<TextMesh>().text;
	}
}
