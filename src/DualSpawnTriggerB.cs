/*
 * Spawns two soldier prefabs at their same-numbered marker objects the first time a Player-tagged
 * collider enters this trigger.
 */
using UnityEngine;

public class DualSpawnTriggerB : MonoBehaviour
{
	public GameObject pos22;
	public GameObject pos24;
	public GameObject soldado22;
	public GameObject soldado24;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Latched before spawning and never cleared here, so the pair appears only once.
			criou = true;
			Instantiate(soldado22, pos22.transform.position, pos22.transform.rotation);
			Instantiate(soldado24, pos24.transform.position, pos24.transform.rotation);
		}
	}
}
