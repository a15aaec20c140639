/*
 * Checks combat. Missiles fly to the click and post their damage. Each enemy type moves, shoots,
 * takes a set number of hits and pays points, and enemy shots lower the tank's lives. The tank's
 * death freezes the level, and scores past thresholds activate the enemy generators.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Stores the data of each aplicarDanoArma notification it receives, so the damage posted by each
/// shot can be compared in order.
/// </summary>
public class Oyente : MonoBehaviour {
	public List<object> danos = new List<object>();

	void aplicarDanoArma(Notification notificacion) {
		danos.Add(notificacion.data);
	}
}

public class CombateTest : Prueba {
	static int Puntos() {
		return int.Parse(Texto("Puntos"));
	}

	[Fact]
	public void LosDisparosVuelanHaciaElClicYDifundenSuDano() {
		Ejecutar("clic 4 2", "espera 1");
		Vector3 misil = GameObject.Find("MisilTanque(Clone)").transform.position;
		Assert.Equal(7, misil.x, 1);
		Assert.Equal(3.2, misil.y, 1);
		Oyente oyente = new GameObject("Oyente").AddComponent<Oyente>();
		NotificationCenter.DefaultCenter().AddObserver(oyente, "aplicarDanoArma");
		GameObject blanco = new GameObject("Blanco");
		blanco.tag = "Enemigo";
		blanco.AddComponent<Collider2D>();
		foreach (string disparo in new[] { "MisilTanque", "MisilGordo", "misilMultiple", "MisilAA" }) {
			GameObject tiro = Poner(disparo, 0, 0);
			Partida.Choca(tiro, blanco);
			Assert.False(tiro);
		}
		// Damage per shot, in loop order: the MisilGordo posts 5 and each other shot posts 1.
		Assert.Equal(new object[] { 1, 5, 1, 1 }, oyente.danos);
	}

	[Fact]
	public void CadaEnemigoAvanzaDisparaYMuereConSusPuntos() {
		// Each tuple holds: prefab, x speed, shot prefab or null, hits to kill, points paid, and
		// wreck prefab or null.
		var enemigos = new[] { ("TanqueEnemigo", -1.2f, "Misil", 5, 50, "TanqueEneFin"), ("Soldado", -1.9f, "bala", 1, 2, "torretaMuere"),
			("soldadoArriba", -0.9f, "bala", 1, 2, "TorretaMuereArriba"), ("bunker", -1.1f, "Granada", 2, 5, "bunkerFin"),
			("Avion", -4f, "Misil", 2, 10, "avionCaido"), ("misilEnemigo", -8f, null, 1, 10, null) };
		float y = 0;
		foreach (var (nombre, velocidad, disparo, vida, puntos, restos) in enemigos) {
			// Each enemy sits 1000 units above the last, so its shots within the next 500 units
			// and its wreck are counted apart from the others.
			y += 1000;
			GameObject enemigo = Poner(nombre, 0, y);
			Ejecutar("espera 3");
			// For example, the TanqueEnemigo should be at -1.2 × 3 = -3.6 after 3 seconds, within
			// 0.2.
			Assert.Equal(velocidad * 3, enemigo.transform.position.x, 0.2);
			if (disparo != null) {
				Assert.InRange(Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == disparo + "(Clone)" && t.position.y >= y && t.position.y < y + 500), 2, 3);
			}
			int antes = Puntos();
			Partida.Choca(enemigo, Poner("MisilTanque", 0, y));
			// The missile placed above gives the first hit, so the loop adds vida - 1 more hits.
			// That is none for vida 1 and four for the TanqueEnemigo's 5.
			for (int golpe = 2; golpe <= vida; golpe++) {
				Assert.True(enemigo);
				Choca("MisilTanque", enemigo);
			}
			Assert.False(enemigo);
			Assert.Equal(antes + puntos, Puntos());
			if (restos != null) {
				Assert.Equal(y, GameObject.Find(restos + "(Clone)").transform.position.y, 1);
			}
		}
	}

	[Fact]
	public void LosDisparosEnemigosQuitanVidasAlTanque() {
		GameObject tanque = GameObject.Find("Tanque");
		// Starting from 50 lives, the readings give each shot's toll: bala 1, Granada 5, Misil 2,
		// misilEnemigo 5.
		Choca("bala", tanque);
		Assert.Equal("49", Texto("Vidas"));
		Choca("Granada", tanque);
		Assert.Equal("44", Texto("Vidas"));
		Assert.Contains("Suena explosionBomba", Choca("Misil", tanque));
		Assert.Equal("42", Texto("Vidas"));
		Choca("misilEnemigo", tanque);
		Assert.Equal("37", Texto("Vidas"));
	}

	[Fact]
	public void QuitarVidasSegunLasVidasQueQuedan() {
		// 50 - 45 leaves 5. A bala then brings it to 4 with the pocaVida sound. Removing 5 more
		// destroys the tank, and the display shows 0, not -1.
		Notifica("quitarVidas", 45);
		Assert.Equal("5", Texto("Vidas"));
		Assert.Contains("Suena pocaVida", Choca("bala", GameObject.Find("Tanque")));
		Assert.Equal("4", Texto("Vidas"));
		Notifica("quitarVidas", 5);
		Assert.Null(GameObject.Find("Tanque"));
		Assert.Equal("0", Texto("Vidas"));
	}

	[Fact]
	public void AlMorirElTanqueTodoSeDetiene() {
		GameObject soldado = Poner("Soldado", 0, 50);
		Poner("soldadoArriba", 0, 52);
		Poner("Soldado", 0, 54);
		GameObject avion = Poner("Avion", 0, 60);
		GameObject caido = Poner("avionCaido", 0, 70);
		Ejecutar("espera 0.1");
		// Ten Granadas at 5 each take all 50 lives.
		for (int i = 0; i < 10; i++) {
			Choca("Granada", GameObject.Find("Tanque"));
		}
		Assert.Null(GameObject.Find("Tanque"));
		Assert.Equal(-6, GameObject.Find("Explosion(Clone)").transform.position.x);
		Assert.Equal(-2, GameObject.Find("TanqueRoto(Clone)").transform.position.y);
		Vector2 fondo = GameObject.Find("Fondo").GetComponent<Renderer>().material.mainTextureOffset;
		// These counts are taken before the wait. After three seconds and a click on each cannon
		// they must be unchanged, and the background offset must hold still.
		int enemigos = Cuenta("Soldado(Clone)") + Cuenta("TanqueEnemigo(Clone)");
		int cajas = Cajas();
		int misiles = Cuenta("MisilTanque(Clone)") + Cuenta("MisilAA(Clone)");
		Ejecutar("espera 3", "clic 4 2", "clic 0 8", "clic 4 -6", "espera 0.1");
		Assert.Equal(0, soldado.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(-5, avion.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(-6.1f, caido.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Null(GameObject.Find("cabezaTorre"));
		Assert.Equal(3, Cuenta("personajeWin(Clone)"));
		Assert.Equal(fondo.x, GameObject.Find("Fondo").GetComponent<Renderer>().material.mainTextureOffset.x);
		Assert.Equal(enemigos, Cuenta("Soldado(Clone)") + Cuenta("TanqueEnemigo(Clone)"));
		Assert.Equal(cajas, Cajas());
		Assert.Equal(misiles, Cuenta("MisilTanque(Clone)") + Cuenta("MisilAA(Clone)"));
		Vector2 avioneta = GameObject.Find("Avioneta").GetComponent<Rigidbody2D>().velocity;
		Assert.Equal((-2, 3), (avioneta.x, avioneta.y));
	}

	[Fact]
	public void CadaMuerteQuePasaUnUmbralEnciendeUnGenerador() {
		Puntuacion puntuacion = GameObject.Find("Puntuacion").GetComponent<Puntuacion>();
		GameObject primero = Poner("TanqueEnemigo", 0, 50);
		GameObject segundo = Poner("TanqueEnemigo", 0, 50);
		Ejecutar("espera 0.02");
		Choca("MisilGordo", primero);
		// One MisilGordo kills a TanqueEnemigo worth 50. That is enough for GenEnemigo1 but not
		// GenEnemigo2, which the second kill, at 100, turns on.
		Assert.Equal(50, Puntos());
		Assert.True(puntuacion.GenEnemigo1.activeSelf);
		Assert.False(puntuacion.GenEnemigo2.activeSelf);
		Choca("MisilGordo", segundo);
		Assert.True(puntuacion.GenEnemigo2.activeSelf);
		Assert.False(puntuacion.GenEnemigo3.activeSelf);
	}

	[Fact]
	public void LosUmbralesSonEstrictos() {
		Puntuacion puntuacion = GameObject.Find("Puntuacion").GetComponent<Puntuacion>();
		// 20 points leave GenEnemigo1 off and 21 turn it on, so it needs a total strictly above
		// 20. A total of 40 still leaves GenEnemigo2 off.
		Notifica("IncrementarPuntos", 20);
		Assert.False(puntuacion.GenEnemigo1.activeSelf);
		Notifica("IncrementarPuntos", 1);
		Assert.True(puntuacion.GenEnemigo1.activeSelf);
		Notifica("IncrementarPuntos", 19);
		Assert.False(puntuacion.GenEnemigo2.activeSelf);
	}
}
