using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests : Scene
{
	static GameObject Shown(string name)
	{
		GameObject obj = Obj(name);
		obj.AddComponent<Renderer>();
		return obj;
	}

	static GameObject Hand(string name)
	{
		GameObject hand = Obj(name);
		hand.AddComponent<Animation>();
		return hand;
	}

	/// <summary>
	/// The player's gun as the level holds it, started, with the clock past its first shot interval.
	/// </summary>
	static GunJS Gun()
	{
		GunJS gun = Obj("gun").AddComponent<GunJS>();
		gun.gameObject.AddComponent<AudioSource>();
		gun.shotSound = Clip("shot");
		gun.shootgunSound = Clip("shootgunShot");
		gun.acwr = Clip("acwr");
		gun.emptySound = Clip("empty");
		gun.reloadSound = Clip("reload");
		gun.maoArma = Hand("maoArma");
		gun.maoShootgun = Hand("maoShootgun");
		gun.maoMP5 = Hand("maoMP5");
		gun.muzzleF = Shown("muzzleF");
		gun.muzzleS = Shown("muzzleS");
		gun.muzzleP = Shown("muzzleP");
		gun.reloadImage = Obj("reloadImage", false);
		// Bullet prefabs stay outside the scene, so FindAll counts only the copies fired.
		gun.bulletPref = Engine.Prefab("bullet");
		gun.shootgunBullet = Engine.Prefab("shootgunBullet");
		gun.posicaoBala = Obj("posicaoBala");
		gun.posicaoBala.transform.position = new Vector3(0, 1, 2);
		// A bullet spawns at posicaoBala's position, (0,1,2).
		gun.projectileOrigin = gun.posicaoBala.transform;
		// Fifty frames let Start run and let the clock pass the first shot interval.
		Engine.Run(1);
		return gun;
	}

	[Fact]
	public void PistolFiresWhileTheTriggerIsHeld()
	{
		GunJS gun = Gun();
		// With no weapon saved, Start chooses the pistol and every hand has its fire and reload
		// clips.
		Assert.Equal("pistola", PlayerPrefs.GetString("arma"));
		Assert.True(gun.maoArma.animation.IsPlaying("atirar"));
		Assert.All(new[] { gun.maoArma.animation["atirar"], gun.maoArma.animation["reload"], gun.maoShootgun.animation["atirarShootgun"],
			gun.maoShootgun.animation["reloadShootgun"], gun.maoMP5.animation["atirarMP5"], gun.maoMP5.animation["reloadMP5"] }, Assert.NotNull);
		Assert.False(gun.muzzleF.renderer.enabled);

		gun.SetTriggerState(true);
		Assert.Equal(59, gun.bulletCount);
		Assert.Equal(new Vector3(0, 1, 2), FindAll("bullet(Clone)").Single().transform.position);
		Assert.Equal("shot", gun.audio.played.Single().name);
		Assert.True(gun.muzzleF.renderer.enabled);
		Engine.Run(0.1f);
		Assert.False(gun.muzzleF.renderer.enabled);
		Engine.Run(0.9f);
		// At 0.175 s between pistol shots, about one second of held trigger gives the first shot
		// and five more; the range allows one fewer where shots fall on 0.02 s frame boundaries.
		Assert.InRange(60 - gun.bulletCount, 5, 6);
		Assert.Equal(60 - gun.bulletCount, FindAll("bullet(Clone)").Count);

		gun.SetTriggerState(false);
		int left = gun.bulletCount;
		Engine.Run(1);
		Assert.Equal(left, gun.bulletCount);
	}

	[Fact]
	public void ShotgunAndMp5ShootTheirOwnWay()
	{
		GunJS gun = Gun();
		// The weapon is read from the saved pref when the trigger is pulled, so switching needs no
		// restart.
		PlayerPrefs.SetString("arma", "shootgun");
		gun.SetTriggerState(true);
		gun.SetTriggerState(false);
		Assert.Equal(0.35f, gun.shotInterval);
		Assert.Single(FindAll("shootgunBullet(Clone)"));
		Assert.Equal("shootgunShot", gun.audio.played[^1].name);
		Assert.True(gun.muzzleS.renderer.enabled && gun.maoShootgun.animation.IsPlaying("atirarShootgun"));

		// 0.4 s passes the shotgun's 0.35 s interval, so the next pull may fire.
		Engine.Run(0.4f);
		PlayerPrefs.SetString("arma", "mp5");
		gun.SetTriggerState(true);
		gun.SetTriggerState(false);
		Assert.Equal(0.1f, gun.shotInterval);
		// The MP5 fires the ordinary bullet prefab; the shotgun's copy has a different name.
		Assert.Single(FindAll("bullet(Clone)"));
		Assert.Equal("acwr", gun.audio.played[^1].name);
		Assert.True(gun.muzzleP.renderer.enabled && gun.maoMP5.animation.IsPlaying("atirarMP5"));
		// 60, then 59 after the shotgun and 58 after the MP5: each shot takes one bullet, whatever
		// the weapon.
		Assert.Equal(58, gun.bulletCount);

		Engine.Run(0.2f);
		PlayerPrefs.SetString("arma", "pistola");
		gun.SetTriggerState(true);
		Assert.Equal(0.175f, gun.shotInterval);
	}

	[Fact]
	public void EmptyGunShowsReloadAndReloadHoldsFire()
	{
		GunJS gun = Gun();
		// With unlimited ammo a shot spawns a bullet but leaves the count at 60.
		gun.unlimitedAmmo = true;
		gun.SetTriggerState(true);
		gun.SetTriggerState(false);
		Assert.Equal(60, gun.bulletCount);

		Engine.Run(0.2f);
		gun.unlimitedAmmo = false;
		// An empty gun plays the empty clip and shows the reload image without spawning a bullet,
		// so the one bullet found is the earlier unlimited one.
		gun.bulletCount = 0;
		gun.SetTriggerState(true);
		gun.SetTriggerState(false);
		Assert.True(gun.reloadImage.activeSelf);
		Assert.Equal("empty", gun.audio.played[^1].name);
		Assert.Single(FindAll("bullet(Clone)"));

		gun.Reload();
		Assert.Equal(60, gun.bulletCount);
		Assert.False(gun.reloadImage.activeSelf);
		Assert.True(gun.maoArma.animation.IsPlaying("reload"));
		Assert.Equal(1.5f, gun.maoArma.animation["reload"].speed);
		Assert.Equal("reload", gun.audio.played[^1].name);
		// 0.2 s after a reload a pull fires nothing, though 0.2 s passes the pistol interval.
		Engine.Run(0.2f);
		gun.SetTriggerState(true);
		gun.SetTriggerState(false);
		Assert.Equal(60, gun.bulletCount);
		Assert.Single(FindAll("bullet(Clone)"));
		// By 1.8 s after the reload, firing works again.
		Engine.Run(1.6f);
		gun.SetTriggerState(true);
		Assert.Equal(2, FindAll("bullet(Clone)").Count);
	}

	[Fact]
	public void PickupsSwapTheGunInHand()
	{
		// The other hands start hidden; a pickup shows its own hand and hides the other hands and
		// itself.
		GameObject pistol = Obj("pistola"), shotgunHand = Obj("hn", false), mp5Hand = Obj("hm", false);
		shootgun shotgunPickup = Obj("shootgun pickup").AddComponent<shootgun>();
		shotgunPickup.pistola = pistol;
		shotgunPickup.hn = shotgunHand;
		shotgunPickup.mp5 = mp5Hand;
		shotgunPickup.gameObject.SendMessage("OnTriggerEnter", Player());
		Assert.Equal("shootgun", PlayerPrefs.GetString("arma"));
		Assert.True(shotgunHand.activeSelf);
		Assert.False(pistol.activeSelf || mp5Hand.activeSelf || shotgunPickup.gameObject.activeSelf);

		mp5 mp5Pickup = Obj("mp5 pickup").AddComponent<mp5>();
		mp5Pickup.pistola = pistol;
		mp5Pickup.shootgun = shotgunHand;
		mp5Pickup.hm = mp5Hand;
		mp5Pickup.gameObject.SendMessage("OnTriggerEnter", Player());
		Assert.Equal("mp5", PlayerPrefs.GetString("arma"));
		Assert.True(mp5Hand.activeSelf);
		Assert.False(pistol.activeSelf || shotgunHand.activeSelf || mp5Pickup.gameObject.activeSelf);
	}

	[Fact]
	public void EnemyGunnerFacesItsZoneAndFires()
	{
		EnemyGunner gunner = Obj("gunner").AddComponent<EnemyGunner>();
		gunner.gameObject.AddComponent<AudioSource>();
		gunner.bala = Engine.Prefab("bala");
		gunner.posbala = Obj("posbala");
		gunner.posbala.transform.position = new Vector3(0, 1, 0);
		gunner.muzzle = Obj("muzzle");
		gunner.muzzle.AddComponent<Renderer>().enabled = false;
		gunner.somTiro = Clip("somTiro");
		// Start resets olhando to false.
		PlayerPrefs.SetString("olhando", "true");
		Engine.Step();
		Assert.Equal("false", PlayerPrefs.GetString("olhando"));

		Collider zone = Player("area1");
		zone.transform.position = new Vector3(5, 0, 5);
		gunner.gameObject.SendMessage("OnTriggerEnter", zone);
		Assert.Equal("true", PlayerPrefs.GetString("olhando"));
		Engine.Step();
		// The gunner stands at the origin, so it faces the zone's own position, and it turns again
		// each frame while the zone is inside.
		Assert.Equal(Quaternion.LookRotation(new Vector3(5, 0, 5)), gunner.transform.rotation);
		zone.transform.position = new Vector3(-5, 2, 5);
		Engine.Step();
		Assert.Equal(Quaternion.LookRotation(new Vector3(-5, 2, 5)), gunner.transform.rotation);
		gunner.gameObject.SendMessage("OnTriggerExit", zone);
		Assert.Equal("false", PlayerPrefs.GetString("olhando"));
		zone.transform.position = new Vector3(5, 0, 5);
		Engine.Step();
		// After the exit the rotation stays at the last facing.
		Assert.Equal(Quaternion.LookRotation(new Vector3(-5, 2, 5)), gunner.transform.rotation);

		gunner.atirar();
		Assert.Equal(new Vector3(0, 1, 0), FindAll("bala(Clone)").Single().transform.position);
		Assert.Equal("somTiro", gunner.audio.played.Single().name);
		Assert.True(gunner.muzzle.renderer.enabled);
		// The gunner's muzzle flash goes off within 0.12 s.
		Engine.Run(0.12f);
		Assert.False(gunner.muzzle.renderer.enabled);
	}

	[Fact]
	public void DeathAnimationPlaysAtTwiceItsSpeed()
	{
		GameObject enemy = Obj("enemy");
		enemy.AddComponent<Animation>().AddClip(new AnimationClip(), "death");
		enemy.AddComponent<acelerarAnimacao>();
		// One frame for Start, which sets the speed and starts the clip.
		Engine.Step();
		Assert.Equal(2, enemy.animation["death"].speed);
		Assert.True(enemy.animation.IsPlaying("death"));
	}
}
