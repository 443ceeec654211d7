/*
 * Plays its sound clip once each time a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class radio1 : MonoBehaviour
{
	public AudioClip Som;

	public void Start()
	{
	}

	public void Update()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
			audio.PlayOneShot(Som);
	}
}
