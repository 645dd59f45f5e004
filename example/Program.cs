// Plays Unity's part: builds a scene from the scripts, calls Awake then Start, passes on the player's taps.
// dotnet run --project example -- TAP...
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the current scene's button table and loader as static state, so Load and Tap always act on
/// the scene loaded last; the tests call both directly.
/// </summary>
public static class Program
{
	// Данные сцен, как в инспекторе
	static readonly string[] Cars = { "", "UAZ452", "UAZ39094", "GAZ24", "GAZ2403", "GAZ53A806", "GAZ661", "KAMAZ5320" };
	/// <summary>
	/// Like Cars, Levels starts with an empty entry; the scene builders skip index 0 with Skip(1),
	/// so only named entries get labels and buttons, while FirstInitialization receives the whole
	/// arrays.
	/// </summary>
	static readonly string[] Levels = { "", "ChuSteppe", "Countryside" };
	static readonly string[] Upgrades = { "MotorCapacity", "MotorTorque", "Brake", "Wheel", "Gas", "EngineDial" };
	/// <summary>
	/// The only scenes Tap loads after a press leaves the game at LevelLoading; any other saved
	/// LevelName, such as a race level, ends the run there.
	/// </summary>
	static readonly string[] Scenes = { "MainMenu", "Garage", "LocalLevels" };

	/// <summary>
	/// Maps each button object to what a tap on it does; keyed by object rather than name, so two
	/// buttons can share a name and Tap takes the first active one.
	/// </summary>
	static readonly Dictionary<GameObject, Action> Buttons = new Dictionary<GameObject, Action>(); // Кнопки сцены
	/// <summary>
	/// Created first in every scene by Load; the menu buttons' closures read this field when
	/// tapped, so they use the loader of the current scene.
	/// </summary>
	static LoadMenuButton Loader;

	/// <summary>
	/// Exit code 1 when a tap names no active button of the current scene, 0 when every tap ran or
	/// a press stopped at LevelLoading on a level outside Scenes.
	/// </summary>
	public static int Main(string[] taps)
	{
		Load("MainMenu");
		PrintTexts();
		foreach (string tap in taps)
		{
			Console.WriteLine("> " + tap);
			if (!Tap(tap))
			{
				// Only active buttons are listed, because Tap ignores hidden ones.
				Console.WriteLine("No button " + tap + " in " + Application.loadedLevelName + "; its buttons: " + string.Join(" ", Buttons.Keys.Where(button => button.activeSelf).Select(button => button.name)));
				return 1;
			}
			if (Application.loadedLevelName == "LevelLoading")
			{
				Console.WriteLine("The race on " + CryptoSecure.Encrypt.GetString("LevelName") + " is not part of this code.");
				return 0;
			}
			PrintTexts();
		}
		return 0;
	}

	/// <summary>
	/// Prints active objects that carry a Text, in creation order, so the output follows the order
	/// the scene was built in.
	/// </summary>
	static void PrintTexts()
	{
		foreach (GameObject item in GameObject.Scene.Where(item => item.activeSelf && item.GetComponent<Text>() != null))
			Console.WriteLine(item.name + ": " + item.GetComponent<Text>().text);
	}

	public static void Load(string scene)
	{
		// LoadLevel empties GameObject.Scene; clearing Buttons too drops the old scene's presses,
		// which would otherwise still point at objects of that scene.
		Application.LoadLevel(scene);
		Buttons.Clear();
		Loader = Add<LoadMenuButton>("LoadMenuButton");
		if (scene == "MainMenu")
			MainMenu();
		else if (scene == "Garage")
			Garage();
		else
			LocalLevels();
		// Every active object gets Awake, then every one gets Start. The scene is copied afresh
		// for each message, so objects a script creates during Awake also get Start, and creating
		// objects inside the loop cannot break the enumeration; inactive objects get neither.
		foreach (string message in new[] { "Awake", "Start" })
			foreach (GameObject item in GameObject.Scene.ToArray())
				if (item.activeSelf)
					item.SendMessage(message);
	}

	// Нажатие по активной кнопке сцены; LevelLoading открывает сцену из LevelName
	public static bool Tap(string name)
	{
		GameObject button = Buttons.Keys.FirstOrDefault(item => item.activeSelf && item.name == name);
		if (button == null)
			return false;
		// The press may change scenes. When it leaves the game at LevelLoading, the saved
		// LevelName picks the next scene: Garage is loaded with its own Awake and Start, while
		// ChuSteppe is not in Scenes, so the game stays at LevelLoading for Main to report.
		Buttons[button]();
		string next = CryptoSecure.Encrypt.GetString("LevelName");
		if (Application.loadedLevelName == "LevelLoading" && Scenes.Contains(next))
			Load(next);
		return true;
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// Creates the button object in the current scene and registers its press; the returned object
	/// lets callers hide it or attach more components.
	/// </summary>
	static GameObject Button(string name, Action press)
	{
		GameObject button = new GameObject(name);
		Buttons[button] = press;
		return button;
	}

	/// <summary>
	/// Scripts receive Awake and Start in the order they are added here, so this order is the
	/// menu's start-up order.
	/// </summary>
	static void MainMenu()
	{
		Add<LanguageInit>("LanguageInit");
		Add<GooglePlayInit>("GooglePlayInit");
		FirstInitialization init = Add<FirstInitialization>("FirstInitialization");
		init.CarsNameArray = Cars;
		init.LevelsNameArray = Levels;
		init.AdditionalLevelsNameArray = new[] { "" };
		init.CarsUpgradeArray = Upgrades;
		init.gameObject.AddComponent<FirstInitCarPrice>();
		init.gameObject.AddComponent<FirstInitUpgradePrice>();
		init.gameObject.AddComponent<FirstInitLocalLevelsPrice>();
		Add<ADInit>("ADInit");
		Add<Text>("Money").gameObject.AddComponent<MoneyLabelText>();
		Text info = Add<Text>("GPInfo");
		info.gameObject.AddComponent<GPEnterExit>();
		Add<AudioSource>("ButtonSound").gameObject.AddComponent<SoundButton>();

		MainMenuGooglePlayEnterExit enterExit = Add<MainMenuGooglePlayEnterExit>("MainMenuGooglePlayEnterExit");
		enterExit.GPInfoText = info;
		Button("GooglePlay", enterExit.GooglePlayEnterExit);
		// Accept and Decline are the player's answer to the sign-in dialog that the stub holds
		// open until AnswerSignIn.
		Button("Accept", () => PlayGamesPlatform.Instance.AnswerSignIn(true));
		Button("Decline", () => PlayGamesPlatform.Instance.AnswerSignIn(false));
		Button("Achievements", Add<MainMenuAchievements>("MainMenuAchievements").Achievements);
		Button("Records", Add<MainMenuRecords>("MainMenuRecords").Records);
		Button("Garage", () => Loader.ChangeToScene("Garage"));
		Button("LocalLevels", () => Loader.ChangeToScene("LocalLevels"));
	}

	static void Garage()
	{
		Text money = Add<Text>("Money");
		money.gameObject.AddComponent<MoneyLabelText>();
		Animator anim = Add<Animator>("Animator");

		GarageSpawn spawn = Add<GarageSpawn>("GarageSpawn");
		spawn.Anim = anim;
		spawn.PanelToClose = new GameObject("CarPanel");
		spawn.GarageLabelBuy = Add<Text>("Buy");
		spawn.GarageLabelBuy.gameObject.AddComponent<ButtonLanguage>().SceneName = "Garage";
		foreach (string car in Cars.Skip(1))
		{
			Add<Text>(car).gameObject.AddComponent<LabelBuyedCarTextPrice>();
			// Each car's prefab is inactive and tagged Player; FindGameObjectsWithTag skips
			// inactive objects, so only spawned clones count as the player car.
			GameObject prefab = new GameObject(car) { tag = "Player" };
			prefab.SetActive(false);
			// The foreach variable is new on each pass, so each button's closure keeps its own car
			// and prefab.
			Button(car, () => spawn.NamePrefabCar(prefab));
		}
		Button("Spawn", spawn.SpawnCar);

		GarageUpgrade upgrade = Add<GarageUpgrade>("GarageUpgrade");
		upgrade.Anim = anim;
		upgrade.GarageUpgradeLabelBuy = Add<Text>("Upgrade");
		foreach (string name in Upgrades)
		{
			// Two labels share the upgrade's name: one carries the level script, the other the
			// price script.
			Add<Text>(name).gameObject.AddComponent<LabelBuyedUpgradeText>();
			Add<Text>(name).gameObject.AddComponent<LabelBuyedUpgradeTextPrice>();
			Button(name, () => upgrade.GetButtonUpgradeName(name));
		}
		Button("Upgrade", upgrade.BuyUpdate);

		ColorPicker picker = Add<ColorPicker>("ColorPicker");
		GaragePaintingCost painting = Add<Text>("PaintCost").gameObject.AddComponent<GaragePaintingCost>();
		painting.Picker = picker;
		painting.MoneyTextLabel = money;
		// The cost label is the Text on the same object as GaragePaintingCost.
		painting.CoastTextLabel = painting.GetComponent<Text>();
		painting.Anim = anim;
		GarageRestrictedPaintingCar restricted = Add<GarageRestrictedPaintingCar>("GarageRestrictedPaintingCar");
		restricted.RestrictedPaintingCarWarningPanel = new GameObject("RestrictedPaintingCarWarningPanel");
		// Details and colour buttons go into one array so they are hidden together; detail prices
		// use the same multiplier as saved money, e.g. 50 × CryptoSecure.D = 100.
		restricted.PaintingButtonsArray = new[]
		{
			Detail("Body", "ColorGroupBody", 50 * CryptoSecure.D, painting),
			Detail("Door", "ColorGroupDoor", 30 * CryptoSecure.D, painting),
			Button("Red", () => picker.CurrentColor = Color.red),
			Button("Green", () => picker.CurrentColor = Color.green),
			Button("Blue", () => picker.CurrentColor = Color.blue),
			Button("Paint", painting.Paint)
		};
		// Панель покраски закрыта, пока не нажата Painting
		restricted.RestrictedPaintingCarWarningPanel.SetActive(false);
		// Hidden buttons cannot be tapped, so Body, the colours and Paint respond only once
		// Painting has shown them.
		foreach (GameObject button in restricted.PaintingButtonsArray)
			button.SetActive(false);
		Button("Painting", restricted.CarCheck);
		Button("Exit", painting.ExitRestart);
		Button("MainMenu", () => Loader.ChangeToScene("MainMenu"));
	}

	// Деталь машины и её кнопка: цена покраски детали, затем нажатие по детали
	static GameObject Detail(string name, string tag, int price, GaragePaintingCost painting)
	{
		GameObject detail = new GameObject(name) { tag = tag };
		detail.AddComponent<SpriteRenderer>();
		detail.AddComponent<GarageColorChoose>();
		// The price is set before OnMouseDown, which ties the ColorPicker to the detail's whole
		// colour group; the detail is not a button itself, so the tap goes through a separate
		// button object of the same name.
		return Button(name, () => { painting.PaintPrice(price); detail.SendMessage("OnMouseDown"); });
	}

	static void LocalLevels()
	{
		Add<Text>("Money").gameObject.AddComponent<MoneyLabelText>();
		LocalLevelsLevelsManager manager = Add<LocalLevelsLevelsManager>("LocalLevelsLevelsManager");
		manager.Anim = Add<Animator>("Animator");
		manager.LocalLevelsBuy = Button("Buy", manager.Buy);
		manager.LocalLevelsTextLabelBuy = manager.LocalLevelsBuy.AddComponent<Text>();
		manager.LocalLevelsBuy.SetActive(false);
		// All level buttons share this one variable, so Play uses the last level tapped; e.g.
		// ChuSteppe then Play passes ChuSteppe to the loader.
		string chosen = "";
		foreach (string level in Levels.Skip(1))
		{
			Add<Text>(level).gameObject.AddComponent<LocalLevelsLevelsTextLabel>();
			Button(level, () => { chosen = level; manager.BuyCheck(level); });
		}
		Button("Play", () => Loader.ChangeToScene(chosen));
		Button("MainMenu", () => Loader.ChangeToScene("MainMenu"));
	}
}
