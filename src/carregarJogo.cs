/*
 * Loads the scene named "menu" as soon as this component starts.
 */
using UnityEngine;

public class carregarJogo : MonoBehaviour {

	
	
	void  Start (){
		Application.LoadLevel ("menu");
	}
	
	 
}
