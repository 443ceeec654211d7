/*
 * The first time a Player-tagged collider enters this trigger, three soldier prefabs are spawned
 * at the position and rotation of their same-numbered markers.
 */
using UnityEngine;

public class TripleSpawnTriggerD : MonoBehaviour
{
	public GameObject pos9;
	public GameObject pos10;
	public GameObject pos11;
	public GameObject soldado9;
	public GameObject soldado10;
	public GameObject soldado11;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Set before spawning and never reset here, so further entries do nothing.
			criou = true;
			Instantiate(soldado9, pos9.transform.position, pos9.transform.rotation);
			Instantiate(soldado10, pos10.transform.position, pos10.transform.rotation);
			Instantiate(soldado11, pos11.transform.position, pos11.transform.rotation);
		}
	}
}
