/*
 * Checks the radio calls. Clicks drop a kit by parachute, a nuclear bomb or an allied tank, and
 * each use spends its counter.
 */
using UnityEngine;
using Xunit;

public class RadiosTest : Prueba {
	static Vector2 Velocidad(string nombre) {
		return GameObject.Find(nombre).GetComponent<Rigidbody2D>().velocity;
	}

	[Fact]
	public void ElKitCaeAterrizaYCura() {
		Ejecutar("espera 1", "clic -8 5");
		Assert.Equal("0", Texto("Kits"));
		// The kit appears at (4, 7) and falls at (-3, -3). On touching the Suelo it keeps only its
		// x speed. Touching the Tanque heals to 70 and removes it.
		Assert.Equal("(4.0, 7.0, 0.0)", GameObject.Find("Paracaidas(Clone)").transform.position.ToString());
		Ejecutar("espera 0.1");
		Assert.Equal("(-3.0, -3.0)", Velocidad("Paracaidas(Clone)").ToString());
		Ejecutar("choca Paracaidas(Clone) Suelo");
		Assert.Equal("(-3.0, 0.0)", Velocidad("Paracaidas(Clone)").ToString());
		Assert.Equal(3, Velocidad("Avioneta").y);
		Assert.Contains("Suena llenarVida", Ejecutar("choca Paracaidas(Clone) Tanque"));
		Assert.Equal("70", Texto("Vidas"));
		Assert.Null(GameObject.Find("Paracaidas(Clone)"));
	}

	[Fact]
	public void LaBombaNuclearMataATodosLosEnemigos() {
		GameObject tanque = Poner("TanqueEnemigo", 0, 50);
		GameObject soldado = Poner("Soldado", 0, 60);
		Ejecutar("espera 1", "clic -6 5");
		Assert.Equal("0", Texto("Bombas"));
		Ejecutar("choca bombaNuclear(Clone) Suelo");
		Assert.False(tanque);
		Assert.False(soldado);
		Assert.Equal(0, Cuenta("bombaNuclear(Clone)"));
		// The TanqueEnemigo pays 50 and the Soldado 2, so the score is at least 52.
		Assert.True(int.Parse(Texto("Puntos")) >= 52);
		Assert.Equal(1, Cuenta("ExplosionNuclear(Clone)"));
	}

	[Fact]
	public void ElAmigoAvanzaDisparaHiereYParaAlMorirElTanque() {
		Ejecutar("espera 1", "clic -4 5", "espera 2.1");
		Assert.Equal("0", Texto("Amigos"));
		Assert.Equal(1.5f, Velocidad("tankAmigo(Clone)").x);
		Assert.InRange(Cuenta("misilAmigo(Clone)"), 2, 3);
		GameObject tanque = Poner("TanqueEnemigo", 0, 50);
		GameObject soldado = Poner("Soldado", 0, 60);
		Ejecutar("espera 0.02");
		// One misilAmigo kills the one-hit Soldado but not the five-hit TanqueEnemigo.
		Choca("misilAmigo", tanque);
		Choca("misilAmigo", soldado);
		Assert.True(tanque);
		Assert.False(soldado);
		Notifica("quitarVidas", 50);
		// Once the tank dies, the ally is expected to stop and fire nothing more for 2.5 seconds.
		int misiles = Cuenta("misilAmigo(Clone)");
		Ejecutar("espera 2.5");
		Assert.Equal(0, Velocidad("tankAmigo(Clone)").x);
		Assert.Equal(misiles, Cuenta("misilAmigo(Clone)"));
	}

	[Fact]
	public void LaRadioPideElIconoCincoSegundosYQueQueden() {
		// A click at -8 5 and then one at -7 5 a second later drop nothing. Two clicks at -8 5
		// five seconds apart drop one parachute.
		Ejecutar("clic -8 5", "espera 1", "clic -7 5");
		Assert.Equal(0, Cuenta("Paracaidas(Clone)"));
		Ejecutar("clic -8 5", "espera 5", "clic -8 5");
		Assert.Equal(1, Cuenta("Paracaidas(Clone)"));
		// Subtracting from these counters should leave both reading 0.
		Notifica("restarKit", 1);
		Notifica("sumarGemas", -1);
		Assert.Equal(("0", "0"), (Texto("Kits"), Texto("Gemas")));
	}
}
