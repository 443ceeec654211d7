/*
 * Tests the pontosFase2 and pontosFase3 results screens. Given the saved keys and 12 defeated
 * enemies, each screen reveals its keys, enemies and weapon lines and then a rank on a timer. It
 * saves the higher of the new rank and the stored one, and it answers the exit, retry and menu
 * buttons at x -2, 0 and 2.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultsTests : Scene
{
	/// <summary>
	/// Rank letters from best to worst; the rank tests show that a saved rank of 4 means A and 1
	/// means D.
	/// </summary>
	static readonly string[] ranks = { "A", "B", "C", "D" };

	/// <summary>
	/// A results screen as its scene holds it, for that many keys and 12 enemies defeated.
	/// </summary>
	static dynamic Results<T>(int keys) where T : MonoBehaviour
	{
		PlayerPrefs.SetInt("chave", keys);
		PlayerPrefs.SetInt("inimigoM", 12);
		T results = Obj("results").AddComponent<T>();
		results.gameObject.AddComponent<AudioSource>();
		dynamic screen = results;
		screen.chaves = Obj("chaves").AddComponent<GUIText>();
		screen.inimigos = Obj("inimigos").AddComponent<GUIText>();
		screen.arma = Obj("arma").AddComponent<GUIText>();
		screen.select = Clip("select");
		screen.shot = Clip("shot");
		screen.somPorta = Clip("somPorta");
		// Only the rank letters the screen type declares a field for get an object, so Shown never
		// finds a letter that the screen cannot show.
		foreach (string rank in ranks.Where(rank => typeof(T).GetField("rank" + rank) != null))
		{
			GameObject shown = Obj("rank" + rank);
			shown.AddComponent<Renderer>();
			typeof(T).GetField("rank" + rank).SetValue(results, shown);
		}
		screen.posicaoPorta = Obj("posicaoPorta");
		screen.posicaoPorta.transform.position = new Vector3(0, 0, 7);
		screen.porta = Engine.Prefab("porta");
		Button("exit", -2);
		Button("retry", 0);
		Button("menu", 2);
		return screen;
	}

	static string Shown()
	{
		// Joins the letters whose rank object exists with its renderer enabled, so an empty string
		// means that no rank is shown yet.
		return string.Concat(ranks.Where(rank => GameObject.Find("rank" + rank) is GameObject shown && shown.renderer.enabled));
	}

	[Fact]
	public void PhaseTwoResultsAppearOneByOneThenRetry()
	{
		dynamic screen = Results<pontosFase2>(6);
		Engine.Step();
		Assert.Equal("", Shown());
		// The lines appear about half a second apart: keys by 0.6 s, enemies by 1.1 s, weapon by
		// 1.6 s and the rank by 2.1 s, which is why the other tests run for 2.1 s.
		Engine.Run(0.6f);
		Assert.Equal("Keys : 6", screen.chaves.text);
		Engine.Run(0.5f);
		Assert.Equal("Enemies Defeated : 12", screen.inimigos.text);
		Engine.Run(0.5f);
		Assert.Equal("Weapon : ACWR ", screen.arma.text);
		Assert.Equal("", Shown());
		Engine.Run(0.5f);
		Assert.Equal("C", Shown());
		Assert.Equal(2, PlayerPrefs.GetInt("rank"));
		AudioSource audio = screen.audio;
		// Each of the four reveals plays the shot clip once.
		Assert.Equal(4, audio.played.Count(clip => clip == screen.shot));

		// A click away from every button leaves the text as it was and spawns no door.
		Engine.Click(new Vector3(9, 9, 0));
		Assert.Equal("Keys : 6", screen.chaves.text);
		Assert.Empty(FindAll("porta(Clone)"));
		// Retry clears the three lines, plays the door sound and spawns the door at posicaoPorta;
		// cenario2 loads only on the next step.
		Engine.Click(new Vector3(0, 0, 0));
		Assert.Equal("", screen.chaves.text + screen.inimigos.text + screen.arma.text);
		Assert.Equal(screen.somPorta, audio.played[^1]);
		Assert.Equal(7, FindAll("porta(Clone)").Single().transform.position.z);
		Engine.Step();
		Assert.Equal("cenario2", Application.loadedLevelName);
		Assert.False(Application.quit);
	}

	[Fact]
	public void PhaseThreeResultsThenExitAndMenu()
	{
		dynamic screen = Results<pontosFase3>(10);
		Engine.Run(2.1f);
		Assert.Equal("Weapon : MP5K ", screen.arma.text);
		Assert.Equal("A", Shown());
		Assert.Equal(4, PlayerPrefs.GetInt("rank"));
		// Exit plays select and quits, yet the later menu click still clears the lines, spawns the
		// door and loads intro.
		Engine.Click(new Vector3(-2, 0, 0));
		AudioSource audio = screen.audio;
		Assert.Equal(screen.select, audio.played[^1]);
		Assert.True(Application.quit);
		Engine.Click(new Vector3(2, 0, 0));
		Assert.Equal("", screen.chaves.text + screen.inimigos.text + screen.arma.text);
		Assert.Single(FindAll("porta(Clone)"));
		Engine.Step();
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void RankBandsAndTheSavedRank()
	{
		// Phase 2 ranks 4 keys as D, 5-6 as C and 7 as B; phase 3 adds 7-9 as B and 10 as A. The
		// last two cases show that a stored 4 is never lowered.
		Rank<pontosFase2>(4, "D", 1);
		Rank<pontosFase2>(5, "C", 2);
		Rank<pontosFase2>(6, "C", 2);
		Rank<pontosFase2>(7, "B", 3);
		Rank<pontosFase3>(4, "D", 1);
		Rank<pontosFase3>(5, "C", 2);
		Rank<pontosFase3>(6, "C", 2);
		Rank<pontosFase3>(7, "B", 3);
		Rank<pontosFase3>(9, "B", 3);
		Rank<pontosFase3>(10, "A", 4);
		Rank<pontosFase3>(5, "C", 2, 4);
		Rank<pontosFase2>(7, "B", 3, 4);
	}

	void Rank<T>(int keys, string shown, int rank, int saved = 0) where T : MonoBehaviour
	{
		Engine.Reset();
		PlayerPrefs.SetInt("rank", saved);
		Results<T>(keys);
		Engine.Run(2.1f);
		Assert.Equal(shown, Shown());
		Assert.Equal(Math.Max(rank, saved), PlayerPrefs.GetInt("rank"));
	}
}
