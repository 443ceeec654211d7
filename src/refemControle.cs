using System.Collections;
using UnityEngine;

/// <summary>
/// Hostage pickup: counts rescued hostages in PlayerPrefs and, once the phase's quota is met,
/// unlocks the next phase and ends the mission.
/// </summary>
public class refemControle : MonoBehaviour
{
	public int refens;
	public int qtdRefens;
	public int qtdInimigos;
	public GameObject mulher;
	public AudioClip thanks;

	public void Start()
	{
		// The reset waits for the next frame.
		StartCoroutine(zerar()); //zerar os pontos de reféns se retornar o mapa
		int fase = PlayerPrefs.GetInt("objetivo");
		// Phases 1 to 3 and 7 to 9 need 1, 2 or 3 hostages; any other objective leaves qtdRefens
		// at 0.
		if (fase == 1 || fase == 7) qtdRefens = 1;
		if (fase == 2 || fase == 8) qtdRefens = 2;
		if (fase == 3 || fase == 9) qtdRefens = 3;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			// se ainda não encontrou todos os reféns então...
			if (PlayerPrefs.GetInt("refem") < qtdRefens)
			{
				refens = PlayerPrefs.GetInt("refem");
				refens = refens + 1;
				AudioSource.PlayClipAtPoint(thanks, transform.position);
				PlayerPrefs.SetInt("refem", refens);
				// atualiza texto em tela (mostra os reféns encontrados)
				GameObject objeto;
				objeto = GameObject.Find("refens");
				// Requires an object named "refens" holding a contadorRefens, or this throws.
				contadorRefens controlador = (contadorRefens)objeto.GetComponent(typeof(contadorRefens));
				controlador.atualizar();
			}
			// caso tenha encontrado todos os reféns então...
			if (PlayerPrefs.GetInt("refem") == qtdRefens)
			{
				// desbloqueia a próxima fase
				int fase = PlayerPrefs.GetInt("objetivo");
				// With qtdRefens 0 this branch is reached on any touch, because the saved count
				// starts at 0.
				liberarFase(fase);
				// leva para a tela de fim de jogo
				Application.LoadLevel("fimgame");
			}
			// destroi o gameobject da mulher (refém)
			Destroy(gameObject);
		}
	}

	public IEnumerator zerar()
	{
		yield return null;
		PlayerPrefs.SetInt("refem", 0);
	}

	/// <summary>
	/// Maps the finished phase to the next one's unlock key, e.g. 2 sets Fase3; phases 4 to 6 and
	/// others unlock nothing.
	/// </summary>
	public void liberarFase(int faseAtual)
	{
		if (faseAtual == 1)
			PlayerPrefs.SetInt("Fase2", 1);
		if (faseAtual == 2)
			PlayerPrefs.SetInt("Fase3", 1);
		if (faseAtual == 3)
			PlayerPrefs.SetInt("Fase4", 1);
		if (faseAtual == 7)
			PlayerPrefs.SetInt("Fase8", 1);
		if (faseAtual == 8)
			PlayerPrefs.SetInt("Fase9", 1);
		if (faseAtual == 9)
			PlayerPrefs.SetInt("Fase10", 1);
	}
}
