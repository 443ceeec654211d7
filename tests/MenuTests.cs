/*
 * Drives the menu components through engine steps and clicks. Buttons are tagged colliders placed
 * at screen x positions, so Engine.Click at a point reaches whichever tagged object sits there.
 * The tests cover the lingua selector, the title screen, the crossAds panel, the alternating
 * banners, and MenuManager's mission grid, loading and rating prompt. Results are read from
 * PlayerPrefs values, active flags, played clips and the opened URL.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// Builds a lingua selector whose three menus are prefabs, with language buttons at x -2, 0 and
	/// 2; a click at x 0 therefore hits the espanhol button.
	/// </summary>
	lingua Selector(GameObject crossPromotion)
	{
		lingua selector = Obj("lingua").AddComponent<lingua>();
		selector.posicao = Obj("posicao");
		selector.posicao.transform.position = new Vector3(1, 2, 3);
		selector.menuPor = Engine.Prefab("menuPor");
		selector.menuEsp = Engine.Prefab("menuEsp");
		selector.menuEng = Engine.Prefab("menuEng");
		selector.crossPromotion = crossPromotion;
		Button("portugues", -2);
		Button("espanhol", 0);
		Button("ingles", 2);
		return selector;
	}

	[Fact]
	public void LanguageChoiceSavesItAndShowsThatMenu()
	{
		// The first step should copy provisorio into refem, so the 3 set here must come back as
		// refem 3.
		PlayerPrefs.SetInt("provisorio", 3);
		GameObject crossPromotion = Obj("cross_promotion", false);
		Selector(crossPromotion);
		Engine.Step();
		Assert.Equal(3, PlayerPrefs.GetInt("refem"));
		Engine.Click(new Vector3(0, 0, 0));
		Assert.Equal("espanhol", PlayerPrefs.GetString("lingua"));
		// The chosen menu is spawned at posicao, the point set in Selector, and the selector
		// object itself is destroyed.
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("menuEsp(Clone)").transform.position);
		Assert.True(crossPromotion.activeSelf);
		Assert.Null(GameObject.Find("lingua"));
	}

	[Fact]
	public void TitlePlayAndCreditButtons()
	{
		GameObject cross = Obj("cross_promotion");
		escolha_Fase_lingua title = Obj("title").AddComponent<escolha_Fase_lingua>();
		title.MainMenuPrefab = Engine.Prefab("MainMenu");
		Button("jogar", 0);
		Button("credit", 2);
		Engine.Step();
		// The title finds the active cross_promotion object on its first step and keeps it in
		// cross, which jogar later hides.
		Assert.Same(cross, title.cross);
		Engine.Click(new Vector3(0, 0, 0));
		Assert.False(cross.activeSelf);
		Assert.Equal("false", PlayerPrefs.GetString("crossAds"));
		Assert.NotNull(GameObject.Find("MainMenu(Clone)"));
		Assert.Null(GameObject.Find("title"));

		Obj("title").AddComponent<escolha_Fase_lingua>();
		Engine.Step();
		// The credit button at x 2 opens a store page URL and removes the title object, just as
		// jogar does.
		Engine.Click(new Vector3(2, 0, 0));
		Assert.StartsWith("market://", Application.openedURL);
		Assert.Null(GameObject.Find("title"));
	}

	[Fact]
	public void CrossPromotionShowsDownloadsAndCloses()
	{
		crossAds ads = Obj("cross").AddComponent<crossAds>();
		ads.CarAdPanel = Obj("car", false);
		ads.rally = Obj("rally", false);
		Button("baixar", 0);
		Button("fecharAds", 2);
		Engine.Step();
		// indice 50 picks the car panel and 51 the rally panel. Each shows once crossAds is false,
		// and the download or close button hides it and sets crossAds back to true.
		ads.indice = 50;
		PlayerPrefs.SetString("crossAds", "false");
		Engine.Step();
		Assert.True(ads.CarAdPanel.activeSelf);
		Assert.False(ads.rally.activeSelf);
		Engine.Click(new Vector3(0, 0, 0));
		Engine.Step();
		Assert.False(ads.CarAdPanel.activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString("crossAds"));
		Assert.StartsWith("market://", Application.openedURL);

		ads.indice = 51;
		PlayerPrefs.SetString("crossAds", "false");
		Engine.Step();
		Assert.True(ads.rally.activeSelf);
		Assert.False(ads.CarAdPanel.activeSelf);
		Engine.Click(new Vector3(2, 0, 0));
		Engine.Step();
		Assert.False(ads.rally.activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString("crossAds"));
	}

	[Fact]
	public void ClicksOnNothingOrAnotherTagChangeNothing()
	{
		GameObject crossPromotion = Obj("cross_promotion");
		// The selector gets a different promotion object, so cross_promotion staying active shows
		// that no click reached any component.
		Selector(Obj("other promotion", false));
		Obj("title").AddComponent<escolha_Fase_lingua>();
		crossAds ads = Obj("cross").AddComponent<crossAds>();
		ads.CarAdPanel = Obj("car");
		ads.rally = Obj("rally");
		Button("carracing", 4);
		Engine.Step();
		// One click at an empty point and one on a button whose tag none of these components
		// answers must leave every flag, preference and URL as it was.
		Engine.Click(new Vector3(9, 9, 0));
		Engine.Click(new Vector3(4, 0, 0));
		Assert.NotNull(GameObject.Find("lingua"));
		Assert.NotNull(GameObject.Find("title"));
		Assert.True(crossPromotion.activeSelf && ads.CarAdPanel.activeSelf && ads.rally.activeSelf);
		Assert.Equal("", PlayerPrefs.GetString("lingua") + PlayerPrefs.GetString("crossAds"));
		Assert.Null(Application.openedURL);
	}

	[Fact]
	public void BannersAlternateAndOpenTheirPages()
	{
		Banner<propagandaMenor>("carracing", 4);
		Banner<propagandaMenor2>("rallyracing", 4.2f);
		Banner<propagandaMenor3>("moto", 4.2f);
	}

	/// <summary>
	/// prop2 starts active, but the first step must leave prop1 showing. Checks 10 and 11 expect
	/// the same state as check 9, so the banner swaps nine times and then stays on prop2.
	/// </summary>
	void Banner<T>(string tag, float period) where T : MonoBehaviour
	{
		Engine.Reset();
		dynamic banner = Obj("banner").AddComponent<T>();
		GameObject prop1 = banner.prop1 = Obj("prop1", false), prop2 = banner.prop2 = Obj("prop2");
		Engine.Step();
		for (int swap = 0; swap < 12; swap++)
		{
			// Each check falls 0.1 s before a period ends, so it sees the state left by the last
			// swap and does not race the next one.
			Engine.Run(period - 0.1f);
			bool second = Math.Min(swap, 9) % 2 == 1;
			Assert.Equal(second, prop2.activeSelf);
			Assert.Equal(!second, prop1.activeSelf);
			Engine.Run(0.1f);
		}
		Button(tag);
		Engine.Click(new Vector3(0, 0, 0));
		Assert.StartsWith("market://", Application.openedURL);
		// Clearing openedURL lets the direct baixarGame call prove that it opens the page by
		// itself, not only through the click.
		Application.openedURL = null;
		banner.baixarGame();
		Assert.StartsWith("market://", Application.openedURL);
	}

	/// <summary>
	/// Builds a MenuManager with its clips, groups and twelve mission buttons; each mission starts
	/// with its locked button active and its unlocked one hidden.
	/// </summary>
	MenuManager MainMenu()
	{
		MenuManager menu = Obj("MainMenu").AddComponent<MenuManager>();
		menu.gameObject.AddComponent<AudioSource>();
		menu.soundPlay = Clip("soundPlay");
		menu.clickMissionSound = Clip("clickMission");
		menu.lockedLevel = Clip("lockedLevel");
		menu.homeGroup = Obj("home").transform;
		menu.fasesGroup = Obj("fases", false).transform;
		menu.loadingImage = Obj("loading", false).transform;
		menu.crossPromotion = Obj("cross_promotion");
		menu.menuRating = Obj("rating", false);
		menu.transformButtonsLocked = new Transform[12];
		menu.transformButtonsUnlocked = new Transform[12];
		for (int i = 0; i < 12; i++)
		{
			menu.transformButtonsLocked[i] = Obj("locked" + (i + 1)).transform;
			menu.transformButtonsUnlocked[i] = Obj("mission" + (i + 1), false).transform;
		}
		return menu;
	}

	[Fact]
	public void MissionMenuOpensUnlockedMissionsAndLoadsTheChosenOne()
	{
		MenuManager menu = MainMenu();
		// A FaseN value of 1 unlocks mission N, found at index N - 1 in both button arrays.
		PlayerPrefs.SetInt("Fase3", 1);
		Engine.Step();
		Assert.True(menu.transformButtonsUnlocked[2].active);
		Assert.False(menu.transformButtonsLocked[2].active);
		// Fase5 is set after the first step, so mission 5 showing as unlocked expects ClickPlay to
		// read the saved levels again.
		PlayerPrefs.SetInt("Fase5", 1);
		menu.ClickPlay();
		Assert.Equal(menu.soundPlay, menu.audio.played[^1]);
		Assert.False(menu.homeGroup.active || menu.crossPromotion.activeSelf);
		Assert.True(menu.fasesGroup.active && menu.transformButtonsUnlocked[4].active);
		menu.ClickLockedLevel();
		Assert.Equal(menu.lockedLevel, menu.audio.played[^1]);
		menu.ClickMission(8);
		Assert.Equal(menu.clickMissionSound, menu.audio.played[^1]);
		Assert.Equal(8, PlayerPrefs.GetInt("objetivo"));
		Assert.True(menu.loadingImage.active);
		// Loading waits about a second after ClickMission: nothing has loaded at 0.9 s, and
		// mission 8's scene, cenario2, has loaded by 1.1 s.
		Engine.Run(0.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("cenario2", Application.loadedLevelName);
	}

	[Fact]
	public void CheckLevelsLeavesMissionSevenAndLockedMissions()
	{
		MenuManager menu = MainMenu();
		// Only the value 1 unlocks, so Fase4 set to 2 stays locked. Fase7 stays locked even when
		// set to 1, and mission 2 was never saved.
		PlayerPrefs.SetInt("Fase7", 1);
		PlayerPrefs.SetInt("Fase4", 2);
		PlayerPrefs.SetInt("Fase12", 1);
		Engine.Step();
		foreach (int mission in new[] { 2, 4, 7 })
		{
			Assert.False(menu.transformButtonsUnlocked[mission - 1].active);
			Assert.True(menu.transformButtonsLocked[mission - 1].active);
		}
		Assert.True(menu.transformButtonsUnlocked[11].active);
		Assert.Equal("cenario1", menu.GetLevelByMission(6));
		Assert.Equal("cenario2", menu.GetLevelByMission(7));
	}

	[Fact]
	public void RatingPromptOpensOnTheFourthStartOnly()
	{
		// Each pass builds a new MainMenu and counts as another start. The prompt must show only
		// on the fourth start, so the count has to outlive each MenuManager object.
		for (int start = 1; start <= 5; start++)
		{
			MenuManager menu = MainMenu();
			Engine.Step();
			Assert.Equal(start == 4, menu.menuRating.activeSelf);
			if (start == 4)
			{
				menu.rating();
				Assert.False(menu.menuRating.activeSelf);
				Assert.StartsWith("market://", Application.openedURL);
			}
		}
		MenuManager rated = MainMenu();
		rated.menuRating.SetActive(true);
		rated.fecharMenuRating();
		Assert.False(rated.menuRating.activeSelf);
		Application.openedURL = null;
		rated.ClickRate();
		Assert.Equal(rated.soundPlay, rated.audio.played[^1]);
		Assert.StartsWith("market://", Application.openedURL);
	}
}
