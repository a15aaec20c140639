using UnityEngine;
using Xunit;

public class MensajesTest : Prueba {
	[Fact]
	public void UnaGranadaQuitaVidasSoloAlTanqueVivo() {
		GameObject otro = new GameObject("Otro");
		otro.AddComponent<Rigidbody2D>();
		ControlarPersonaje destruido = otro.AddComponent<ControlarPersonaje>();
		destruido.marcadorVidas = otro.AddComponent<TextMesh>();
		Ejecutar("espera 0.02");
		Object.Destroy(otro);
		Ejecutar("espera 0.02");
		Partida.Choca(Poner("Granada", -6, -2), GameObject.Find("Tanque"));
		Assert.Equal("45", Texto("Vidas"));
		Assert.Equal("", destruido.marcadorVidas.text);
	}
}
