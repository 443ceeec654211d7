/*
 * Spawns seven soldier prefabs the first time a Player-tagged collider enters this trigger. Every
 * prefab is paired with the marker object of the same number and takes that marker's position and
 * rotation. Each prefab and marker field is used, so all fourteen must be assigned.
 */
using UnityEngine;

public class SeptupleSpawnTrigger : MonoBehaviour
{
	public GameObject pos25;
	public GameObject pos26;
	public GameObject pos27;
	public GameObject pos28;
	public GameObject pos29;
	public GameObject pos30;
	public GameObject pos31;
	public GameObject soldado25;
	public GameObject soldado26;
	public GameObject soldado27;
	public GameObject soldado28;
	public GameObject soldado29;
	public GameObject soldado30;
	public GameObject soldado31;

	public bool criou;

	public void Start()
	{
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player" && !criou)
		{
			// Set before spawning and never reset here, so the group appears only once even if the
			// player leaves and re-enters.
			criou = true;
			// The marker's rotation sets the spawned soldier's initial facing.
			Instantiate(soldado25, pos25.transform.position, pos25.transform.rotation);
			Instantiate(soldado26, pos26.transform.position, pos26.transform.rotation);
			Instantiate(soldado27, pos27.transform.position, pos27.transform.rotation);
			Instantiate(soldado28, pos28.transform.position, pos28.transform.rotation);
			Instantiate(soldado29, pos29.transform.position, pos29.transform.rotation);
			Instantiate(soldado30, pos30.transform.position, pos30.transform.rotation);
			Instantiate(soldado31, pos31.transform.position, pos31.transform.rotation);
		}
	}
}
