/*
 * Spawns four soldier prefabs the first time a Player-tagged collider enters this trigger. Each
 * prefab is placed at the position and rotation of the marker with the same number, so the
 * marker's rotation sets the soldier's facing.
 */
using UnityEngine;

public class QuadSpawnTriggerA : MonoBehaviour
{
	public GameObject pos12;
	public GameObject pos13;
	public GameObject pos14;
	public GameObject pos15;
	public GameObject soldado12;
	public GameObject soldado13;
	public GameObject soldado14;
	public GameObject soldado15;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Set before the spawns and never reset here, so only the first entry creates
			// soldiers.
			criou = true;
			Instantiate(soldado12, pos12.transform.position, pos12.transform.rotation);
			Instantiate(soldado13, pos13.transform.position, pos13.transform.rotation);
			Instantiate(soldado14, pos14.transform.position, pos14.transform.rotation);
			Instantiate(soldado15, pos15.transform.position, pos15.transform.rotation);
		}
	}
}
