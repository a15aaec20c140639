using UnityEngine;

/// <summary>
/// Rotates the cannon toward a mouse click and posts the fire notification for the tank's current
/// weapon, with a cooldown between shots.
/// </summary>
public class rotarCanon : MonoBehaviour {	

	private Vector3 punteroCanon;
	private Vector3 coordeTanqueCanon;
		
	float angulo;
	float anguloGrados;
	private float DeltaAnguloGrados;
	int pinchado = 0;//cuantas veces se ha girado el cañon
	float radio;
	/// <summary>
	/// Starts above the default 0.5 s wait so the first click can fire at once.
	/// </summary>
	float tiempoCrono = 4f ;
	float tiempoCronoEspera = 0.5f ;
	/// <summary>
	/// One slot per accepted shot, indexed by pinchado; each shot compares against the previous
	/// slot.
	/// </summary>
	float[] anguloArray = new float [4000000] ;
	ControlarPersonaje Armas;
	int arma = 0;
	bool corriendo = true;


	// Use this for initialization
	void Start () {
		Armas = GameObject.Find("Tanque").GetComponent<ControlarPersonaje>();
		NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");	
		NotificationCenter.DefaultCenter().AddObserver(this, "tiempoEsperaArma");	
	}

	void FixedUpdate (){
		if( corriendo ){
			tiempoCrono = tiempoCrono + Time.deltaTime;
		}
	}

	// Update is called once per frame
	void Update () {

		punteroCanon = Camera.main.ScreenToWorldPoint( Input.mousePosition );
		coordeTanqueCanon = GetComponent<Rigidbody2D>().position;
		arma = Armas.armaActual;			//recibe el arma actual del tanque

		// FixedUpdate advances tiempoCrono; a click is ignored until it exceeds tiempoCronoEspera.
		if ( Input.GetMouseButtonDown(0) && tiempoCrono > tiempoCronoEspera){//si se pinche el boton izquierdo

			angulo = Mathf.Atan2 ( punteroCanon.y , punteroCanon.x + Mathf.Abs (coordeTanqueCanon.x)) ;//angulo de giro en radianes
			anguloGrados = angulo*180/Mathf.PI ;//angulo de giro en grados

			anguloArray[pinchado] = anguloGrados;
			DeltaAnguloGrados = anguloArray[pinchado];

			// Clicks with radio 4 or less are ignored, so clicks close to the tank do not rotate
			// or fire.
			radio = Mathf.Sqrt(Mathf.Pow(punteroCanon.x + Mathf.Abs (coordeTanqueCanon.x) ,2) +  Mathf.Pow(punteroCanon.y + Mathf.Abs(coordeTanqueCanon.y),2));


			// The first shot rotates by the full angle; later ones rotate by the difference from
			// the previous accepted angle.
			if( pinchado == 0 && radio > 4 && (Mathf.Abs(anguloGrados) < 22)){												// solo la primera vez
				transform.RotateAround (coordeTanqueCanon, new Vector3(0f, 0f, -1f), -DeltaAnguloGrados );	//rota	
				pinchado = pinchado + 1;																	//incrementa el numero de giros
				tiempoCrono = 0f;
				switch (arma) {																				//segun el tipo de arma						
				case 2:
					NotificationCenter.DefaultCenter().PostNotification(this, "DispararGordo");   			//llama a la notificicacion de crear a la bala gorda
					break;
				case 3:
					NotificationCenter.DefaultCenter().PostNotification(this, "DispararMultiple");   		//llama a la notificacion de crear el disparo multiple
					break;
				default:
					NotificationCenter.DefaultCenter().PostNotification(this, "Disparar");   				//llama a la notificacion de crear una bala normal
					break;
				}
		

			}
			else if ( radio > 4 && (Mathf.Abs(anguloGrados) < 22))	{ //restriccion del angulo de giro entre -22º y 22º
				// Example: previous 10°, new 15° gives -5, turning the cannon from 10° to 15°.
				DeltaAnguloGrados = anguloArray[pinchado-1] -anguloArray[pinchado] ;						//Diferencia de giro para poder rotar independientemente den anterior giro
				transform.RotateAround (coordeTanqueCanon, new Vector3(0f, 0f, -1f), DeltaAnguloGrados );	//rota
				pinchado = pinchado + 1;
				tiempoCrono = 0f;
				switch (arma) {																				//segun el tipo de arma	
				case 2:
					NotificationCenter.DefaultCenter().PostNotification(this, "DispararGordo");   			//llama a la notificicacion de crear a la bala gorda
					break;
				case 3:
					NotificationCenter.DefaultCenter().PostNotification(this, "DispararMultiple");   		//llama a la notificacion de crear el disparo multiple
					break;
				default:
					NotificationCenter.DefaultCenter().PostNotification(this, "Disparar");   				//llama a la notificacion de crear una bala normal
					break;
				}
			}



		}

	}

	/// <summary>
	/// Once the player dies the cooldown clock stops, so no further shots pass the wait check.
	/// </summary>
	void PersonajeHaMuerto (Notification notificacion)								//Notificacion de que el persojane ha muerto
	{
		corriendo = false;
		tiempoCrono = 0f;
	}

	void tiempoEsperaArma (Notification notificacion)								//Notificacion del tiempo de espera entre disparos del arma
	{
		// The payload must be a boxed float; any other type throws on the cast.
		tiempoCronoEspera = (float)notificacion.data;
	}

}
