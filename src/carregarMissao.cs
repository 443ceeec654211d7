/*
 * Loads the scene matching the saved "missao" number at startup; a missing key reads 0, and any
 * value outside 1 to 4 loads nothing.
 */
using UnityEngine;

public class carregarMissao : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		if(PlayerPrefs.GetInt("missao")==1)
			Application.LoadLevelAsync("cenario1");
		if(PlayerPrefs.GetInt("missao")==2)
			Application.LoadLevelAsync("cenario2");
		if(PlayerPrefs.GetInt("missao")==3)
			Application.LoadLevelAsync("cenario3");
		if(PlayerPrefs.GetInt("missao")==4)
			Application.LoadLevelAsync("cenario4");
	}
}
