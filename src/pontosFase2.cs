/*
 * Shows a results screen. A coroutine reveals the key count, the enemies defeated and the weapon
 * at half-second intervals, each with a shot sound. It then shows one rank badge chosen by the
 * stored key count and raises the stored rank if needed. Clicks are raycast into the scene: an
 * object tagged exit quits, retry reloads the stage, and menu returns to the intro.
 */
using System.Collections;
using UnityEngine;

public class pontosFase2 : MonoBehaviour
{
	public GUIText chaves;
	public GUIText inimigos;
	public GUIText arma;
	public AudioClip select;
	public AudioClip shot;
	public AudioClip somPorta;
	public GameObject rankB;
	public GameObject rankC;
	public GameObject rankD;
	public GameObject posicaoPorta;
	public GameObject porta;
	public AsyncOperation async;

	public void Start()
	{
		// All badges start hidden until pontuacao enables the one that matches.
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
			// Only colliders can be hit, so each button object needs one as well as its tag.
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.transform.tag == "exit")
				{
					audio.PlayOneShot(select);
					Application.Quit();
				}
				if (hit.transform.tag == "retry")
				{
					// Texts are cleared and a door prefab is spawned at its marker while the stage
					// scene loads in the background.
					chaves.text = string.Empty;
					inimigos.text = string.Empty;
					arma.text = string.Empty;
					audio.PlayOneShot(somPorta);
					Instantiate(porta, posicaoPorta.transform.position, posicaoPorta.transform.rotation);
					Application.LoadLevelAsync("cenario2");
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
	/// Values are read from PlayerPrefs written elsewhere. Each reveal waits 0.5 s, so three lines
	/// plus one badge take about 2 s.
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
		arma.text = "Weapon : ACWR ";
		// Key thresholds: exactly 7 shows badge B (rank 3), 5–6 shows C (rank 2), below 5 shows D
		// (rank 1). For example, 6 keys shows C.
		if (PlayerPrefs.GetInt("chave") == 7)
		{
			yield return new WaitForSeconds(0.5f);
			audio.PlayOneShot(shot);
			rankB.transform.renderer.enabled = true;
			// The stored rank only increases. With rank 3 already stored, a later C result leaves
			// it at 3.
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
