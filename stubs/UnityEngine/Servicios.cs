// Stand-in for the Unity engine: time, input, log, application, scenes and the Android bridge. The host
// sets the input and builds the scene that LoadScene asks for.
using System;
using System.IO;

namespace UnityEngine {

	public static class Time {
		public static float time;
		public static float deltaTime = 0.02f;
	}

	public static class Input {
		public static Vector3 mousePosition;
		/// <summary>
		/// Set by the host; the press lasts one frame.
		/// </summary>
		public static bool botonPulsado;
		public static Touch[] touches = new Touch[0];

		public static int touchCount {
			get { return touches.Length; }
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && botonPulsado;
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public enum TouchPhase { Began }

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Tanque");
		/// <summary>
		/// Set once Quit has been asked.
		/// </summary>
		public static bool salir;

		public static void Quit() {
			salir = true;
		}
	}

	/// <summary>
	/// The bridge to the plugin's Java side: it logs the class and its arguments.
	/// </summary>
	public class AndroidJavaObject {
		public AndroidJavaObject(string className, params object[] args) {
			Debug.Log(className + ": " + string.Join(", ", args));
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>
		/// The scene asked for, which the host builds.
		/// </summary>
		public static string escenaPedida;

		public static void LoadScene(string sceneName) {
			foreach (GameObject go in Motor.objetos.ToArray()) {
				Motor.Destruir(go);
			}
			Motor.invocaciones.Clear();
			Motor.corrutinas.Clear();
			Motor.destrucciones.Clear();
			escenaPedida = sceneName;
			Debug.Log("Escena " + sceneName);
		}
	}
}
