/*
 * Spawns three soldier prefabs at their same-numbered markers' positions and rotations when a
 * Player-tagged collider first enters this trigger.
 */
using UnityEngine;

public class TripleSpawnTriggerC : MonoBehaviour
{
	public GameObject pos4;
	public GameObject pos5;
	public GameObject pos6;
	public GameObject soldado4;
	public GameObject soldado5;
	public GameObject soldado6;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Latched before spawning and never cleared here, so re-entry spawns nothing.
			criou = true;
			Instantiate(soldado4, pos4.transform.position, pos4.transform.rotation);
			Instantiate(soldado5, pos5.transform.position, pos5.transform.rotation);
			Instantiate(soldado6, pos6.transform.position, pos6.transform.rotation);
		}
	}
}
