using UnityEngine;

/// <summary>
/// Spawns one objetoBala at this point, unrotated, for each "DispararGordo" notification.
/// </summary>
public class arma1 : MonoBehaviour {

    public GameObject objetoBala; 

	// Use this for initialization
	void Start () {
        NotificationCenter.DefaultCenter().AddObserver(this, "DispararGordo");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void DispararGordo(Notification notificacion) {

        
        Instantiate(objetoBala, transform.position, Quaternion.identity);
    }
}
