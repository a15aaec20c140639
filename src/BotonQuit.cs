using UnityEngine;

public class BotonQuit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
	// Application.Quit ends the app on the device and does nothing in the Editor.
	Application.Quit();
	}
}
