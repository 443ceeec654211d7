/*
 * Language selection menu. On start it raises the saved "refem" value to "provisorio" when that
 * value is larger. A tap on a language-tagged collider then stores the language, spawns that
 * language's menu at posicao, activates the promotion object and destroys this selector.
 */
using UnityEngine;

public class lingua : MonoBehaviour {
	
	public GameObject posicao;
	public GameObject menuPor;
	public GameObject menuEsp;
	public GameObject menuEng;
	public GameObject crossPromotion;
	public AudioClip select;

	// Use this for initialization
	void Start () {
		// Keeps "refem" as the higher of the two values: provisorio 5 with refem 3 leaves refem at
		// 5, while 2 with 3 leaves it unchanged.
		if (PlayerPrefs.GetInt ("provisorio") > PlayerPrefs.GetInt ("refem"))
			PlayerPrefs.SetInt ("refem", PlayerPrefs.GetInt ("provisorio")); 
	
	}
	

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.tag == "portugues"){
					PlayerPrefs.SetString("lingua","portugues");
					Instantiate(menuPor, posicao.transform.position, posicao.transform.rotation);
					crossPromotion.gameObject.SetActive(true);
					Destroy(this.gameObject);
				}
				if(hit.transform.tag == "espanhol"){
					PlayerPrefs.SetString("lingua","espanhol");
					Instantiate(menuEsp, posicao.transform.position, posicao.transform.rotation);
					crossPromotion.gameObject.SetActive(true);
					Destroy(this.gameObject);
				}
				if(hit.transform.tag == "ingles"){
					PlayerPrefs.SetString("lingua","ingles");
					Instantiate(menuEng, posicao.transform.position, posicao.transform.rotation);
					crossPromotion.gameObject.SetActive(true);
					Destroy(this.gameObject);
				}
			}
		}
	}
}
