/*
 * Checks the main menu. The banner shows at start, Jugar loads the game scene after a delay, Salir
 * makes Partida.Ejecutar return false, and each ad button reaches the plugin.
 */
using UnityEngine;
using Xunit;

public class MenuTest : Prueba {
	public MenuTest() : base("MainScene") {
	}

	[Fact]
	public void ElMenuMuestraElBannerYLlevaAlJuegoOSale() {
		Assert.Contains("Admob: banner visible", inicio);
		Assert.Contains("Suena clic", Ejecutar("pulsa Jugar"));
		// The scene must not have changed after 0.24 seconds but must have changed by 0.30, so the
		// delay falls between the two.
		Assert.DoesNotContain("Escena Pantalla", Ejecutar("espera 0.24"));
		Assert.Contains("Escena Pantalla", Ejecutar("espera 0.06"));
		Assert.NotNull(GameObject.Find("Tanque"));
		Partida.Iniciar("MainScene");
		Assert.False(Partida.Ejecutar("pulsa Salir"));
	}

	[Fact]
	public void LosBotonesDeAnunciosLlamanAlPlugin() {
		string log = Ejecutar("pulsa OcultarBanner", "pulsa MostrarBanner", "pulsa Margen", "pulsa MargenYAlinear", "pulsa Reglas", "pulsa Intersticial");
		// Each button should log both its own Admob line and the plugin's echo of the call.
		foreach (string linea in new[] { "Admob: banner oculto", "admob.admob: You've just clicked hideBanner, 0",
			"Admob: banner visible", "admob.admob: You've just clicked showBanner, 0",
			"Admob: margenes 0.3, 0.3", "admob.admob: You've just clicked margin, 0",
			"Admob: margenes 0.1, 0", "Admob: reglas ALIGN_PARENT_BOTTOM", "admob.admob: You've just clicked margin&align, 0",
			"Admob: reglas ALIGN_PARENT_LEFT, CENTER_VERTICAL", "admob.admob: You've just clicked rules, 0",
			"Admob: intersticial abierto", "admob.admob: this text show when AdOpened, 1" }) {
			Assert.Contains(linea, log);
		}
	}
}
