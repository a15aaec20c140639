/*
 * Spends one ally when its icon is clicked: a mouse-down within 0.5 world units of the icon, more
 * than five seconds after the last use and with the tank's ally count above zero, spawns the ally
 * prefab offset from this object and posts a decrement notification.
 */
using UnityEngine;

public class radioAmigo : MonoBehaviour {

	public GameObject amigo;
	ControlarPersonaje marcadorAmigo;
	int numeroAmigo;
	/// <summary>
	/// Starting at 4 allows the first use about one second in.
	/// </summary>
	float tiempoCrono = 4f;
	bool corriendo = true;
	int unidades = 1;
	private Vector3 coordeIcono;
	private Vector3 punteroPantalla;
	float radio;

	
	// Use this for initialization
	void Start () {
		marcadorAmigo = GameObject.Find ("Tanque").GetComponent<ControlarPersonaje>();

	}
	
	void FixedUpdate (){
		
		if( corriendo ){
			tiempoCrono = tiempoCrono + Time.deltaTime;
		}
	}
	// Update is called once per frame
	void Update () {
		coordeIcono = GetComponent<Rigidbody2D>().position;
		punteroPantalla = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		radio = Mathf.Sqrt(Mathf.Pow(punteroPantalla.x + Mathf.Abs (coordeIcono.x) ,2) +  Mathf.Pow(punteroPantalla.y - Mathf.Abs(coordeIcono.y),2));

		numeroAmigo = marcadorAmigo.numeroAmigo;

		if (Input.GetMouseButtonDown (0) && radio < 0.5 && tiempoCrono > 5f && numeroAmigo > 0) {
			GameObject.Instantiate (amigo, transform.position + new Vector3(-6f, -8f, -3f), Quaternion.identity );
			NotificationCenter.DefaultCenter().PostNotification(this, "restarAmigo", unidades); 
			tiempoCrono = 0;
		}
	}
}
