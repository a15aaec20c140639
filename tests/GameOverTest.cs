/*
 * Checks game over. The total adds points, gems and money, the record is shown and saved, and the
 * GameOver button returns to the menu.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameOverTest : Prueba {
	[Fact]
	public void AlMorirSeVenElTotalYElRecordYSeVuelveAlMenu() {
		Notifica("IncrementarPuntos", 30);
		Notifica("sumarGemas", 2);
		Notifica("sumarDineroSaco", 5);
		string log = Log(() => Notifica("quitarVidas", 50));
		foreach (string linea in new[] { "Calla musica", "Suena explosion", "Admob: banner visible", "Suena record" }) {
			Assert.Contains(linea, log);
		}
		// 30 points + 2 gems + 5 money = 37, which is shown as the total and as the record.
		Assert.Equal(("37", "2", "5", "37"), (Texto("Total"), Texto("GemasFinal"), Texto("DineroFinal"), Texto("Record")));
		Partida.Iniciar("Pantalla");
		// The restarted game keeps the record of 37 from the save folder. A total of 0 plays
		// gameOver instead of record.
		Assert.Contains("Suena gameOver", Log(() => Notifica("quitarVidas", 50)));
		Assert.Equal("37", Texto("Record"));
		Assert.Contains("Suena clic", Ejecutar("pulsa GameOver"));
		Assert.Contains("Escena MainScene", Ejecutar("espera 0.3"));
	}

	[Fact]
	public void UnTotalIgualAlRecordSuenaComoRecordSinGuardarse() {
		EstadoJuego.estadoJuego.puntuacionMaxima = 37;
		Notifica("IncrementarPuntos", 37);
		Assert.Contains("Suena record", Log(() => Notifica("quitarVidas", 50)));
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "puntuacionMaxima.txt")));
	}
}
