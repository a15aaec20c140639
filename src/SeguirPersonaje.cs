using UnityEngine;

/// <summary>
/// Every frame, keeps this object's x at the target's x plus separacion and leaves its y and z as
/// they are. When a first touch begins, it logs that touch's delta position.
/// </summary>
public class SeguirPersonaje : MonoBehaviour {

	public Transform personaje;
	public 	Vector2 puntoCamara;
	public float separacion = 5.5f;
	
	void Update () {

		if (Input.touchCount > 0) {
			if(Input.GetTouch(0).phase == TouchPhase.Began){
				puntoCamara = Input.GetTouch(0).deltaPosition;
				punto ();
			}
		}

		transform.position = new Vector3 (personaje.position.x+separacion, transform.position.y, transform.position.z);
			
	}
	void punto() {
			Debug.Log ("punto camara" + puntoCamara);
	}
}
