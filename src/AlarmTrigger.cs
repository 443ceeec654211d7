/*
 * When a Player-tagged collider enters this trigger, it plays an alert sound, shows the alert
 * object and spawns three soldier prefabs at their marker objects. After one second the alert is
 * hidden and this trigger object is destroyed.
 */
using System.Collections;
using UnityEngine;

public class AlarmTrigger : MonoBehaviour
{
	public GameObject pos1;
	public GameObject pos2;
	public GameObject pos3;
	public GameObject soldado1;
	public GameObject soldado3;
	public GameObject soldado2;
	public AudioClip alertSom;
	public GameObject alert;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			audio.PlayOneShot(alertSom);
			alert.gameObject.SetActive(true);
			StartCoroutine(desliga());
			Instantiate(soldado1, pos1.transform.position, pos1.transform.rotation);
			Instantiate(soldado2, pos2.transform.position, pos2.transform.rotation);
			Instantiate(soldado3, pos3.transform.position, pos3.transform.rotation);
		}
	}

	public IEnumerator desliga()
	{
		yield return new WaitForSeconds(1);
		alert.gameObject.SetActive(false);
		// Destroying the trigger's own object means later entries spawn nothing.
		Destroy(gameObject);
	}
}
