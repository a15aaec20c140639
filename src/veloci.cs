using UnityEngine;

public class veloci : MonoBehaviour {
	int x=-2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Set every frame with y = 0, which cancels gravity entirely.
		GetComponent<Rigidbody2D>().velocity = new Vector2(x, 0f);
	}
}
