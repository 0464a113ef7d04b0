// The scenes of the build, index 0 to 5, as the engine player would load them: the objects the
// scripts look up, their children at the indexes the scripts use, and the values an inspector
// would hold. Sprites are blank placeholders.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Program.Start stores Build in PlayerLoop.BuildScene, and PlayerLoop.Load calls it with building
/// set, so no Awake or OnEnable runs until every object of the scene exists.
/// </summary>
public static class Scenes {
	/// <summary>
	/// The position in this array is the build index that SceneManager.LoadScene takes, 0 to 5; an
	/// index past 5 throws from Build.
	/// </summary>
	static readonly Action[] builders = { Consent, MainMenu, Showroom, ModeSelection, LevelSelection, Game };

	public static void Build (int index) {
		// Printed before any object is made; the tests detect loads by searching the output for
		// these lines.
		Console.WriteLine ("scene " + index);
		builders [index] ();
	}

	/// <summary>
	/// The new GameObject adds itself to PlayerLoop.objects, so creation order is the order Load
	/// wakes things in. Objects start with activeSelf true, so only active false changes anything;
	/// a child left active under an inactive parent still reads activeSelf true but is not active
	/// in the hierarchy.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject gameObject = new GameObject (name);
		if (parent != null)
			gameObject.transform.SetParent (parent.transform);
		gameObject.SetActive (active);
		return gameObject;
	}

	/// <summary>
	/// Returns the added component, not the object; callers reach the object through its
	/// gameObject.
	/// </summary>
	static T Make<T> (string name, GameObject parent = null, bool active = true) where T : Component, new () {
		return Make (name, parent, active).AddComponent<T> ();
	}

	/// <summary>
	/// Only the name is set: Program.Format prints sprites by name, and the tests compare sprite
	/// names.
	/// </summary>
	static Sprite Blank (string name) {
		return new Sprite { name = name };
	}

	static void Consent () {
		// Set on the static ConsoliAds.Instance, so the links stay for every later scene; the
		// tests read them back through RateUsURL and MoreFunURL.
		ConsoliAds.Instance.rateUsURL = "https://store.example/app/parking";
		ConsoliAds.Instance.moreFunURL = "https://store.example/developer/studio";
		// Made before ConsentScreen, so Load reaches it first.
		Make<PluginsInitialization> ("Plugins");
		UserConsent consent = Make<UserConsent> ("ConsentScreen");
		consent.Policy = StudioPrivacyPolicy.FunFilled;
		consent.LoadingWaitTime = 2f;
	}

	static void MainMenu () {
		MainMenu menu = Make<MainMenu> ("MainMenu");
		menu.PlayBtn = Make ("PlayBtn");
		Make ("PlayIcon", menu.PlayBtn);
		// Screen and the Settings and ExitPanel under it all start inactive, so a panel only shows
		// once both it and Screen are activated.
		menu.screen = Make ("Screen", null, false);
		GameObject settings = Make ("Settings", menu.screen, false);
		// The names matter: a "slide" line calls SoundSet for names beginning with Sound and
		// MusicSet for the rest.
		menu.SoundSlider = Make<Slider> ("SoundSlider", settings);
		menu.MusicSlider = Make<Slider> ("MusicSlider", settings);
		Make ("ExitPanel", menu.screen, false);
		menu.SoundSource = Make<AudioSource> ("Sound");
		menu.MusicSource = Make<AudioSource> ("Music");
		menu.removeAdsBtn = Make<Button> ("RemoveAdsBtn");
		GameIcons ();
	}

	static void GameIcons () {
		AllGameIcons icons = Make<AllGameIcons> ("GameIcons");
		// With two Icons and three GameIcons, each change picks one of indexes 0 to 2 for each
		// icon.
		icons.Icons = new[] { Make<Image> ("Icon0", icons.gameObject), Make<Image> ("Icon1", icons.gameObject) };
		icons.GameIcons = new[] { Blank ("Game0"), Blank ("Game1"), Blank ("Game2") };
	}

	static void Showroom () {
		VehicleSelection selection = Make<VehicleSelection> ("Showroom");
		selection.gameObject.AddComponent<VehiclerewardVideo> ();
		selection.rewardCanvas = Make ("RewardCanvas", null, false);
		// Video index 0 is the number the tests expect in the LoadRewarded line for this scene.
		Make<RewardedVideoHandler> ("WatchVideo", selection.rewardCanvas).videoIndex = 0;
		selection.VehicleCanvas = Make ("VehicleCanvas");
		selection.VehiclePanel = Make ("VehiclePanel", selection.VehicleCanvas);
		selection.VideonotAviableScreen = Make ("VideoNotAvailable", selection.VehicleCanvas, false);
		selection.Price = Make ("Price", selection.VehiclePanel);
		Make<Text> ("PriceText", selection.Price);
		selection.OwnedandBuy = new[] { Make ("Owned", selection.VehiclePanel), Make ("Buy", selection.VehiclePanel) };
		selection.SelectBtn = Make ("Select", selection.VehiclePanel);
		selection.CashVal = Make<Text> ("Cash", selection.VehiclePanel);
		selection.Carbase = Make ("Carbase");
		selection.Vehicles = new GameObject[3];
		selection.Bottom = new GameObject[3];
		// Each Bottom button gets Icon and then Lock, as children 0 and 1.
		for (int i = 0; i < 3; i++) {
			selection.Vehicles [i] = Make ("Vehicle" + i);
			selection.Bottom [i] = Make ("Bottom" + i, selection.VehiclePanel);
			Make ("Icon" + i, selection.Bottom [i]);
			Make ("Lock" + i, selection.Bottom [i]);
		}
		// Price by vehicle index: with 6000 cash, buying vehicle 1 leaves 1000, and vehicle 2 is
		// out of reach.
		selection.prices = new[] { 0, 5000, 12000 };
		selection.MusicSource = Make<AudioSource> ("Music");
		selection.SoundSource = Make<AudioSource> ("Sound");
	}

	static void ModeSelection () {
		ModeSelection selection = Make<ModeSelection> ("ModeSelection");
		selection.gameObject.AddComponent<ModeVideo> ();
		selection.Modes = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			selection.Modes [i] = Make ("Mode" + i);
			Make ("Lock" + i, selection.Modes [i]);
		}
		selection.Screen = Make ("Screen");
		Make ("VideoNotAvailable", selection.Screen);
		Make<RewardedVideoHandler> ("RewardPanel", selection.Screen, false).videoIndex = 1;
		selection.MusicSource = Make<AudioSource> ("Music");
		selection.SoundSource = Make<AudioSource> ("Sound");
	}

	static void LevelSelection () {
		LevelSelection selection = Make<LevelSelection> ("LevelSelection");
		selection.gameObject.AddComponent<LevelVideo> ();
		selection.Levels = new GameObject[9];
		// Each level gets Number, Lock and Watch, as children 0, 1 and 2.
		for (int i = 0; i < 9; i++) {
			selection.Levels [i] = Make ("Level" + i);
			Make ("Number" + i, selection.Levels [i]);
			Make ("Lock" + i, selection.Levels [i]);
			Make ("Watch" + i, selection.Levels [i]);
		}
		selection.loadingPanel = Make ("Loading", null, false);
		Make<RewardedVideoHandler> ("WatchVideo").videoIndex = 2;
		selection.MusicSource = Make<AudioSource> ("Music");
		selection.SoundSource = Make<AudioSource> ("Sound");
	}

	static void Game () {
		GameManager game = Make<GameManager> ("GameManager");
		UIManager ui = Make<UIManager> ("UIManager");
		// The Timer sits on the UIManager object because it fetches UIManager from its own object
		// when time runs out.
		ui.gameObject.AddComponent<Timer> ().LevelTime = 60f;
		game.UIManager = ui.gameObject;
		ui.game_manager = game.gameObject;
		// One Vehicles object serves as both GameManager.Vehicles and UIManager.Players.
		game.Vehicles = ui.Players = Make ("Vehicles");
		for (int i = 0; i < 3; i++) {
			GameObject vehicle = Make ("Vehicle" + i, game.Vehicles);
			vehicle.AddComponent<AudioSource> ();
			// Each vehicle's children are Respawn, FrontCam and SideCam in that order; Respawn
			// sits at (0, 0, -10).
			Make ("Respawn" + i, vehicle).transform.position = new Vector3 (0, 0, -10);
			Make ("FrontCam" + i, vehicle).tag = "FrontCam";
			Make ("SideCam" + i, vehicle).tag = "SideCam";
		}
		game.level = new Levels { Building = new GameObject[9], Hurdles = new GameObject[9], Level = new GameObject[9], StartPos = Make ("StartPoints") };
		for (int i = 0; i < 9; i++) {
			game.level.Level [i] = Make ("Level" + i);
			game.level.Hurdles [i] = Make ("Hurdles" + i);
			game.level.Building [i] = Make ("Building" + i);
			for (int c = 0; c < 3; c++) {
				// The name joins level and slot with no separator, so level 1, slot 1 gives
				// Character11. Slots 0 and 1 are tagged Pick, with Animator and Walking off; slot
				// 2 keeps the default tag.
				GameObject character = Make ("Character" + i + c, game.level.Building [i]);
				if (c < 2) {
					character.tag = "Pick";
					character.AddComponent<Animator> ().enabled = false;
					character.AddComponent<Walking> ().enabled = false;
				}
			}
			// Start points are inactive children of StartPoints. Level i sits at x = 20i + 10 with
			// yaw 40i, so level 2 gives (50, 0, 0) and yaw 80.
			Transform start = Make ("Start" + i, game.level.StartPos, false).transform;
			start.position = new Vector3 (20 * i + 10, 0, 0);
			// rotation is a field of Transform, so this assignment writes the Euler angles in
			// place rather than into a copy.
			start.rotation.eulerAngles = new Vector3 (0, 40 * i, 0);
		}
		game.UIMiniMap = Make ("MiniMap");
		Make<bl_MiniMap> ("MiniMapCamera", game.UIMiniMap);
		ui.Cam = Make<EVP.VehicleCameraController> ("Camera").gameObject;
		ui.Screen = Make ("Screen", null, false);
		GameObject settings = Make ("Settings", ui.Screen, false);
		game.SoundSlider = Make<Slider> ("SoundSlider", settings);
		game.MusicSlider = Make<Slider> ("MusicSlider", settings);
		foreach (string panel in new[] { "Pause", "TimeUp", "LevelFail" })
			Make (panel, ui.Screen, false);
		GameObject complete = Make ("LevelComplete", ui.Screen, false);
		// Index 0 is the full star and 1 the empty one; all three Star images start empty.
		ui.stars = new[] { Blank ("StarFull"), Blank ("StarEmpty") };
		ui.CashandStars = new[] { Make ("Cash", complete), Make ("Stars", complete) };
		Make<Text> ("CashText", ui.CashandStars [0]);
		for (int i = 0; i < 3; i++)
			Make<Image> ("Star" + i, ui.CashandStars [1]).sprite = ui.stars [1];
		Make ("AllLevelsComplete", ui.Screen, false);
		Make ("TimeReward", ui.Screen, false);
		ui.SteerOptions = Make ("SteerOptions");
		Make ("SteeringWheel", ui.SteerOptions);
		Make ("SteerButtons", ui.SteerOptions);
		game.SoundSource = Make<AudioSource> ("Sound");
		game.MusicSource = Make<AudioSource> ("Music");
		game.FreeModeItem = Make ("FreeModeItem", null, false);
		// TimerDisplay is the only object listed to hide in free mode.
		game.FreeModeItemDisable = new[] { Make ("TimerDisplay") };
		GameIcons ();
	}
}
