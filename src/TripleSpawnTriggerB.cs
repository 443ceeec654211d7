/*
 * On the first entry of a Player-tagged collider, spawns three soldier prefabs at the position and
 * rotation of their same-numbered marker objects.
 */
using UnityEngine;

public class TripleSpawnTriggerB : MonoBehaviour
{
	public GameObject pos37;
	public GameObject pos38;
	public GameObject pos39;
	public GameObject soldado37;
	public GameObject soldado38;
	public GameObject soldado39;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Set first and never reset here, so the trio appears only once.
			criou = true;
			Instantiate(soldado37, pos37.transform.position, pos37.transform.rotation);
			Instantiate(soldado38, pos38.transform.position, pos38.transform.rotation);
			Instantiate(soldado39, pos39.transform.position, pos39.transform.rotation);
		}
	}
}
