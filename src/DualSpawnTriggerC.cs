/*
 * On the first entry of a Player-tagged collider, spawns two soldier prefabs at the position and
 * rotation of their same-numbered markers.
 */
using UnityEngine;

public class DualSpawnTriggerC : MonoBehaviour
{
	public GameObject pos32;
	public GameObject pos33;
	public GameObject soldado32;
	public GameObject soldado33;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Set first and never reset here, so further entries skip the spawn.
			criou = true;
			Instantiate(soldado32, pos32.transform.position, pos32.transform.rotation);
			Instantiate(soldado33, pos33.transform.position, pos33.transform.rotation);
		}
	}
}
