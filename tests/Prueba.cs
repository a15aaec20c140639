using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh scene of the example, with its own save folder, and reads what the
/// game logged.
/// </summary>
public abstract class Prueba {
	StringWriter salida = new StringWriter();

	protected Prueba(string escena = "Pantalla") {
		System.Console.SetOut(salida);
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Application.salir = false;
		Partida.Iniciar(escena);
	}

	/// <summary>
	/// What the game logged while these commands ran.
	/// </summary>
	protected string Ejecutar(params string[] ordenes) {
		int desde = salida.ToString().Length;
		foreach (string orden in ordenes) {
			Partida.Ejecutar(orden);
		}
		return salida.ToString().Substring(desde);
	}

	protected static GameObject Poner(string prefab, float x, float y) {
		return Object.Instantiate(Escenas.prefabs[prefab], new Vector3(x, y, 0), Quaternion.identity);
	}

	protected static string Texto(string nombre) {
		return GameObject.Find(nombre).GetComponent<TextMesh>().text;
	}
}
