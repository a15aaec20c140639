/*
 * Checks that a Granada changes only the live tank's lives display. Also checks that the record is
 * saved only when the total beats it, as read back by a fresh EstadoJuego.
 */
using UnityEngine;
using Xunit;

public class MensajesTest : Prueba {
	[Fact]
	public void UnaGranadaQuitaVidasSoloAlTanqueVivo() {
		GameObject otro = new GameObject("Otro");
		otro.AddComponent<Rigidbody2D>();
		ControlarPersonaje destruido = otro.AddComponent<ControlarPersonaje>();
		destruido.marcadorVidas = otro.AddComponent<TextMesh>();
		// The extra ControlarPersonaje runs briefly and is destroyed before the Granada hits. Its
		// display staying empty shows it received nothing.
		Ejecutar("espera 0.02");
		Object.Destroy(otro);
		Ejecutar("espera 0.02");
		Choca("Granada", GameObject.Find("Tanque"));
		Assert.Equal("45", Texto("Vidas"));
		Assert.Equal("", destruido.marcadorVidas.text);
	}

	[Fact]
	public void ElRecordSeGuardaSoloCuandoElTotalLoSupera() {
		EstadoJuego.estadoJuego.puntuacionMaxima = 35;
		Notifica("IncrementarPuntos", 30);
		Notifica("sumarGemas", 2);
		Notifica("sumarDineroSaco", 5);
		Notifica("quitarVidas", 50);
		Assert.Equal(37, new GameObject("Nuevo").AddComponent<EstadoJuego>().puntuacionMaxima);
		Partida.Iniciar("Pantalla");
		Notifica("IncrementarPuntos", 30);
		Notifica("quitarVidas", 50);
		Assert.Equal(37, new GameObject("Nuevo").AddComponent<EstadoJuego>().puntuacionMaxima);
	}
}
