using UnityEngine;

/// <summary>
/// Spawns one objetoBala at this cannon, unrotated, for each "DispararAT" notification.
/// </summary>
public class ATDisparo : MonoBehaviour {

    public GameObject objetoBala;//para asignar un diaparo al cañon tengo que asignar un prefab con las físicas y la resistencia que queramos que tenga.

	// Use this for initialization
	void Start () {
        NotificationCenter.DefaultCenter().AddObserver(this, "DispararAT");
	}
	
	void FixedUpdate () {
	
	}

    void Update()
    {
        
    }

    void DispararAT(Notification notificacion)
    {
        
        
            Instantiate(objetoBala, transform.position, Quaternion.identity);
    }
}
