using UnityEngine;

/// <summary>
/// Holds no state or behaviour, so adding it changes nothing at runtime.
/// </summary>
public class GenDisparo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
