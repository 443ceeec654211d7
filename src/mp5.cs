/*
 * When a collider tagged "Player" enters, stores "mp5" under "arma", shows hm, hides pistola and
 * shootgun, then deactivates this object.
 */
using UnityEngine;

public class mp5 : MonoBehaviour {
	public GameObject shootgun;
	public GameObject pistola;
	public GameObject hm;
	
	void  Start (){
	}

	void OnTriggerEnter(Collider other){
		
		if(other.tag=="Player"){
			PlayerPrefs.SetString("arma", "mp5");
			pistola.gameObject.SetActive(false);
			hm.gameObject.SetActive(true);
			shootgun.gameObject.SetActive(false);			
			gameObject.SetActive(false);
		}
	}
}
