using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part on the game's main path: builds in code the objects the scenes would hold,
/// with the real scripts on them, steps time, clicks and walks the player into triggers.
/// `dotnet run --project example -- N` plays mission N (default 1).
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// Missions 1 to 6 are waited for in cenario1 and later ones in cenario2; a non-numeric
		// argument makes int.Parse throw.
		int mission = args.Length > 0 ? int.Parse(args[0]) : 1;
		Console.WriteLine("scene: start");
		new GameObject("loader").AddComponent<carregarJogo>();
		WaitFor("menu");
		Menu().ClickMission(mission);
		// Gives the mission click one second of frames before the wait for the mission's level
		// starts.
		Engine.Run(1);
		WaitFor(mission <= 6 ? "cenario1" : "cenario2");
		Mission(mission);
		// The run goes back to the menu only when the mission ended on fimgame, and then prints
		// which missions are open.
		if (Application.loadedLevelName != "fimgame")
			return;
		Application.LoadLevel("menu");
		WaitFor("menu");
		Menu();
	}

	static void WaitFor(string level)
	{
		// At most 500 frames of 0.02 s, which is 10 s of game time; if the level never loads, the
		// loop ends and the current level name is printed instead.
		for (int step = 0; step < 500 && Application.loadedLevelName != level; step++)
			Engine.Step();
		Console.WriteLine("scene: " + Application.loadedLevelName);
	}

	/// <summary>
	/// The menu scene: "ingles" on the language selector, "jogar" on the title, then Play; prints
	/// which missions are open.
	/// </summary>
	static MenuManager Menu()
	{
		// At z -10, ScreenPointToRay turns a click at (2,0) into a ray from (2,0,-10) along +z,
		// which enters the 1×1×1 box of the ingles button at (2,0,0) after 9.5.
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		GameObject crossPromotion = Inactive(new GameObject("cross_promotion"));

		// A prefab gets no Start or Update and Find cannot see it, so this MenuManager is only the
		// template for the copy that Menu later finds as MainMenu(Clone).
		GameObject main = Engine.Prefab("MainMenu");
		main.AddComponent<AudioSource>();
		MenuManager menu = main.AddComponent<MenuManager>();
		menu.soundPlay = Clip("soundPlay");
		menu.clickMissionSound = Clip("clickMission");
		menu.lockedLevel = Clip("lockedLevel");
		menu.homeGroup = new GameObject("home").transform;
		menu.fasesGroup = Inactive(new GameObject("fases")).transform;
		menu.loadingImage = Inactive(new GameObject("loading")).transform;
		menu.crossPromotion = crossPromotion;
		menu.menuRating = Inactive(new GameObject("rating"));
		menu.transformButtonsLocked = new Transform[12];
		menu.transformButtonsUnlocked = new Transform[12];
		for (int i = 0; i < 12; i++)
		{
			menu.transformButtonsLocked[i] = new GameObject("locked" + (i + 1)).transform;
			menu.transformButtonsUnlocked[i] = Inactive(new GameObject("mission" + (i + 1))).transform;
		}
		// Of the twelve missions, only the first starts unlocked: its locked button is hidden and
		// its unlocked button is shown.
		menu.transformButtonsLocked[0].active = false;
		menu.transformButtonsUnlocked[0].active = true;

		GameObject title = Button(Engine.Prefab("menuEng"), "jogar", 0, 0);
		title.AddComponent<escolha_Fase_lingua>().MainMenuPrefab = main;
		GameObject selector = new GameObject("lingua");
		lingua choice = selector.AddComponent<lingua>();
		choice.posicao = new GameObject("posicao");
		choice.posicao.transform.position = new Vector3(0, -3, 0);
		choice.menuEng = title;
		choice.crossPromotion = crossPromotion;
		Button(new GameObject("portugues"), "portugues", -2, 0);
		Button(new GameObject("espanhol"), "espanhol", 0, 0);
		Button(new GameObject("ingles"), "ingles", 2, 0);
		// One frame first, so that lingua and the other scripts get Start before any click.
		Engine.Step();

		Console.WriteLine("clicks ingles");
		Engine.Click(new Vector3(2, 0, 0));
		Console.WriteLine("language: " + PlayerPrefs.GetString("lingua"));
		Engine.Step();
		Console.WriteLine("clicks jogar");
		// Raycast looks only at scene objects, and nothing else with a collider stands at
		// (0,-3,0), so this click can hit only a copy of the title placed at posicao's position.
		Engine.Click(new Vector3(0, -3, 0));
		Engine.Step();
		MenuManager shown = (MenuManager)GameObject.Find("MainMenu(Clone)").GetComponent(typeof(MenuManager));
		Console.WriteLine("clicks Play");
		// Play is called directly rather than reached by a click.
		shown.ClickPlay();
		List<string> open = new List<string>();
		foreach (Transform button in shown.transformButtonsUnlocked)
			if (button.active)
				open.Add(button.name);
		Console.WriteLine("missions open: " + string.Join(", ", open));
		return shown;
	}

	/// <summary>
	/// A mission scene: prints the objective, then on a hostage mission walks the player into each
	/// hostage once the counters show their totals.
	/// </summary>
	static void Mission(int mission)
	{
		// The counters start active and empty, while the six objective labels start hidden, so any
		// label printed below was shown by the mission's scripts.
		Text rescued = Label("rescued", true), hostages = Label("hostages", true);
		contadorRefens refens = new GameObject("refens").AddComponent<contadorRefens>();
		refens.contador = rescued;
		refens.contadorTotal = hostages;
		contadorInimigos inimigos = new GameObject("inimigos").AddComponent<contadorInimigos>();
		inimigos.contador = Label("kills", true);
		inimigos.contadorTotal = Label("target", true);

		GameObject hostage = Engine.Prefab("refem");
		hostage.AddComponent<Collider>();
		hostage.AddComponent<refemControle>().thanks = Clip("thanks");
		controladorObjetivos objectives = new GameObject("objetivos").AddComponent<controladorObjetivos>();
		objectives.refem = hostage;
		objectives.posRefem1 = new GameObject("posRefem1");
		objectives.posRefem2 = new GameObject("posRefem2");
		objectives.posRefem3 = new GameObject("posRefem3");
		Text[] goals = { objectives.bomba1 = Label("bomba1", false), objectives.bomba2 = Label("bomba2", false), objectives.bomba3 = Label("bomba3", false),
			objectives.kill10 = Label("kill10", false), objectives.kill20 = Label("kill20", false), objectives.kill30 = Label("kill30", false) };
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		Collider body = player.AddComponent<Collider>();

		// 1.1 s is 55 frames, enough for Start and the first timed calls to fill the counters.
		Engine.Run(1.1f);
		foreach (Text goal in goals)
			if (goal.active)
				Console.WriteLine("objective shown: " + goal.name);
		// An empty total means the mission does not count that kind of goal.
		if (inimigos.contadorTotal.text != "")
			Console.WriteLine("kill target: " + inimigos.contador.text + inimigos.contadorTotal.text);
		if (hostages.text != "")
			Console.WriteLine("hostages rescued: " + rescued.text + hostages.text);
		// Find skips inactive objects and objects outside the scene, so the loop ends only once
		// each trigger removes or hides that hostage copy.
		for (GameObject found = GameObject.Find("refem(Clone)"); found != null; found = GameObject.Find("refem(Clone)"))
		{
			Console.WriteLine("player reaches a hostage");
			// SendMessage calls OnTriggerEnter on every component of the copy with the player's
			// collider, and runs any coroutine it returns.
			found.SendMessage("OnTriggerEnter", body);
			Console.WriteLine("hostages rescued: " + rescued.text + hostages.text);
		}
		// Only a hostage mission is expected to end on fimgame.
		if (hostages.text != "")
			WaitFor("fimgame");
	}

	/// <summary>
	/// Scripts tell the hit button apart by its tag; the collider is the default 1×1×1 box around
	/// the given point.
	/// </summary>
	static GameObject Button(GameObject button, string tag, float x, float y)
	{
		button.tag = tag;
		button.AddComponent<Collider>();
		button.transform.position = new Vector3(x, y, 0);
		return button;
	}

	static GameObject Inactive(GameObject obj)
	{
		obj.SetActive(false);
		return obj;
	}

	static Text Label(string name, bool active)
	{
		GameObject label = new GameObject(name);
		label.SetActive(active);
		return label.AddComponent<Text>();
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}
