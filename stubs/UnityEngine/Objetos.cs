// Stand-in for the Unity engine: objects, components, messages and the frame loop, plainly.
// There is no hierarchy, no rendering and no collision detection: the host delivers contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destruido;

		public static implicit operator bool(Object o) {
			return o != null && !o.destruido;
		}

		/// <summary>
		/// A live copy of the original, with a copy of each of its components as they are, at position.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copia = new GameObject(original.name + "(Clone)");
			copia.tag = original.tag;
			copia.transform.position = position;
			foreach (Component c in original.componentes.Where(c => !(c is Transform))) {
				copia.componentes.Add(c.Copiar(copia));
			}
			foreach (Component c in copia.componentes.ToArray()) {
				Motor.Despertar(c);
			}
			return copia;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0f);
		}

		/// <summary>
		/// The object goes at the end of the frame once t seconds have passed.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			Motor.destrucciones.Add(((GameObject)obj, Time.time + t));
		}

		/// <summary>
		/// The components of type T on the live, active objects of the scene.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object {
			return Motor.objetos.Where(o => o.activeSelf).SelectMany(o => o.componentes.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object {
		internal List<Component> componentes = new List<Component>();
		internal bool enEscena = true;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		/// <summary>
		/// The new object joins the current scene.
		/// </summary>
		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			componentes.Add(transform);
			Motor.objetos.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			componentes.Add(c);
			Motor.Despertar(c);
			return c;
		}

		public T GetComponent<T>() {
			return componentes.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The object's own components: there is no hierarchy.
		/// </summary>
		public T[] GetComponentsInChildren<T>() {
			return componentes.OfType<T>().ToArray();
		}

		public void SetActive(bool value) {
			bool antes = activeSelf;
			activeSelf = value;
			if (value && !antes) {
				foreach (Component c in componentes.ToArray()) {
					Motor.Despertar(c);
				}
			}
		}

		public static GameObject Find(string name) {
			return Motor.objetos.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in componentes.ToArray()) {
				Motor.Mensaje(c, methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool despierto;
		internal bool iniciado;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>() {
			return gameObject.GetComponentsInChildren<T>();
		}

		public void SendMessage(string methodName, object value = null) {
			gameObject.SendMessage(methodName, value);
		}

		internal Component Copiar(GameObject destino) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = destino;
			c.despierto = false;
			c.iniciado = false;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		public void Invoke(string methodName, float time) {
			Motor.invocaciones.Add((this, methodName, Time.time + time));
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>
		/// Turns the position about point around z; about (0,0,-1) the turn is the other way.
		/// </summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			float grados = axis.z < 0 ? -angle : angle;
			float rad = grados * Mathf.PI / 180;
			float dx = position.x - point.x;
			float dy = position.y - point.y;
			position = new Vector3(point.x + dx * (float)Math.Cos(rad) - dy * (float)Math.Sin(rad),
				point.y + dx * (float)Math.Sin(rad) + dy * (float)Math.Cos(rad), position.z);
			eulerAngles.z += grados;
		}

		public void Translate(float x, float y, float z) {
			position = position + new Vector3(x, y, z);
		}
	}

	/// <summary>
	/// The engine's loop, driven by the host: it runs frames and builds prefabs outside the scene.
	/// </summary>
	public static class Motor {
		internal static List<GameObject> objetos = new List<GameObject>();
		internal static List<(MonoBehaviour mb, string metodo, float hora)> invocaciones = new List<(MonoBehaviour, string, float)>();
		internal static List<(Component c, IEnumerator rutina)> corrutinas = new List<(Component, IEnumerator)>();
		internal static List<(GameObject go, float hora)> destrucciones = new List<(GameObject, float)>();
		static Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>
		/// A template that stays outside the scene: it gets no messages and Find does not see it.
		/// </summary>
		public static GameObject Prefab(string nombre) {
			GameObject go = new GameObject(nombre);
			objetos.Remove(go);
			go.enEscena = false;
			return go;
		}

		public static void Frame() {
			var previas = corrutinas.ToList();
			foreach (Component c in Guiones().Where(c => !c.iniciado)) {
				if (Vivo(c)) {
					c.iniciado = true;
					if (Mensaje(c, "Start") is IEnumerator rutina) {
						corrutinas.Add((c, rutina));
						Avanzar((c, rutina));
					}
				}
			}
			Time.time += Time.deltaTime;
			foreach (Component c in Guiones().Where(c => c.iniciado)) {
				Mensaje(c, "FixedUpdate");
			}
			foreach (Rigidbody2D rb in Object.FindObjectsOfType<Rigidbody2D>()) {
				rb.transform.position = rb.transform.position + new Vector3(rb.velocity.x, rb.velocity.y, 0) * Time.deltaTime;
			}
			foreach (Component c in Guiones().Where(c => c.iniciado)) {
				Mensaje(c, "Update");
			}
			foreach (var i in invocaciones.Where(i => i.hora <= Time.time).ToList()) {
				invocaciones.Remove(i);
				Mensaje(i.mb, i.metodo);
			}
			foreach (var c in previas.Where(c => corrutinas.Contains(c))) {
				Avanzar(c);
			}
			foreach (var d in destrucciones.Where(d => d.hora <= Time.time).ToList()) {
				destrucciones.Remove(d);
				Destruir(d.go);
			}
			Input.botonPulsado = false;
		}

		static List<MonoBehaviour> Guiones() {
			return Object.FindObjectsOfType<MonoBehaviour>().ToList();
		}

		static bool Vivo(Component c) {
			return c && c.gameObject.enEscena && c.gameObject.activeSelf;
		}

		static void Avanzar((Component c, IEnumerator rutina) corrutina) {
			bool sigue = false;
			try {
				sigue = Vivo(corrutina.c) && corrutina.rutina.MoveNext();
			} catch (Exception e) {
				Debug.Log(corrutina.c.GetType().Name + ".Start: " + e.Message);
			}
			if (!sigue) corrutinas.Remove(corrutina);
		}

		internal static void Despertar(Component c) {
			if (!Vivo(c)) return;
			if (!c.despierto) {
				c.despierto = true;
				Mensaje(c, "Awake");
			}
			Mensaje(c, "OnEnable");
		}

		/// <summary>
		/// Calls the method so named on the script, private or not, where it is declared; an exception is
		/// logged and the engine goes on.
		/// </summary>
		internal static object Mensaje(Component c, string nombre, object valor = null) {
			if (!Vivo(c)) return null;
			var clave = (c.GetType(), nombre);
			if (!metodos.TryGetValue(clave, out MethodInfo m)) {
				m = c.GetType().GetMethod(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				metodos[clave] = m;
			}
			if (m == null) return null;
			try {
				return m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { valor });
			} catch (TargetInvocationException e) {
				Debug.Log(c.GetType().Name + "." + nombre + ": " + e.InnerException.Message);
				return null;
			}
		}

		internal static void Destruir(GameObject go) {
			go.destruido = true;
			foreach (Component c in go.componentes) {
				c.destruido = true;
			}
			objetos.Remove(go);
		}
	}
}
