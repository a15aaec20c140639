/*
 * Turns a scene name into live objects: Construir, which Partida calls once LoadScene has cleared
 * the old scene, builds the menu or the game scene, and any other name builds nothing. The game
 * scene is built in a fixed order: first the templates, made through Prefab and kept by name in
 * prefabs outside the scene, then the scripts' fields that point at them, and last the scene
 * objects that use them. Objeto, Texto, Generadores, Prefab, Restos and Explosion are the shared
 * helpers, each adding the colliders and bodies that the stub engine's lookups need.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds in code the scenes that the engine would load, each script placed where its fields and its
/// Find calls say. Art is blank; a clip is a name and a length.
/// </summary>
public static class Escenas {

	/// <summary>
	/// The game scene's prefabs, by name.
	/// </summary>
	public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	public static void Construir(string escena) {
		if (escena == "MainScene") {
			Menu();
		} else if (escena == "Pantalla") {
			Pantalla();
		}
	}

	/// <summary>
	/// Each button is a named object, so the host's pulsa command finds it with GameObject.Find and
	/// sends it OnMouseDown; the ad buttons form a column at x = -4, one unit apart from y = 3 down
	/// to -2.
	/// </summary>
	static void Menu() {
		GameObject jugar = Objeto("Jugar", 0, 1);
		jugar.AddComponent<AudioSource>().clip = Sonido("clic", 0.3f);
		jugar.AddComponent<BotonPlay>();
		Objeto("Salir", 0, -1).AddComponent<BotonQuit>();
		Objeto("MostrarBanner", -4, 3).AddComponent<clickToShowBanner>();
		Objeto("OcultarBanner", -4, 2).AddComponent<clickToHideBanner>();
		Objeto("Margen", -4, 1).AddComponent<clickToShowMargin>();
		Objeto("MargenYAlinear", -4, 0).AddComponent<clickToShowMarginAndThenAlign>();
		Objeto("Reglas", -4, -1).AddComponent<clickToShowRules>();
		Objeto("Intersticial", -4, -2).AddComponent<clicktoloadinterstitial>();
	}

	static void Pantalla() {
		// Templates are not in Motor.objetos, so LoadScene does not destroy them; clearing here
		// drops those of an earlier load before each name is written again.
		prefabs.Clear();
		GameObject explosion = Explosion("Explosion", 1);
		GameObject explosionNuclear = Explosion("ExplosionNuclear", 3);
		GameObject efectoCaja = Prefab("EfectoCaja");
		GameObject personajeWin = Prefab("personajeWin");

		// Enemy shots; a bala flies at the tank.
		bala balaEnemiga = Prefab<bala>();
		balaEnemiga.fuerzaX = -6;
		balaEnemiga.fuerzaY = 0;
		GameObject granada = Prefab<Granada>().gameObject;
		Misil misil = Prefab<Misil>();
		misil.explosion = explosion;
		misil.explosionBomba = Sonido("explosionBomba", 1);

		// Enemies, each with its shots and its wreck, which explosions push.
		TanqueEnemigo tanqueEnemigo = Prefab<TanqueEnemigo>("Enemigo");
		// Fields set on a template after AddComponent are kept: the template is outside the scene,
		// so no Awake runs now, and Instantiate copies each component field by field and wakes the
		// copy.
		tanqueEnemigo.obj = new[] { misil.gameObject };
		tanqueEnemigo.objMuerte = new[] { Restos(Prefab<TanqueEneFin>().gameObject) };
		Soldado soldado = Prefab<Soldado>("Enemigo");
		soldado.obj = new[] { balaEnemiga.gameObject };
		soldado.objMuerte = new[] { Restos(Prefab<torretaMuere>().gameObject) };
		soldado.personajeWin = personajeWin;
		soldadoArriba arriba = Prefab<soldadoArriba>("Enemigo");
		arriba.obj = new[] { balaEnemiga.gameObject };
		arriba.objMuerte = new[] { Restos(Prefab<TorretaMuereArriba>().gameObject) };
		arriba.personajeWin = personajeWin;
		bunker bunkerEnemigo = Prefab<bunker>("Enemigo");
		bunkerEnemigo.obj = new[] { granada };
		bunkerEnemigo.objMuerte = new[] { Restos(Prefab<bunkerFin>().gameObject) };
		Avion avion = Prefab<Avion>("Enemigo");
		avion.obj = new[] { misil.gameObject };
		avion.objMuerte = new[] { Restos(Prefab<avionCaido>().gameObject) };
		// The order of this array fixes what each generator below holds: index 0 is the enemy
		// tank, 5 the misilEnemigo template.
		GameObject[] enemigos = { tanqueEnemigo.gameObject, soldado.gameObject, arriba.gameObject,
			bunkerEnemigo.gameObject, avion.gameObject, Prefab<misilEnemigo>("Enemigo").gameObject };

		// The tank's shots and the friend's.
		GameObject misilTanque = Prefab<MisilTanque>("balaTanque").gameObject;
		GameObject misilGordo = Prefab<MisilGordo>("balaTanque").gameObject;
		GameObject misilAA = Prefab<MisilAA>("balaTanque").gameObject;
		GameObject multiple = Prefab<misilMultiple>("balaTanque").gameObject;
		GameObject misilDeAmigo = Prefab<misilAmigo>("balaAmigo").gameObject;

		// Crates.
		Prefab<gemas>("Caja").efectoCaja = efectoCaja;
		Prefab<dineroSaco>("Caja").efectoCaja = efectoCaja;
		Prefab<kitCaja>("Caja").efectoCaja = efectoCaja;
		Prefab<amigoCaja>("Caja").efectoCaja = efectoCaja;
		Prefab<disparoNuclear>("Caja").efectoCaja = efectoCaja;
		Prefab<disparoGordo>("Caja").efectoCaja = efectoCaja;
		Prefab<disparoMulCaja>("Caja").efectoCaja = efectoCaja;
		// The keys are type names, because Prefab<T> names each template after typeof(T).Name;
		// renaming a crate class changes its key, and this lookup then throws.
		GameObject[] cajas = { prefabs["gemas"], prefabs["dineroSaco"], prefabs["kitCaja"], prefabs["amigoCaja"],
			prefabs["disparoNuclear"], prefabs["disparoGordo"], prefabs["disparoMulCaja"] };

		// What the radios call in.
		Paracaidas kit = Prefab<Paracaidas>();
		kit.llenarVida = Sonido("llenarVida", 1);
		bombaNuclear bomba = Prefab<bombaNuclear>();
		bomba.ExplosionNuclear = explosionNuclear;
		tankAmigo amigo = Prefab<tankAmigo>();
		amigo.obj = new[] { misilDeAmigo };

		// AddComponent wakes a scene script at once, so any Awake of EstadoJuego runs here, before
		// the objects below exist.
		Objeto("EstadoJuego", 0, 0).AddComponent<EstadoJuego>();

		GameObject tanque = Objeto("Tanque", -6, -2, "Player");
		tanque.AddComponent<Rigidbody2D>();
		// Any Awake of this script runs inside AddComponent, before the fields below are set; they
		// are all in place by Start, which the next Frame calls.
		ControlarPersonaje personaje = tanque.AddComponent<ControlarPersonaje>();
		personaje.explosion = explosion;
		personaje.cocheRoto = Restos(Prefab("TanqueRoto"));
		personaje.sonidoPocaVida = Sonido("pocaVida", 1);
		personaje.marcadorVidas = Texto("Vidas", "50");
		personaje.marcadorBombasNucleares = Texto("Bombas", "1");
		personaje.marcadorKit = Texto("Kits", "1");
		personaje.marcadorAmigo = Texto("Amigos", "1");

		// The cannons and Arma1 start at the tank's point, (-6, -2).
		GameObject canon = Objeto("Canon", -6, -2);
		canon.AddComponent<Rigidbody2D>();
		canon.AddComponent<rotarCanon>();
		disparo disparos = canon.AddComponent<disparo>();
		disparos.objetoBala = misilTanque;
		disparos.objetoDisparoGordo = misilGordo;
		disparos.objetoDisparoMultiple = multiple;
		canon.AddComponent<SpriteRenderer>();
		// The three sprites are blank objects with only a name.
		cambiarSprite sprites = canon.AddComponent<cambiarSprite>();
		sprites.sprite1 = new Sprite { name = "canonNormal" };
		sprites.sprite2 = new Sprite { name = "canonGordo" };
		sprites.sprite3 = new Sprite { name = "canonMultiple" };
		canon.AddComponent<GenDisparo>();
		Objeto("Arma1", -6, -2).AddComponent<arma1>().objetoBala = misilGordo;

		GameObject canonAA = Objeto("CanonAA", -6, -2);
		canonAA.AddComponent<Rigidbody2D>();
		canonAA.AddComponent<AArotar>();
		canonAA.AddComponent<AAdisparo>().objetoBala = misilAA;
		GameObject canonAT = Objeto("CanonAT", -6, -2);
		canonAT.AddComponent<Rigidbody2D>();
		canonAT.AddComponent<ATrotar>();
		canonAT.AddComponent<ATDisparo>().objetoBala = misilTanque;

		Puntuacion puntuacion = Objeto("Puntuacion", 0, 0).AddComponent<Puntuacion>();
		puntuacion.marcadorPuntos = Texto("Puntos", "0");
		puntuacion.marcadorGemas = Texto("Gemas", "0");
		puntuacion.marcadorDineroSaco = Texto("Dinero", "0");
		// Generators 1 to 6 start inactive, so Frame skips them and Find misses them until
		// SetActive(true) wakes them; GenEnemigo3, for one, holds enemigos[2], the soldadoArriba
		// template, in its Generador's obj.
		puntuacion.GenEnemigo1 = Generadores("GenEnemigo1", false, enemigos[0]);
		puntuacion.GenEnemigo2 = Generadores("GenEnemigo2", false, enemigos[1]);
		puntuacion.GenEnemigo3 = Generadores("GenEnemigo3", false, enemigos[2]);
		puntuacion.GenEnemigo4 = Generadores("GenEnemigo4", false, enemigos[3]);
		puntuacion.GenEnemigo5 = Generadores("GenEnemigo5", false, enemigos[4]);
		puntuacion.GenEnemigo6 = Generadores("GenEnemigo6", false, enemigos[5]);
		// The only generator active from the start, holding the enemy tank and soldier templates.
		Generadores("GenEnemigos", true, tanqueEnemigo.gameObject, soldado.gameObject);
		// Generadores places each generator at (12, -2); the crate generator is then moved up to
		// (12, 3).
		Generadores("GenCajas", true, cajas).transform.position = new Vector3(12, 3, 0);

		GameObject gameOver = Objeto("GameOver", 0, 0);
		// Deactivated before its scripts are added, so ActualizaValoresGameOver gets no Awake or
		// OnEnable until the object is switched on, by then with every field below set.
		gameOver.SetActive(false);
		ActualizaValoresGameOver valores = gameOver.AddComponent<ActualizaValoresGameOver>();
		// These texts start empty, so the HUD line that Partida prints leaves them out until
		// something fills them.
		valores.record = Texto("Record", "");
		valores.total = Texto("Total", "");
		valores.textPuntosGema = Texto("GemasFinal", "");
		valores.textPuntosSaco = Texto("DineroFinal", "");
		// One Puntuacion serves all three scores.
		valores.puntos = valores.puntosGema = valores.puntosSaco = puntuacion;
		valores.sonidoGameOver = Sonido("gameOver", 2);
		valores.sonidoHighScore = Sonido("record", 2);
		gameOver.AddComponent<AudioSource>().clip = Sonido("clic", 0.3f);
		gameOver.AddComponent<BotonMenu>();

		// Camera.main returns the first Camera found, and this is the only one this scene builds.
		GameObject camara = Objeto("Camara", 0, 0);
		camara.AddComponent<Camera>();
		camara.AddComponent<SeguirPersonaje>().personaje = tanque.transform;
		// The track is 90 seconds long and loops; Play only logs its name.
		AudioSource musica = camara.AddComponent<AudioSource>();
		musica.clip = Sonido("musica", 90);
		musica.loop = true;
		musica.Play();
		ActivarGameOver activar = camara.AddComponent<ActivarGameOver>();
		activar.camaraGameOver = gameOver;
		activar.Explosion = Sonido("explosion", 2);

		GameObject fondo = Objeto("Fondo", 0, 0);
		Scroll scroll = fondo.AddComponent<Scroll>();
		// The scroller gets a plain Renderer, whose Material is made along with it.
		scroll.rend = fondo.AddComponent<Renderer>();
		scroll.velocidad = 0.1f;
		// The ground has only its Suelo tag and a Collider2D; the Destructor stands at x = -20,
		// left of everything else built here.
		Objeto("Suelo", 0, -4, "Suelo");
		Objeto("Destructor", -20, 0).AddComponent<Destructor>();
		Objeto("cabezaTorre", -6, -1.5f);

		// One variable serves the three radios, set at y = 5 and x = -8, -6 and -4, each given its
		// own template.
		GameObject radio = Objeto("RadioKit", -8, 5);
		radio.AddComponent<Rigidbody2D>();
		radio.AddComponent<radioKit>().kit = kit.gameObject;
		radio = Objeto("RadioNuclear", -6, 5);
		radio.AddComponent<Rigidbody2D>();
		radio.AddComponent<radioNuclear>().nuclear = bomba.gameObject;
		radio = Objeto("RadioAmigo", -4, 5);
		radio.AddComponent<Rigidbody2D>();
		radio.AddComponent<radioAmigo>().amigo = amigo.gameObject;

		GameObject avioneta = Objeto("Avioneta", 0, 6);
		avioneta.AddComponent<Rigidbody2D>();
		avioneta.AddComponent<Volar>();
		GameObject nube = Objeto("Nube", 8, 5);
		nube.AddComponent<Rigidbody2D>();
		nube.AddComponent<veloci>();
	}

	/// <summary>
	/// Every scene object gets a Collider2D, so Choca can hand each side of a contact the other's
	/// collider.
	/// </summary>
	static GameObject Objeto(string nombre, float x, float y, string tag = "Untagged") {
		GameObject go = new GameObject(nombre);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<Collider2D>();
		return go;
	}

	/// <summary>
	/// Each marker is its own object at the origin, so the HUD line shows it as its name followed
	/// by its text.
	/// </summary>
	static TextMesh Texto(string nombre, string texto) {
		TextMesh marcador = Objeto(nombre, 0, 0).AddComponent<TextMesh>();
		marcador.text = texto;
		return marcador;
	}

	/// <summary>
	/// A clip is only a name, which playback logs, and a length in seconds.
	/// </summary>
	static AudioClip Sonido(string nombre, float duracion) {
		return new AudioClip { name = nombre, length = duracion };
	}

	/// <summary>
	/// SetActive runs before Generador is added, so an inactive generator is not woken until it is
	/// switched on.
	/// </summary>
	static GameObject Generadores(string nombre, bool activo, params GameObject[] obj) {
		GameObject go = Objeto(nombre, 12, -2);
		go.SetActive(activo);
		go.AddComponent<Generador>().obj = obj;
		return go;
	}

	/// <summary>
	/// Motor.Prefab keeps the template out of the scene; the Collider2D and Rigidbody2D added here
	/// go to every copy Instantiate makes, and a later template of the same name replaces the
	/// earlier one in prefabs.
	/// </summary>
	static GameObject Prefab(string nombre, string tag = "Untagged") {
		GameObject go = Motor.Prefab(nombre);
		go.tag = tag;
		go.AddComponent<Collider2D>();
		go.AddComponent<Rigidbody2D>();
		prefabs[nombre] = go;
		return go;
	}

	/// <summary>
	/// The template is named after the script type: Prefab&lt;Misil&gt;() registers
	/// prefabs["Misil"].
	/// </summary>
	static T Prefab<T>(string tag = "Untagged") where T : Component, new() {
		return Prefab(typeof(T).Name, tag).AddComponent<T>();
	}

	/// <summary>
	/// A 3D Collider and Rigidbody, so Physics.OverlapSphere finds the wreck and attachedRigidbody
	/// gives a body for AddExplosionForce.
	/// </summary>
	static GameObject Restos(GameObject go) {
		go.AddComponent<Collider>();
		go.AddComponent<Rigidbody>();
		return go;
	}

	/// <summary>
	/// Particles, a multiplier (1 for the plain explosion, 3 for the nuclear one) and
	/// ExplosionPhysicsForce, all on a registered template.
	/// </summary>
	static GameObject Explosion(string nombre, float multiplicador) {
		GameObject go = Prefab(nombre);
		go.AddComponent<ParticleSystem>();
		go.AddComponent<ParticleSystemMultiplier>().multiplier = multiplicador;
		go.AddComponent<ExplosionPhysicsForce>();
		return go;
	}
}
