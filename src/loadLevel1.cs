using UnityEngine;

public class loadLevel1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Always starts at "cenario1", ignoring the "missao" value.
		Application.LoadLevelAsync("cenario1");
	}

	void Update () {

	}
}
