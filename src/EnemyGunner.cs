/*
 * Turns this object toward a collider tagged "area1" while inside it, and on request spawns a bala
 * copy at posbala's position and rotation, plays somTiro and shows muzzle's renderer for 0.1
 * seconds. The trigger callbacks keep olhou and the "olhando" PlayerPrefs string in step, and
 * FixedUpdate reads olhou every physics step.
 */
using UnityEngine;
using System.Collections;

public class EnemyGunner : MonoBehaviour {
	public GameObject posbala;
	public GameObject bala;
	public GameObject muzzle;
	public AudioClip somTiro;
	public bool olhou;	
	public Transform inimigo1;
	public Transform inimigoTransform;

	void  Start (){
		PlayerPrefs.SetString("olhando", "false");
	}
	
	
	public void atirar (){		
		Instantiate (bala, posbala.transform.position, posbala.transform.rotation);	
		audio.PlayOneShot(somTiro);
		StartCoroutine(muzzleFlash());		
	}
	
	void  FixedUpdate (){
		// inimigo1 keeps the last entered transform after exit, but it is no longer followed once
		// olhou is false.
		if(olhou){
		transform.LookAt(inimigo1.position);
		}
	}
	
	public IEnumerator  muzzleFlash (){
		muzzle.transform.renderer.enabled=true;
		yield return new WaitForSeconds(0.1f);
		muzzle.transform.renderer.enabled=false;
	}
	
	void  OnTriggerEnter ( Collider other  ){		
		 
		if(other.tag == "area1"){
			PlayerPrefs.SetString("olhando", "true");
			olhou = true;
			
			
			inimigo1 = other.transform;
		}
	}
	
	 void  OnTriggerExit ( Collider other  ){
		 
		if(other.tag == "area1"){
			
			
			inimigoTransform = other.transform;
			PlayerPrefs.SetString("olhando", "false");
			olhou = false;
		}
	}
}
