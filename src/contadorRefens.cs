/*
 * Resets "refem" in PlayerPrefs to 0 and shows it in contador at start, then after one second sets
 * contadorTotal to "/1", "/2" or "/3" for objetivo 1 or 7, 2 or 8, and 3 or 9. atualizar re-reads
 * "refem" whenever called.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class contadorRefens : MonoBehaviour {
	
	public Text contador;
	public Text contadorTotal;
	public int objetivo;
	
	
	void  Start (){
		
		PlayerPrefs.SetInt("refem", 0);
		StartCoroutine(iniciar());
		atualizar();
	}
	
	
	public void  atualizar (){
		contador.text = PlayerPrefs.GetInt("refem").ToString();		
	}
	
	public IEnumerator iniciar(){
		yield return new WaitForSeconds(1);
		objetivo = PlayerPrefs.GetInt("objetivo");
		
		if(objetivo==1 || objetivo==7){
			contadorTotal.text = "/1";
		}
		if(objetivo==2 || objetivo==8){
			contadorTotal.text = "/2";
		}
		if(objetivo==3 || objetivo==9 ){
			contadorTotal.text = "/3";
		}
		
	}
}
