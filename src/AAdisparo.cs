using UnityEngine;

public class AAdisparo : MonoBehaviour {

	public GameObject objetoBala;
	
	// Use this for initialization
	void Start () {
	NotificationCenter.DefaultCenter().AddObserver(this, "DispararAA");
	}

	void FixedUpdate() {
	}

	// Update is called once per frame
	void Update () {

	}
	void DispararAA(Notification notificacion) {
		// Every AAdisparo in the scene fires one bullet per DispararAA notification.
		Instantiate (objetoBala, transform.position, Quaternion.identity);
	}

}
