/*
 * Handles menu taps. "jogar" hides the promotion object, sets "crossAds" to "false" so the
 * promotion panel shows, spawns the main menu and removes this object. "credit" opens a store page
 * and removes this object.
 */
using UnityEngine;

public class escolha_Fase_lingua : MonoBehaviour {



	public  GameObject MainMenuPrefab;
	public GameObject cross;

	void Start(){
		cross = GameObject.Find("cross_promotion");
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.tag == "jogar"){
					cross.gameObject.SetActive(false);
					PlayerPrefs.SetString("crossAds","false");

					Instantiate(MainMenuPrefab,transform.position, transform.rotation);
					Destroy(this.gameObject);
				}
				if(hit.transform.tag == "credit"){
					Application.OpenURL ("market://details?id=com.norlador.swat.shooter");
					Destroy(this.gameObject);
				}
			}
		}
	}
}
