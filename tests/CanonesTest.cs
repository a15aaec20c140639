/*
 * Checks the three cannons. A click turns the cannon whose range holds it and fires that cannon's
 * missile. Clicks out of range, or clicks within the wait, are ignored.
 */
using UnityEngine;
using Xunit;

public class CanonesTest : Prueba {
	static float Giro(string canon) {
		return GameObject.Find(canon).transform.eulerAngles.z;
	}

	[Fact]
	public void ElCanonGiraAlClicYDisparaElArmaActual() {
		Ejecutar("clic 4 2");
		// 11.31 degrees is the arctangent of 0.2. The click (4, 2) seen from the origin would give
		// about 26.57 degrees, so the expected angle depends on where the cannon stands.
		Assert.Equal(11.31, Giro("Canon"), 2);
		Assert.Equal(1, Cuenta("MisilTanque(Clone)"));
		Assert.Equal(21.8, GameObject.Find("Tanque").GetComponent<ControlarPersonaje>().anguloGrados, 1);
		Assert.Equal("canonNormal", GameObject.Find("Canon").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void ElCanonAAGiraYDisparaHaciaArriba() {
		Ejecutar("clic 0 8");
		Assert.Equal(59.04, Giro("CanonAA"), 2);
		Assert.Equal(1, Cuenta("MisilAA(Clone)"));
	}

	[Fact]
	public void ElCanonATGiraYDisparaHaciaAbajo() {
		Ejecutar("clic 4 -6");
		Assert.Equal(-21.8, Giro("CanonAT"), 2);
		Assert.Equal(1, Cuenta("MisilTanque(Clone)"));
	}

	[Fact]
	public void LosCanonesRespetanSuAnguloSuEsperaYGiranPorDiferencia() {
		// Both clicks are expected to be refused. The second clic 4 3 below comes within the wait,
		// so only 11.31 holds. After 0.5 seconds it turns to 16.7, the arctangent of 0.3.
		Ejecutar("clic 4 6", "clic -3 -1");
		Assert.Equal(0, Giro("Canon"));
		Assert.Equal(0, Cuenta("MisilTanque(Clone)"));
		Ejecutar("espera 0.5", "clic 4 2", "clic 4 3");
		Assert.Equal(11.31, Giro("Canon"), 2);
		Ejecutar("espera 0.5", "clic 4 3");
		Assert.Equal(16.7, Giro("Canon"), 2);
		Assert.Equal(2, Cuenta("MisilTanque(Clone)"));
		Assert.Equal(0, Giro("CanonAT"));
		Ejecutar("espera 0.5", "clic 2 8");
		Assert.Equal(51.34, Giro("CanonAA"), 2);
		Ejecutar("espera 0.5", "clic 4 -3");
		Assert.Equal(0, Giro("CanonAT"));
	}
}
