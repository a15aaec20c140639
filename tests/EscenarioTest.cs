/*
 * Checks the level over time: background scroll, camera, cloud drift and crate spawning. It also
 * checks that the destroyer removes crates, and that the nuclear explosion sizes its particles and
 * pushes nearby bodies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EscenarioTest : Prueba {
	[Fact]
	public void ElFondoLaCamaraElDestructorYLosGeneradores() {
		Renderer fondo = GameObject.Find("Fondo").GetComponent<Renderer>();
		Transform nube = GameObject.Find("Nube").transform;
		float x = nube.position.x;
		int cajas = Cajas();
		Ejecutar("espera 10");
		// After 10 seconds the offset should be 0.1 per second wrapped below 1. The cloud should
		// be 20 units further left, and 4 to 9 new crates should have spawned.
		Assert.Equal(Time.time * 0.1f % 1, fondo.material.mainTextureOffset.x, 3);
		Assert.Equal(-0.5f, GameObject.Find("Camara").transform.position.x);
		Assert.Equal(x - 20, nube.position.x, 0.1);
		Assert.InRange(Cajas() - cajas, 4, 9);
		GameObject caja = Poner("gemas", -20, 0);
		Partida.Choca(caja, GameObject.Find("Destructor"));
		Assert.False(caja);
	}

	[Fact]
	public void LaExplosionEscalaSusParticulasYEmpujaUnaVez() {
		GameObject cerca = Poner("TanqueRoto", 20, 0);
		GameObject lejos = Poner("TanqueRoto", 40, 0);
		GameObject explosion = Poner("ExplosionNuclear", 0, 0);
		Ejecutar("espera 0.1");
		ParticleSystem particulas = explosion.GetComponent<ParticleSystem>();
		Assert.Equal((3f, 3f, 2f), (particulas.startSize, particulas.startSpeed, particulas.startLifetime));
		Vector3 empuje = cerca.GetComponent<Rigidbody>().velocity;
		// The body at 20 gets a push of magnitude 12 away from the blast, and the body at 40 gets
		// none. A further wait must not push again.
		Assert.Equal(12, empuje.magnitude, 3);
		Assert.True(empuje.x > 0);
		Assert.Equal(0, lejos.GetComponent<Rigidbody>().velocity.magnitude);
		Ejecutar("espera 0.1");
		Assert.Equal(empuje.x, cerca.GetComponent<Rigidbody>().velocity.x);
	}
}
