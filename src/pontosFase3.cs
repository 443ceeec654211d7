/*
 * Shows a results screen with four rank tiers. A coroutine reveals the key count, the enemies
 * defeated and the weapon at half-second intervals, each with a shot sound. It then enables one
 * badge picked by the stored key count and raises the persisted rank if that badge is higher.
 * Clicks are raycast into the scene: a hit on an exit-tagged object quits, retry reloads this
 * stage, and menu loads the intro.
 */
using System.Collections;
using UnityEngine;

public class pontosFase3 : MonoBehaviour
{
	public GUIText chaves;
	public GUIText inimigos;
	public GUIText arma;
	public AudioClip select;
	public AudioClip shot;
	public AudioClip somPorta;
	public GameObject rankA;
	public GameObject rankB;
	public GameObject rankC;
	public GameObject rankD;
	public GameObject posicaoPorta;
	public GameObject porta;
	public AsyncOperation async;

	public void Start()
	{
		// Badges stay hidden until pontuacao enables the matching one.
		rankA.transform.renderer.enabled = false;
		rankB.transform.renderer.enabled = false;
		rankC.transform.renderer.enabled = false;
		rankD.transform.renderer.enabled = false;
		StartCoroutine(pontuacao()); // inicia
	}

	public void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only objects with colliders can be clicked, so each tagged button needs one.
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.transform.tag == "exit")
				{
					audio.PlayOneShot(select);
					Application.Quit();
				}
				if (hit.transform.tag == "retry")
				{
					// Texts are cleared and a door prefab is spawned at its marker while the next
					// scene loads in the background.
					chaves.text = string.Empty;
					inimigos.text = string.Empty;
					arma.text = string.Empty;
					audio.PlayOneShot(somPorta);
					Instantiate(porta, posicaoPorta.transform.position, posicaoPorta.transform.rotation);
					Application.LoadLevelAsync("cenario3");
				}
				if (hit.transform.tag == "menu")
				{
					chaves.text = string.Empty;
					inimigos.text = string.Empty;
					arma.text = string.Empty;
					audio.PlayOneShot(somPorta);
					Instantiate(porta, posicaoPorta.transform.position, posicaoPorta.transform.rotation);
					Application.LoadLevelAsync("intro");
				}
			}
		}
	}

	/// <summary>
	/// Reads the key and enemy counts stored in PlayerPrefs elsewhere. The three lines plus one
	/// badge take about 2 s to appear.
	/// </summary>
	public IEnumerator pontuacao()
	{
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(shot);
		chaves.text = "Keys : " + PlayerPrefs.GetInt("chave").ToString();
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(shot);
		inimigos.text = "Enemies Defeated : " + PlayerPrefs.GetInt("inimigoM").ToString();
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(shot);
		arma.text = "Weapon : MP5K ";
		// Key thresholds: exactly 10 gives A (rank 4), 7–9 gives B (rank 3), 5–6 gives C (rank 2),
		// below 5 gives D (rank 1). For example, 8 keys shows B.
		if (PlayerPrefs.GetInt("chave") == 10)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankA.transform.renderer.enabled = true;
			// Rank is only raised, never lowered, so the best result across stages is kept.
			if (PlayerPrefs.GetInt("rank") < 4) PlayerPrefs.SetInt("rank", 4);
		}
		if (PlayerPrefs.GetInt("chave") >= 7 && PlayerPrefs.GetInt("chave") < 10)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankB.transform.renderer.enabled = true;
			// With rank 4 already stored, this B result leaves the stored value at 4.
			if (PlayerPrefs.GetInt("rank") < 3) PlayerPrefs.SetInt("rank", 3);
		}
		if (PlayerPrefs.GetInt("chave") >= 5 && PlayerPrefs.GetInt("chave") < 7)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankC.transform.renderer.enabled = true;
			if (PlayerPrefs.GetInt("rank") < 2) PlayerPrefs.SetInt("rank", 2);
		}
		if (PlayerPrefs.GetInt("chave") < 5)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankD.transform.renderer.enabled = true;
			if (PlayerPrefs.GetInt("rank") < 1) PlayerPrefs.SetInt("rank", 1);
		}
	}
}
