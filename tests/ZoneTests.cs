/*
 * Tests trigger zones that act only on a Player-tagged collider. The spawn triggers place each of
 * their soldiers once at its pos object. AlarmTrigger plays a sound, shows an alert and spawns
 * three soldiers, then removes itself. radio1 plays its clip on every entry. PlaySoundOnTrigger
 * plays the goal's line first, music after two seconds, and then random lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ZoneTests : Scene
{
	[Fact]
	public void SpawnZonesSpawnEachSoldierOnceAtItsPlace()
	{
		// Each spawn zone type goes through one generic routine, which finds its soldiers from its
		// field names.
		Zone<DualSpawnTriggerA>();
		Zone<DualSpawnTriggerB>();
		Zone<DualSpawnTriggerC>();
		Zone<DualSpawnTriggerD>();
		Zone<TripleSpawnTriggerA>();
		Zone<TripleSpawnTriggerB>();
		Zone<TripleSpawnTriggerC>();
		Zone<TripleSpawnTriggerD>();
		Zone<QuadSpawnTriggerA>();
		Zone<QuadSpawnTriggerB>();
		Zone<SeptupleSpawnTrigger>();
	}

	void Zone<T>() where T : MonoBehaviour
	{
		Engine.Reset();
		T zone = Obj("zone").AddComponent<T>();
		// Each posN field pairs with soldadoN, so the number after pos names the soldier. It also
		// sets the place's x, which lets each spawn position be checked by that number.
		string[] soldiers = typeof(T).GetFields().Where(field => field.Name.StartsWith("pos")).Select(field => field.Name.Substring(3)).ToArray();
		foreach (string soldier in soldiers)
		{
			GameObject place = Obj("pos" + soldier);
			place.transform.position = new Vector3(int.Parse(soldier), 0, 0);
			typeof(T).GetField("pos" + soldier).SetValue(zone, place);
			typeof(T).GetField("soldado" + soldier).SetValue(zone, Engine.Prefab("soldado" + soldier));
		}
		Engine.Step();
		zone.gameObject.SendMessage("OnTriggerEnter", Player("enemy"));
		Assert.All(soldiers, soldier => Assert.Empty(FindAll("soldado" + soldier + "(Clone)")));
		// Two player entries still leave one clone per soldier, so a zone spawns only on its first
		// entry.
		zone.gameObject.SendMessage("OnTriggerEnter", Player());
		zone.gameObject.SendMessage("OnTriggerEnter", Player());
		foreach (string soldier in soldiers)
			Assert.Equal(int.Parse(soldier), FindAll("soldado" + soldier + "(Clone)").Single().transform.position.x);
	}

	[Fact]
	public void AlarmSoundsSpawnsAndGoes()
	{
		AlarmTrigger alarm = Obj("alarm").AddComponent<AlarmTrigger>();
		alarm.gameObject.AddComponent<AudioSource>();
		alarm.alertSom = Clip("alertSom");
		alarm.alert = Obj("alert", false);
		GameObject[] places = { alarm.pos1 = Obj("pos1"), alarm.pos2 = Obj("pos2"), alarm.pos3 = Obj("pos3") };
		for (int i = 0; i < 3; i++)
			places[i].transform.position = new Vector3(i + 1, 0, 0);
		alarm.soldado1 = Engine.Prefab("soldado1");
		alarm.soldado2 = Engine.Prefab("soldado2");
		alarm.soldado3 = Engine.Prefab("soldado3");
		Engine.Step();
		alarm.gameObject.SendMessage("OnTriggerEnter", Player("enemy"));
		Assert.Empty(alarm.audio.played);
		Assert.False(alarm.alert.activeSelf);
		Assert.Empty(FindAll("soldado1(Clone)"));

		alarm.gameObject.SendMessage("OnTriggerEnter", Player());
		Assert.Equal("alertSom", alarm.audio.played.Single().name);
		Assert.True(alarm.alert.activeSelf);
		for (int soldier = 1; soldier <= 3; soldier++)
			Assert.Equal(soldier, FindAll("soldado" + soldier + "(Clone)").Single().transform.position.x);
		// Another entry at 0.5 s adds a second soldado3. By 1.1 s the alert is hidden and the
		// alarm object is destroyed.
		Engine.Run(0.5f);
		alarm.gameObject.SendMessage("OnTriggerEnter", Player());
		Assert.Equal(2, FindAll("soldado3(Clone)").Count);
		Engine.Run(0.6f);
		Assert.False(alarm.alert.activeSelf);
		Assert.Null(GameObject.Find("alarm"));
	}

	[Fact]
	public void RadioPlaysOnEachEntry()
	{
		// Unlike the spawn zones, radio1 plays Som on each player entry, while the enemy entry
		// plays nothing.
		radio1 radio = Obj("radio").AddComponent<radio1>();
		radio.gameObject.AddComponent<AudioSource>();
		radio.Som = Clip("Som");
		radio.gameObject.SendMessage("OnTriggerEnter", Player("enemy"));
		radio.gameObject.SendMessage("OnTriggerEnter", Player());
		radio.gameObject.SendMessage("OnTriggerEnter", Player());
		Assert.Equal(new[] { radio.Som, radio.Som }, radio.audio.played);
	}

	[Fact]
	public void MissionSoundsPlayTheGoalsLineMusicAndRandomLines()
	{
		// Seeding keeps the random choice of lines the same from run to run.
		Random.seed = 1;
		// Goal 8 opens with saveTheHostageSound on the first step, and goal 4 opens with
		// letsGoSound.
		PlayerPrefs.SetInt("objetivo", 8);
		PlaySoundOnTrigger sounds = Voices();
		// The first AudioSource speaks the lines; the second holds the music clip and plays it
		// once, two seconds in.
		AudioSource voice = sounds.audio, music = (AudioSource)sounds.GetComponents(typeof(AudioSource))[1];
		Engine.Step();
		Assert.Equal(sounds.saveTheHostageSound, voice.played.Single());
		Assert.Empty(music.played);
		Engine.Run(2);
		Assert.Equal(music.clip, music.played.Single());
		// No random line comes within the first 4.9 s. Over the next 60 s between one and twelve
		// come, each drawn from sounds.
		Engine.Run(2.9f);
		Assert.Single(voice.played);
		Engine.Run(60);
		Assert.InRange(voice.played.Count, 2, 13);
		Assert.All(voice.played.Skip(1), clip => Assert.Contains(clip, sounds.sounds));

		Engine.Reset();
		PlayerPrefs.SetInt("objetivo", 4);
		sounds = Voices();
		Engine.Step();
		Assert.Equal(sounds.letsGoSound, sounds.audio.played.Single());
	}

	/// <summary>
	/// Builds the trigger with two AudioSources, the second holding the music clip, plus both goal
	/// lines and three random sounds.
	/// </summary>
	static PlaySoundOnTrigger Voices()
	{
		GameObject obj = Obj("sounds");
		obj.AddComponent<AudioSource>();
		obj.AddComponent<AudioSource>().clip = Clip("music");
		PlaySoundOnTrigger sounds = obj.AddComponent<PlaySoundOnTrigger>();
		sounds.letsGoSound = Clip("letsGo");
		sounds.saveTheHostageSound = Clip("saveTheHostage");
		sounds.sounds = new[] { Clip("sound0"), Clip("sound1"), Clip("sound2") };
		return sounds;
	}
}
