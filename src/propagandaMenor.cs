/*
 * Alternates two ad panels every four seconds for ten steps, starting with prop1. When a click's
 * raycast hits an object tagged carracing, a store page opens, and baixarGame opens a store page
 * directly.
 */
using System.Collections;
using UnityEngine;

public class propagandaMenor : MonoBehaviour
{
	public GameObject prop1;
	public GameObject prop2;

	public void Start()
	{
		prop1.gameObject.SetActive(true);
		StartCoroutine(carrosel());
	}

	public void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.transform.tag == "carracing")
					Application.OpenURL("market://details?id=com.exampleplay.car.racing");
			}
		}
	}

	public IEnumerator carrosel()
	{
		// Even steps show prop1 and odd steps show prop2. The last step (i = 9) is odd, so prop2
		// stays visible after about 40 s.
		for (int i = 0; i < 10; i++)
		{
			if (i % 2 == 0)
			{
				prop1.gameObject.SetActive(true);
				prop2.gameObject.SetActive(false);
			}
			else
			{
				prop2.gameObject.SetActive(true);
				prop1.gameObject.SetActive(false);
			}
			yield return new WaitForSeconds(4);
		}
	}

	/// <summary>
	/// Takes no input and is not called by this class.
	/// </summary>
	public void baixarGame()
	{
		Application.OpenURL("market://details?id=com.exampleplay.car.racing");
	}
}
