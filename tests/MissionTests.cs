/*
 * Tests the mission objectives. controladorObjetivos reads the saved objetivo on its first step,
 * zeroes the enemy and hostage counts, and then either spawns hostages at its three places or
 * shows one bomb or kill label. A Player-tagged collider rescues hostages, contadorRefens counts
 * them, and the last rescue unlocks the next mission and loads fimgame. contadorInimigos shows the
 * kill target and lights one digit sprite per place for a kill count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Scene
{
	/// <summary>
	/// Labels of the hostage counter built by Objectives, kept so the rescue tests can read them.
	/// </summary>
	Text rescued, hostages;

	/// <summary>
	/// Builds the objectives with a hostage prefab that carries a collider and a refemControle,
	/// three spawn places at x 1, 2 and 3, and six hidden goal labels.
	/// </summary>
	controladorObjetivos Objectives(int goal)
	{
		PlayerPrefs.SetInt("objetivo", goal);
		contadorRefens refens = Obj("refens").AddComponent<contadorRefens>();
		rescued = refens.contador = Label("rescued");
		hostages = refens.contadorTotal = Label("hostages");
		GameObject hostage = Engine.Prefab("refem");
		hostage.AddComponent<Collider>();
		hostage.AddComponent<refemControle>().thanks = Clip("thanks");
		controladorObjetivos objectives = Obj("objetivos").AddComponent<controladorObjetivos>();
		objectives.refem = hostage;
		GameObject[] places = { objectives.posRefem1 = Obj("posRefem1"), objectives.posRefem2 = Obj("posRefem2"), objectives.posRefem3 = Obj("posRefem3") };
		for (int i = 0; i < 3; i++)
			places[i].transform.position = new Vector3(i + 1, 0, 0);
		objectives.bomba1 = Label("bomba1", false);
		objectives.bomba2 = Label("bomba2", false);
		objectives.bomba3 = Label("bomba3", false);
		objectives.kill10 = Label("kill10", false);
		objectives.kill20 = Label("kill20", false);
		objectives.kill30 = Label("kill30", false);
		return objectives;
	}

	[Fact]
	public void ObjectivesSpawnHostagesOrShowTheKillTarget()
	{
		// Goals 1-3 and 7-9 spawn one to three hostages and show the matching bomba label. Goals
		// 4-6 and 10-12 spawn none and show a kill label. Goals 0 and 13 show nothing.
		int[] spawned = { 0, 1, 2, 3, 0, 0, 0, 1, 2, 3, 0, 0, 0, 0 };
		string[] shown = { null, "bomba1", "bomba2", "bomba3", "kill10", "kill20", "kill30", "bomba1", "bomba2", "bomba3", "kill10", "kill20", "kill30", null };
		for (int goal = 0; goal <= 13; goal++)
		{
			Engine.Reset();
			PlayerPrefs.SetInt("qtdInimigos", 5);
			PlayerPrefs.SetInt("refem", 5);
			controladorObjetivos objectives = Objectives(goal);
			Engine.Step();
			// Both saved counts start at 5, so a zero sum proves that the first step resets them.
			Assert.Equal(0, PlayerPrefs.GetInt("qtdInimigos") + PlayerPrefs.GetInt("refem"));
			float[] places = FindAll("refem(Clone)").Select(hostage => hostage.transform.position.x).ToArray();
			// Hostages fill the places in order, so their x positions run from 1 up to the spawn
			// count.
			Assert.Equal(Enumerable.Range(1, spawned[goal]).Select(x => (float)x), places);
			foreach (Text text in new[] { objectives.bomba1, objectives.bomba2, objectives.bomba3, objectives.kill10, objectives.kill20, objectives.kill30 })
				Assert.Equal(text.name == shown[goal], text.active);
		}
	}

	[Fact]
	public void PlayerRescuesEachHostageThenTheMissionEnds()
	{
		Objectives(2);
		Collider player = Player();
		Engine.Step();
		Assert.Equal("0", rescued.text);
		// The total label stays empty for the first second and only then shows the target, here
		// /2.
		Assert.Equal("", hostages.text);
		Engine.Run(1);
		Assert.Equal("/2", hostages.text);
		Engine.Run(1.1f);
		GameObject first = FindAll("refem(Clone)")[0];
		// An enemy-tagged collider must not rescue: refem stays 0 and both hostages remain.
		first.SendMessage("OnTriggerEnter", Player("enemy"));
		Assert.Equal(0, PlayerPrefs.GetInt("refem"));
		Assert.Equal(2, FindAll("refem(Clone)").Count);

		first.SendMessage("OnTriggerEnter", player);
		Assert.Equal("1", rescued.text);
		Engine.Step();
		// The thanks clip plays from a new One shot audio object, not from the hostage, which has
		// already been removed.
		Assert.Equal("thanks", FindAll("One shot audio").Single().audio.played.Single().name);
		GameObject second = FindAll("refem(Clone)").Single();
		// After one of two rescues Fase3 is still 0 and no scene loads. The second rescue sets
		// Fase3 to 1 at once, and fimgame loads one step later.
		Assert.Equal(0, PlayerPrefs.GetInt("Fase3"));
		Assert.Equal("", Application.loadedLevelName);

		second.SendMessage("OnTriggerEnter", player);
		Assert.Equal("2", rescued.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Fase3"));
		Engine.Step();
		Assert.Equal("fimgame", Application.loadedLevelName);
	}

	[Fact]
	public void LastHostageUnlocksTheNextMission()
	{
		foreach (int goal in new[] { 1, 3, 7, 8, 9 })
		{
			Engine.Reset();
			Objectives(goal);
			Collider player = Player();
			Engine.Run(2.1f);
			foreach (GameObject hostage in FindAll("refem(Clone)"))
				hostage.SendMessage("OnTriggerEnter", player);
			// The unlocked key is goal + 1; for example, goal 3 unlocks Fase4 and goal 9 unlocks
			// Fase10.
			Assert.Equal(1, PlayerPrefs.GetInt("Fase" + (goal + 1)));
			Engine.Step();
			Assert.Equal("fimgame", Application.loadedLevelName);
		}
	}

	[Fact]
	public void KillCounterShowsTargetCountAndDigits()
	{
		// Goals 4-6 and 10-12 give targets of 10, 20 and 30 kills, and each target appears only
		// after one second.
		string[] targets = { "/10", "/20", "/30", "/10", "/20", "/30" };
		int[] goals = { 4, 5, 6, 10, 11, 12 };
		contadorInimigos counter = null;
		GameObject[] units = new GameObject[10], tens = new GameObject[5];
		for (int i = 0; i < goals.Length; i++)
		{
			Engine.Reset();
			PlayerPrefs.SetInt("objetivo", goals[i]);
			counter = Obj("inimigos").AddComponent<contadorInimigos>();
			counter.contador = Label("kills");
			counter.contadorTotal = Label("target");
			Engine.Step();
			Assert.Equal("", counter.contadorTotal.text);
			Engine.Run(1);
			Assert.Equal(targets[i], counter.contadorTotal.text);
		}
		PlayerPrefs.SetInt("qtdInimigos", 7);
		// atualizar copies the saved qtdInimigos into the kill label.
		counter.atualizar();
		Assert.Equal("7", counter.contador.text);

		// The digit sprite fields are set by reflection; unit sprites start active and tens
		// sprites start hidden.
		for (int digit = 0; digit < 10; digit++)
			typeof(contadorInimigos).GetField("UnitDigit" + digit).SetValue(counter, units[digit] = Obj("UnitDigit" + digit));
		for (int digit = 0; digit < 5; digit++)
			typeof(contadorInimigos).GetField("TensDigit" + digit).SetValue(counter, tens[digit] = Obj("TensDigit" + digit, false));
		// For 0 to 39 kills, exactly one tens sprite and one unit sprite may be active. For
		// example, 27 lights TensDigit2 and UnitDigit7 and turns off every other sprite, including
		// the unit sprites that started active.
		for (int kills = 0; kills < 40; kills++)
		{
			counter.dezenas(kills);
			Assert.Equal(new[] { tens[kills / 10] }, tens.Where(sprite => sprite.activeSelf));
			Assert.Equal(new[] { units[kills % 10] }, units.Where(sprite => sprite.activeSelf));
		}
	}
}
