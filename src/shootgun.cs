/*
 * When a collider tagged "Player" enters, stores "shootgun" under "arma", shows hn, hides pistola
 * and mp5, then deactivates this object.
 */
using UnityEngine;

public class shootgun : MonoBehaviour {
	public GameObject hn;
	public GameObject pistola;
	public GameObject mp5;
	void  Start (){
	}

	
	void OnTriggerEnter(Collider other){
		
		if(other.tag=="Player"){
			PlayerPrefs.SetString("arma", "shootgun");
			pistola.gameObject.SetActive(false);
			mp5.gameObject.SetActive(false);
			hn.gameObject.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
