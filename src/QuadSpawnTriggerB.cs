/*
 * On the first entry of a Player-tagged collider, spawns four soldier prefabs. Each one is placed
 * at the position and rotation of the marker with the same number, so moving or turning a marker
 * moves or turns its soldier.
 */
using UnityEngine;

public class QuadSpawnTriggerB : MonoBehaviour
{
	public GameObject pos18;
	public GameObject pos19;
	public GameObject pos20;
	public GameObject pos21;
	public GameObject soldado18;
	public GameObject soldado19;
	public GameObject soldado20;
	public GameObject soldado21;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Latched before spawning and never cleared here, so re-entering spawns nothing.
			criou = true;
			Instantiate(soldado18, pos18.transform.position, pos18.transform.rotation);
			Instantiate(soldado19, pos19.transform.position, pos19.transform.rotation);
			Instantiate(soldado20, pos20.transform.position, pos20.transform.rotation);
			Instantiate(soldado21, pos21.transform.position, pos21.transform.rotation);
		}
	}
}
