/*
 * Checks the crates: the tank touching a crate leaves it whole, one tank missile breaks it and
 * credits its contents to a counter, and weapon crates swap the cannon's shot and sprite.
 */
using UnityEngine;
using Xunit;

public class CajasTest : Prueba {
	[Fact]
	public void UnDisparoRompeLaCajaYDaLoQueLleva() {
		// Each tuple holds the crate prefab, the counter it credits and what that counter should
		// then read. After all five crates, the test expects five EfectoCaja copies but only 2
		// points.
		foreach (var (caja, marcador, valor) in new[] { ("gemas", "Gemas", "1"), ("dineroSaco", "Dinero", "1"),
			("kitCaja", "Kits", "2"), ("amigoCaja", "Amigos", "2"), ("disparoNuclear", "Bombas", "2") }) {
			GameObject objeto = Poner(caja, 5, 20);
			Partida.Choca(objeto, GameObject.Find("Tanque"));
			Assert.True(objeto);
			Choca("MisilTanque", objeto);
			Assert.False(objeto);
			Assert.Equal(valor, Texto(marcador));
		}
		Assert.Equal(2, GameObject.Find("Puntuacion").GetComponent<Puntuacion>().puntuacionTotal);
		Assert.Equal(5, Cuenta("EfectoCaja(Clone)"));
	}

	[Fact]
	public void LasCajasDeArmaCambianElDisparoYSuEspera() {
		SpriteRenderer canon = GameObject.Find("Canon").GetComponent<SpriteRenderer>();
		Choca("MisilTanque", Poner("disparoGordo", 5, 20));
		Ejecutar("clic 4 2", "espera 0.3", "clic 4 3");
		Assert.Equal(2, Cuenta("MisilGordo(Clone)"));
		Assert.Equal("canonGordo", canon.sprite.name);
		Choca("MisilTanque", Poner("disparoMulCaja", 5, 20));
		Ejecutar("espera 0.3", "clic 4 2", "espera 0.3", "clic 4 3");
		Assert.Equal(2, Cuenta("misilMultiple(Clone)"));
		Assert.Equal("canonMultiple", canon.sprite.name);
	}
}
