/*
 * Sets up a level goal from the stored "objetivo" at start. It zeroes "qtdInimigos" and "refem",
 * then for values 1 to 3 or 7 to 9 spawns that many refem copies at posRefem1 to posRefem3 and
 * shows the matching bomba text. For 4 to 6 or 10 to 12 it shows kill10, kill20 or kill30, and any
 * other value spawns and shows nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class controladorObjetivos : MonoBehaviour {
	public GameObject posRefem1;
	public GameObject posRefem2;
	public GameObject posRefem3;
	public GameObject refem;
	public GameObject rescue1;
	public GameObject rescue2;
	public GameObject rescue3;
	public Text bomba1;
	public Text bomba2;
	public Text bomba3;
	public  Text kill10;
	public  Text kill20;
	public  Text kill30;
	
	
	void  Start (){
		PlayerPrefs.SetInt ("qtdInimigos", 0);
		PlayerPrefs.SetInt("refem", 0);
		int objetivo = PlayerPrefs.GetInt ("objetivo");			
		
		if(objetivo == 1 || objetivo==7){

			Instantiate(refem, posRefem1.transform.position, posRefem1.transform.rotation);
			bomba1.gameObject.SetActive(true);
		}
		
		// Example: objetivo 8 behaves like 2, spawning at posRefem1 and posRefem2 and showing only
		// bomba2.
		if(objetivo == 2 || objetivo==8){
			
			Instantiate(refem, posRefem1.transform.position, posRefem1.transform.rotation);
			Instantiate(refem, posRefem2.transform.position, posRefem2.transform.rotation);
			bomba2.gameObject.SetActive(true);
		}
		
		if(objetivo==3 || objetivo==9){
			
			Instantiate(refem, posRefem1.transform.position, posRefem1.transform.rotation);
			Instantiate(refem, posRefem2.transform.position, posRefem2.transform.rotation);
			Instantiate(refem, posRefem3.transform.position, posRefem3.transform.rotation);
			bomba3.gameObject.SetActive(true);

		}
		
		if(objetivo==4 || objetivo==10 ){
			kill10.gameObject.SetActive(true);
		}
		
		if(objetivo==5 || objetivo==11 ){
			kill20.gameObject.SetActive(true);
		}
		if(objetivo==6 || objetivo==12 ){
			kill30.gameObject.SetActive(true);
		}
	}
	
	
	void  Update (){
		
	}
}
