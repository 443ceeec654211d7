/*
 * Shows an enemy-style count and its target on UI text and as digit objects. iniciar waits one
 * second, reads "objetivo" from PlayerPrefs and writes the target total, while atualizar copies
 * the stored "qtdInimigos" count into contador on each call. dezenas splits a number into a tens
 * object and a units object: it hides the tens objects, activates the matching one and hands the
 * remainder to unidades, which hides all unit objects and activates one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class contadorInimigos : MonoBehaviour {

	public GameObject max10;
	public GameObject max20;
	public GameObject max30;
	
	public GameObject UnitDigit0;
	public GameObject UnitDigit1;
	public GameObject UnitDigit2;
	public GameObject UnitDigit3;
	public GameObject UnitDigit4;
	public GameObject UnitDigit5;
	public GameObject UnitDigit6;
	public GameObject UnitDigit7;
	public GameObject UnitDigit8;
	public GameObject UnitDigit9;
	
	public GameObject TensDigit0;
	public GameObject TensDigit1;
	public GameObject TensDigit2;
	public GameObject TensDigit3;
	public GameObject TensDigit4;
	
	public Text contador;
	public Text contadorTotal;
	public int unidade;
	public GameObject barra;
	public int objetivo;
	
	
	void  Start (){		
		StartCoroutine(iniciar());
	}
	
	public IEnumerator iniciar(){
		// During this one-second wait contadorTotal keeps whatever text it already had.
		yield return new WaitForSeconds(1);
		objetivo = PlayerPrefs.GetInt("objetivo");
		// Paired values share a total: 4 or 10 gives "/10", 5 or 11 gives "/20", 6 or 12 gives
		// "/30"; any other value leaves the text unchanged.
		if(objetivo==4 || objetivo==10 ){
		contadorTotal.text = "/10";
		}
		if(objetivo==5 || objetivo==11 ){
			contadorTotal.text = "/20";
		}
		if(objetivo==6 || objetivo==12 ){
			contadorTotal.text = "/30";
		}
		
	}
	
	public void atualizar(){
		// A missing "qtdInimigos" key reads as 0, so the text shows "0".
		contador.text = PlayerPrefs.GetInt("qtdInimigos").ToString();				
	}
	
	/// <summary>
	/// Example: 27 activates TensDigit2, stores 7 in unidade and activates UnitDigit7; values below
	/// 0 or above 39 match no branch and change nothing.
	/// </summary>
	public void dezenas(int quantidade){
		
		
		if (quantidade>=0 && quantidade<=9){
			
			// Hiding first leaves only the matching one of TensDigit0 to TensDigit3 visible.
			zerarDezena();
			TensDigit0.gameObject.SetActive(true);
			unidade=quantidade;
			unidades(unidade);
		}
		
		if (quantidade>=10 && quantidade<=19){
			zerarDezena();
			TensDigit1.gameObject.SetActive(true);
			unidade=quantidade-10;
			unidades(unidade);
		}
		
		if (quantidade>=20 && quantidade<=29){
			zerarDezena();
			TensDigit2.gameObject.SetActive(true);
			unidade=quantidade-20;
			unidades(unidade);
		}
		
		if (quantidade>=30 && quantidade<=39){
			zerarDezena();
			TensDigit3.gameObject.SetActive(true);
			unidade=quantidade-30;
			unidades(unidade);
		}
	}
	
	public void unidades(int unidad){
		
		// Every branch clears all ten unit objects before showing one, so at most one stays
		// visible; a value outside 0 to 9 leaves the current display as it was.
		if(unidad==0){
			zerarUnidade();
			UnitDigit0.gameObject.SetActive(true);
		}
		if(unidad==1){
			zerarUnidade();
			UnitDigit1.gameObject.SetActive(true);
		}
		if(unidad==2){
			zerarUnidade();
			UnitDigit2.gameObject.SetActive(true);
		}
		if(unidad==3){
			zerarUnidade();
			UnitDigit3.gameObject.SetActive(true);
		}
		if(unidad==4){
			zerarUnidade();
			UnitDigit4.gameObject.SetActive(true);
		}
		if(unidad==5){
			zerarUnidade();
			UnitDigit5.gameObject.SetActive(true);
		}
		if(unidad==6){
			zerarUnidade();
			UnitDigit6.gameObject.SetActive(true);
		}
		if(unidad==7){
			zerarUnidade();
			UnitDigit7.gameObject.SetActive(true);
		}
		if(unidad==8){
			zerarUnidade();
			UnitDigit8.gameObject.SetActive(true);
		}
		if(unidad==9){
			zerarUnidade();
			UnitDigit9.gameObject.SetActive(true);
		}
	}

	public void zerarDezena(){
			TensDigit0.gameObject.SetActive(false);
			TensDigit1.gameObject.SetActive(false);
			TensDigit2.gameObject.SetActive(false);
			TensDigit3.gameObject.SetActive(false);
		
		}
	
	public void zerarUnidade(){
		UnitDigit0.gameObject.SetActive(false);
		UnitDigit1.gameObject.SetActive(false);
		UnitDigit2.gameObject.SetActive(false);
		UnitDigit3.gameObject.SetActive(false);
		UnitDigit4.gameObject.SetActive(false);
		UnitDigit5.gameObject.SetActive(false);
		UnitDigit6.gameObject.SetActive(false);
		UnitDigit7.gameObject.SetActive(false);
		UnitDigit8.gameObject.SetActive(false);
		UnitDigit9.gameObject.SetActive(false);
		
	}
}
