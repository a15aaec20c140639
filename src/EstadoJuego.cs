using UnityEngine;
using System.IO;

/// <summary>
/// The game's saved state: the record, kept in a file under Application.persistentDataPath.
/// </summary>
public class EstadoJuego : MonoBehaviour {

	public static EstadoJuego estadoJuego;
	public int puntuacionMaxima;

	void Awake () {
		estadoJuego = this;
		string archivo = Path.Combine (Application.persistentDataPath, "puntuacionMaxima.txt");
		if (File.Exists (archivo)) {
			puntuacionMaxima = int.Parse (File.ReadAllText (archivo));
		}
	}

	public void GuardarPts () {
		Directory.CreateDirectory (Application.persistentDataPath);
		File.WriteAllText (Path.Combine (Application.persistentDataPath, "puntuacionMaxima.txt"), puntuacionMaxima.ToString ());
	}
}
