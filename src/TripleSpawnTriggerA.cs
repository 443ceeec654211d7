/*
 * Spawns three soldier prefabs, each at the position and rotation of its same-numbered marker, the
 * first time a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class TripleSpawnTriggerA : MonoBehaviour
{
	public GameObject pos34;
	public GameObject pos35;
	public GameObject pos36;
	public GameObject soldado34;
	public GameObject soldado35;
	public GameObject soldado36;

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
			Instantiate(soldado34, pos34.transform.position, pos34.transform.rotation);
			Instantiate(soldado35, pos35.transform.position, pos35.transform.rotation);
			Instantiate(soldado36, pos36.transform.position, pos36.transform.rotation);
		}
	}
}
