/*
 * Spends one kit on a click near its icon, spawning the kit prefab 12 units right and 2 up from
 * this object and posting a decrement notification. The click needs a radius under 0.5, a timer
 * above five seconds and a kit count above zero.
 */
using UnityEngine;

public class radioKit : MonoBehaviour {

	public GameObject kit;
	ControlarPersonaje marcadorKit;
	int numeroKit;
	float tiempoCrono = 4f;
	bool corriendo = true;
	int unidades = 1;
	private Vector3 coordeIcono;
	private Vector3 punteroPantalla;
	float radio;

	
	// Use this for initialization
	void Start () {
		marcadorKit = GameObject.Find ("Tanque").GetComponent<ControlarPersonaje>();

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
		// Example: an icon at (-5, 3) and the pointer at (-5, 3) give (-5 + 5, 3 - 3), so radius
		// 0.
		radio = Mathf.Sqrt(Mathf.Pow(punteroPantalla.x + Mathf.Abs (coordeIcono.x) ,2) +  Mathf.Pow(punteroPantalla.y - Mathf.Abs(coordeIcono.y),2));

		numeroKit = marcadorKit.numeroKit;

		if (Input.GetMouseButtonDown (0) && radio < 0.5 && tiempoCrono > 5f && numeroKit > 0) {
			GameObject.Instantiate (kit, transform.position + new Vector3(12f, 2f, 0f), Quaternion.identity );
			NotificationCenter.DefaultCenter().PostNotification(this, "restarKit", unidades); 
			tiempoCrono = 0;
		}
	}
}
