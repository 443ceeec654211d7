/*
 * Spawns two soldier prefabs at their same-numbered marker objects the first time a Player-tagged
 * collider enters this trigger.
 */
using UnityEngine;

public class DualSpawnTriggerD : MonoBehaviour
{
	public GameObject pos7;
	public GameObject pos8;
	public GameObject soldado7;
	public GameObject soldado8;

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
			Instantiate(soldado7, pos7.transform.position, pos7.transform.rotation);
			Instantiate(soldado8, pos8.transform.position, pos8.transform.rotation);
		}
	}
}
