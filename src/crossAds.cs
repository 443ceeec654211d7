/*
 * Shows one of two promotion panels, chosen at random at start, while the saved "crossAds" flag is
 * "false". A tap on a collider tagged "baixar" or "fecharAds" sets the flag to "true", so Update
 * stops reactivating the panels.
 */
using UnityEngine;

public class crossAds : MonoBehaviour {

	public GameObject CarAdPanel;
	public GameObject rally;
	public int indice;
	// Use this for initialization
	void Start () {
	
		// Range(0, 100) gives 0 to 99, so 0 to 50 picks CarAdPanel (51 of 100 values) and 51 to 99
		// picks rally.
		indice = Random.Range (0, 100);

	}
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetString ("crossAds") == "false") {
			if (indice <=50) {
				CarAdPanel.gameObject.SetActive (true);
			} else {
				rally.gameObject.SetActive (true);
			}
		}

		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.tag == "baixar"){
					if(indice<=50){
						PlayerPrefs.SetString("crossAds","true");
						CarAdPanel.gameObject.SetActive(false);
						Application.OpenURL ("market://details?id=com.norlador.car.racing");

					}else{
						PlayerPrefs.SetString("crossAds","true");
						rally.gameObject.SetActive(false);
						Application.OpenURL ("market://details?id=com.norlador.rally.racing");

					}
				}
				if(hit.transform.tag == "fecharAds"){
					CarAdPanel.gameObject.SetActive(false);
					rally.gameObject.SetActive(false);
					PlayerPrefs.SetString("crossAds","true");
				}
				
			}
		}
	}
}
