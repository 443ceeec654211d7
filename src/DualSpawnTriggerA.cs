/*
 * Spawns two soldier prefabs, each at its same-numbered marker's position and rotation, when a
 * Player-tagged collider first enters this trigger.
 */
using UnityEngine;

public class DualSpawnTriggerA : MonoBehaviour
{
	public GameObject pos16;
	public GameObject pos17;
	public GameObject soldado16;
	public GameObject soldado17;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Set before spawning and never reset here, so re-entry spawns nothing.
			criou = true;
			Instantiate(soldado16, pos16.transform.position, pos16.transform.rotation);
			Instantiate(soldado17, pos17.transform.position, pos17.transform.rotation);
		}
	}
}
