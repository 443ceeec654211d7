using UnityEngine;

public class exit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Quitting in Start means the app closes as soon as an object with this script becomes
		// active.
		Application.Quit();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
