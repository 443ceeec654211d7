/*
 * Runs a weapon in one of three modes, chosen by the "arma" string in PlayerPrefs: "pistola",
 * "shootgun" or "mp5". A caller toggles the trigger through SetTriggerState, and while the trigger
 * is held FixedUpdate keeps calling FireBullet. FireBullet limits the fire rate, spends ammo, and
 * spawns a projectile with that mode's animation, muzzle flash and sound. Reload refills ammo and
 * plays a reload animation and sound, then clears podeAtirar until permitirAtirar sets it back.
 * Start must run first, because it registers the animation clips under the names the other methods
 * play.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
[AddComponentMenu("ControlFreak-Demos-JS/GunJS")]
public class GunJS : MonoBehaviour {
public AudioClip shotSound;
public AudioClip shootgunSound;
public AudioClip acwr;
public AudioClip emptySound;
public AudioClip reloadSound;
private bool isFiring = false;
public float shotInterval = 0.175f;
private float lastShotTime;
public bool unlimitedAmmo;
public int bulletCapacity = 60;
public int bulletCount = 60;
public Transform projectileOrigin;
public GameObject reloadImage;
public GameObject maoArma;
public GameObject maoShootgun;
public GameObject maoMP5;
public AnimationClip atirarAni;
public AnimationClip reloadAni;
public bool podeAtirar = true;
public AnimationClip atirarShootgun;
public AnimationClip reloadShootgun;
public AnimationClip atirarMP5;
public AnimationClip reloadMP5;
public GameObject bulletPref;
public GameObject shootgunBullet;
public GameObject posicaoBala;
public GameObject muzzleF;
public GameObject muzzleS;
public GameObject muzzleP;

public void Start ()
{
	// Each start resets the mode to pistol, whatever PlayerPrefs held before.
	PlayerPrefs.SetString("arma", "pistola");
    //Add atirarAni
    maoArma.animation.AddClip(atirarAni,"atirar");
    //Add reloadAni
	maoArma.animation.AddClip(reloadAni,"reload");
	//Add atirarShootgun
    maoShootgun.animation.AddClip(atirarShootgun,"atirarShootgun");
    //Add reloadShootgun
	maoShootgun.animation.AddClip(reloadShootgun,"reloadShootgun");
	//Add atirarMP5
    maoMP5.animation.AddClip(atirarMP5,"atirarMP5");
    //Add reloadMP5
	maoMP5.animation.AddClip(reloadMP5,"reloadMP5");
	//Play atirarAni
    maoArma.animation.Play("atirar");
	
	isFiring = false;
	
	//Start muzzle
    muzzleF.transform.renderer.enabled = false;
    
    
}

public void SetTriggerState (bool fire) {
	// Only a change of state does anything, so a press fires at once and a repeated call with the
	// same value is ignored; FixedUpdate handles fire while the trigger is held.
	if (fire != isFiring) {
		isFiring = fire;
		if (fire)
			FireBullet();
	}
}

public void FixedUpdate () {
	if (isFiring)
		FireBullet();
}

public void Reload () {
	// Ammo refills at once, even though podeAtirar then blocks shots for 1.75 s.
	bulletCount = bulletCapacity;
	reloadImage.gameObject.SetActive (false);

	// Without an AudioSource or reload clip, Reload only refills ammo and hides the image, with no
	// animation and no lockout.
	if (audio != null && reloadSound != null) {
	    if(PlayerPrefs.GetString("arma") == "pistola"){
        podeAtirar = false;
        //Aumentar Velocidade animação reload 
	    maoArma.animation["reload"].speed = 1.5f;
	    //Play reloadAni
	    maoArma.animation.Play("reload");
        maoShootgun.animation.Play("reloadShootgun");
	    //Start permitirAtirar
	    StartCoroutine(permitirAtirar());
		audio.loop = false;
		audio.PlayOneShot (reloadSound);
	    }
	    if(PlayerPrefs.GetString("arma") == "shootgun"){
	    podeAtirar = false;
	    maoShootgun.animation["reloadShootgun"].speed = 1.5f;
	    //Play reloadShootgun
	    maoShootgun.animation.Play("reloadShootgun");
	    //Start permitirAtirar
	    StartCoroutine(permitirAtirar());
		audio.loop = false;
		audio.PlayOneShot (reloadSound);
	    }
	    if(PlayerPrefs.GetString("arma") == "mp5"){
	    podeAtirar = false;
	    maoMP5.animation["reloadMP5"].speed = 1.5f;
	    //Play reloadMP5
	    maoMP5.animation.Play("reloadMP5");
	    //Start permitirAtirar
	    StartCoroutine(permitirAtirar());
		audio.loop = false;
		audio.PlayOneShot (reloadSound);
	    }
	    }
}

private void FireBullet () {
	// Example: with an interval of 0.175, a call at 1.10 s after a shot at 1.00 s returns here,
	// while a call at 1.18 s fires. Each mode sets its interval (pistol 0.175, shotgun 0.35, mp5
	// 0.1) only when it fires, so a new mode's rate applies from its second shot.
	if (Time.time - lastShotTime < shotInterval)
		return;
	lastShotTime = Time.time ;
	
	if (unlimitedAmmo || bulletCount > 0) {
		if (!unlimitedAmmo && podeAtirar)
			bulletCount--;




			if (projectileOrigin != null && podeAtirar)
			{

			    if(PlayerPrefs.GetString("arma") == "pistola"){
			        shotInterval = 0.175f;
			    //Start muzzle
	        StartCoroutine("muzzle");

            //Add Bullet
            Instantiate(bulletPref, posicaoBala.transform.position, posicaoBala.transform.rotation);
			    }
			    if(PlayerPrefs.GetString("arma") == "shootgun"){
			        shotInterval = 0.35f;
			        //Stop AnimaçãoDeAtirar
			        maoShootgun.animation.Stop("atirarShootgun");
			        //Play AnimaçãoDeAtirar
			        maoShootgun.animation.Play("atirarShootgun");
			        //Start muzzle
	            	StartCoroutine("muzzleShootgun");
	            	
                    //Add Bullet
                    Instantiate(shootgunBullet, posicaoBala.transform.position, posicaoBala.transform.rotation);
			    }
			    
			    if(PlayerPrefs.GetString("arma") == "mp5"){
			        shotInterval = 0.1f;
			        //Stop AnimaçãoDeAtirar
			        maoMP5.animation.Stop("atirarMP5");
			        //Play AnimaçãoDeAtirar
			        maoMP5.animation.Play("atirarMP5");
			        //Start muzzle
	            	StartCoroutine("muzzleMP5");
	            	
                    //Add Bullet
                    Instantiate(bulletPref, posicaoBala.transform.position, posicaoBala.transform.rotation);
			    }


		        // All three sound branches need shotSound to be assigned, and each then plays the
		        // clip for the current mode.
		        if (audio != null && shotSound != null && PlayerPrefs.GetString("arma") == "pistola") {
				    audio.loop = false;
				    audio.PlayOneShot (shotSound);
			    }
			    
			    if (audio != null && shotSound != null && PlayerPrefs.GetString("arma") == "shootgun") {
				    audio.loop = false;
				    audio.PlayOneShot (shootgunSound);
			    }
			    
			    if (audio != null && shotSound != null && PlayerPrefs.GetString("arma") == "mp5") {
				    audio.loop = false;
				    audio.PlayOneShot (acwr);
			    }
			}




	} else if (audio != null && emptySound != null) {
		// Reached when ammo is out and unlimitedAmmo is off; without audio or emptySound, an empty
		// trigger pull shows nothing and plays nothing.
		reloadImage.gameObject.SetActive (true);
		audio.loop = false;
		audio.PlayOneShot (emptySound);
	}
}

/// <summary>
/// Shows the flash for 0.08 s, which is shorter than the fastest shot interval of 0.1 s, so flashes
/// do not overlap.
/// </summary>
public IEnumerator muzzle (){

    muzzleF.transform.renderer.enabled = true;
    yield return new WaitForSeconds(0.08f);
    muzzleF.transform.renderer.enabled = false;

}

public IEnumerator muzzleShootgun (){

    muzzleS.transform.renderer.enabled = true;
    yield return new WaitForSeconds(0.08f);
    muzzleS.transform.renderer.enabled = false;

}


public IEnumerator muzzleMP5 (){

    muzzleP.transform.renderer.enabled = true;
    yield return new WaitForSeconds(0.08f);
    muzzleP.transform.renderer.enabled = false;

}



/// <summary>
/// Each Reload starts its own timer, so the first timer to finish re-enables firing.
/// </summary>
public IEnumerator permitirAtirar (){

    yield return new WaitForSeconds(1.75f);
    podeAtirar = true;
    
}
}
