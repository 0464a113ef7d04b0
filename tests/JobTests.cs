/*
 * Runs the game's scripts through Program.Run lines and checks the "scene N" lines printed on each
 * load, the state of objects in PlayerLoop.objects, and values stored through PlayerPrefs. The
 * constructor resets the prefs and the static fields that outlive a scene, then sends console
 * output to a buffer. Start loads scene 0, At jumps straight to a given scene, and Play runs lines
 * and returns what was printed since the last call. PlayerLoop, the static script fields and the
 * prefs file are shared by the whole process, so these tests depend on running one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EVP;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The jobs of shared/jobs.md, played through the example's scenes and typed lines.
/// </summary>
public class JobTests {
	/// <summary>
	/// Gathers everything written to Console: Debug.Log, OpenURL, the scene lines, and any "can't
	/// run" message, since Program.Run reports a failing line instead of throwing.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	/// <summary>
	/// xUnit makes a new instance for each test, so this reset runs before every test; DeleteAll
	/// also rewrites the prefs file empty.
	/// </summary>
	public JobTests () {
		PlayerPrefs.DeleteAll ();
		PluginsInitialization.isPluginInitialized = PluginsInitialization.isRewarded = false;
		MainMenu.GameCheck = false;
		VehicleSelection.VehicleNum = ModeSelection.ModeNum = LevelSelection.levelselect = 0;
		// A pause or time-up leaves the scale at 0, which would freeze every later wait.
		Time.timeScale = 1f;
		PlayerLoop.quit = false;
		Console.SetOut (output);
	}

	string Play (params string[] lines) {
		foreach (string line in lines)
			Program.Run (line);
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	string Start (params string[] lines) {
		// Sets PlayerLoop.BuildScene and loads scene 0; the "scene 0" line stays in the buffer
		// until the next Play returns it.
		Program.Start ();
		return Play (lines);
	}

	string At (int scene, params string[] lines) {
		Program.Start ();
		// Scene 0 is built first because Program.Start is what installs the builder. "wait 0"
		// rounds 0 / 0.02 to zero frames, but Run still calls Settle, which loads the requested
		// scene and runs its first frame.
		SceneManager.LoadScene (scene);
		return Play (new[] { "wait 0" }.Concat (lines).ToArray ());
	}

	static GameObject Obj (string name) {
		// Throws when no object has the name. Among duplicates it takes the first made in the
		// current scene, since Load clears the list.
		return PlayerLoop.objects.First (o => o.name == name);
	}

	static T Get<T> (string name) {
		return Obj (name).GetComponent<T> ();
	}

	static bool Active (string name) {
		// Reads activeSelf, not activeInHierarchy, so a panel can read active while its Screen
		// parent is hidden; the tests check both.
		return Obj (name).activeSelf;
	}

	[Fact]
	public void FirstStartAccept () {
		// With a 0.02 s step, 1.9 s is 95 frames: the consent screen must still be waiting then,
		// and the next 0.1 s must load scene 1.
		string log = Start ("show ConsentScreen", "UserConsent.Ok", "wait 1.9");
		Assert.Contains ("ConsentScreen active", log);
		Assert.Contains ("ConsoliAds initialize, consent True", log);
		Assert.DoesNotContain ("scene 1", log);
		Assert.True (PluginsInitialization.isPluginInitialized);
		Assert.False (Active ("ConsentScreen"));
		// Prefs lines come sorted by ordinal key, with key, type and value joined by tabs;
		// carriage returns are dropped so the check holds with either line ending.
		Assert.Contains ("NoAdsAllow\tint\t0\nUserConsent\tint\t1", Play ("prefs").Replace ("\r", ""));
		Assert.Contains ("scene 1", Play ("wait 0.1"));
	}

	[Fact]
	public void FirstStartRefuse () {
		string log = Start ("UserConsent.No", "wait 2");
		Assert.Contains ("consent False", log);
		Assert.Contains ("scene 1", log);
		Assert.Equal (1, PlayerPrefs.GetInt ("NoAdsAllow"));
	}

	[Fact]
	public void SecondStartKeepsTheChoice () {
		// Two separate processes share this working folder, so the second reads the
		// PlayerPrefs.txt the first one wrote.
		string folder = Directory.CreateTempSubdirectory ().FullName;
		Launch (folder, "UserConsent.No\nwait 2\n");
		string log = Launch (folder, "show ConsentScreen\nwait 1.9\nprefs\nwait 0.1\n");
		Assert.Contains ("ConsentScreen inactive", log);
		Assert.Contains ("consent False", log);
		Assert.True (log.IndexOf ("NoAdsAllow") < log.IndexOf ("scene 1"));
	}

	static string Launch (string folder, string input) {
		// Runs the built assembly under dotnet. Closing standard input makes ReadLine return null,
		// which ends Main's loop; reading all output before WaitForExit keeps a full output pipe
		// from blocking the child.
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", typeof (Program).Assembly.Location) {
			WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true
		};
		using (Process program = Process.Start (start)) {
			program.StandardInput.Write (input);
			program.StandardInput.Close ();
			string printed = program.StandardOutput.ReadToEnd ();
			program.WaitForExit ();
			return printed;
		}
	}

	[Fact]
	public void PrivacyPolicyOpensTheChosenLink () {
		Assert.Contains ("OpenURL http://www.studio-two.example/privacypolicy.html", Start ("UserConsent.PrivacyPolicy"));
	}

	[Fact]
	public void MainMenuStart () {
		// Without FirstCycle stored, entering the menu is expected to reset mode1 and store
		// default volumes; once FirstCycle is 1, stored values are kept and applied.
		PlayerPrefs.SetInt ("mode1", 1);
		At (1, "wait 1");
		Assert.Equal (0, PlayerPrefs.GetInt ("mode1"));
		Assert.Equal (1f, PlayerPrefs.GetFloat ("music"));
		Assert.Equal (1f, Get<Slider> ("SoundSlider").value);
		Assert.True (Get<Transform> ("PlayIcon").rotation.eulerAngles.z < -50);

		PlayerPrefs.SetInt ("mode1", 1);
		PlayerPrefs.SetInt ("FirstCycle", 1);
		PlayerPrefs.SetFloat ("music", 0.3f);
		At (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("mode1"));
		Assert.Equal (0.3f, Get<Slider> ("MusicSlider").value);
		Assert.Equal (0.3f, Get<AudioSource> ("Music").volume);
	}

	[Fact]
	public void MainMenuSettings () {
		At (1, "MainMenu.BtnEvents setting");
		Assert.True (Active ("Screen") && Active ("Settings"));
		// The slide line sets the slider, then calls the first public SoundSet found in the scene.
		Play ("slide SoundSlider 0.4", "MainMenu.SteerValue 2", "MainMenu.Cross Settings");
		Assert.False (Active ("Screen") || Active ("Settings"));
		Assert.Equal (0.4f, PlayerPrefs.GetFloat ("sound"));
		Assert.Equal (0.4f, Get<AudioSource> ("Sound").volume);
		Assert.Equal (2, PlayerPrefs.GetInt ("steer"));
	}

	[Fact]
	public void MainMenuLinks () {
		string log = At (1, "MainMenu.BtnEvents rate", "MainMenu.BtnEvents moreapps");
		Assert.Contains ("OpenURL " + ConsoliAds.Instance.RateUsURL (), log);
		Assert.Contains ("OpenURL " + ConsoliAds.Instance.MoreFunURL (), log);
	}

	[Fact]
	public void MainMenuExitAndQuit () {
		At (1, "MainMenu.BtnEvents nothing");
		Image icon = Get<Image> ("Icon0");
		icon.sprite = null;
		// ChangeTime is 2 s, so a 3 s wait would show a new sprite if the icons were still
		// changing. After "nothing" they are expected to stay put, and "exit" starts them again.
		Play ("wait 3");
		Assert.Null (icon.sprite);
		Play ("MainMenu.BtnEvents exit");
		Assert.True (Active ("Screen") && Active ("ExitPanel"));
		icon.sprite = null;
		Play ("wait 3");
		Assert.NotNull (icon.sprite);
		Play ("MainMenu.BtnEvents gameexit");
		Assert.True (PlayerLoop.quit);
	}

	[Fact]
	public void MainMenuPlay () {
		Assert.Contains ("scene 2", At (1, "MainMenu.BtnEvents play"));
	}

	[Fact]
	public void ShowroomBrowseWraps () {
		PlayerPrefs.SetInt ("TotalCash", 700);
		// Left from vehicle 0 wraps to vehicle 2, whose price in Scenes.Showroom is 12000, well
		// beyond the 700 held.
		At (2, "VehicleSelection.Left");
		Assert.Equal (new[] { false, false, true }, new[] { "Vehicle0", "Vehicle1", "Vehicle2" }.Select (Active));
		Assert.Equal ("12000", Get<Text> ("PriceText").text);
		Assert.True (Active ("Buy") && !Active ("Owned") && !Active ("Select"));
		Assert.Equal ("700", Get<Text> ("Cash").text);
		// Right wraps back to vehicle 0, priced 0, so it shows as owned; the one-second wait lets
		// the car and its base turn.
		Play ("VehicleSelection.Right", "wait 1");
		Assert.True (Active ("Vehicle0") && Active ("Owned") && Active ("Select") && !Active ("Price"));
		Assert.NotEqual (0f, Get<Transform> ("Carbase").rotation.eulerAngles.z);
		Assert.NotEqual (0f, Get<Transform> ("Vehicle0").rotation.eulerAngles.y);
		Play ("VehicleSelection.BottomBtn 1");
		Assert.True (Active ("Vehicle1") && !Active ("Vehicle0"));
	}

	[Fact]
	public void ShowroomBuyNeedsTheCash () {
		PlayerPrefs.SetInt ("TotalCash", 6000);
		// Vehicle 2 costs 12000, more than the 6000 held, so nothing changes; vehicle 1 costs
		// 5000, leaving 6000 - 5000 = 1000.
		At (2, "VehicleSelection.BottomBtn 2", "VehicleSelection.BuyBtn");
		Assert.Equal (0, PlayerPrefs.GetInt ("Vehicle2"));
		Assert.Equal (6000, PlayerPrefs.GetInt ("TotalCash"));
		Play ("VehicleSelection.BottomBtn 1", "VehicleSelection.BuyBtn");
		Assert.Equal (1, PlayerPrefs.GetInt ("Vehicle1"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("TotalCash"));
		Assert.True (Active ("Owned") && Active ("Select") && !Active ("Lock1"));
		Assert.Equal ("1000", Get<Text> ("Cash").text);
	}

	[Fact]
	public void ShowroomSelectAndBack () {
		Assert.Contains ("scene 3", At (2, "VehicleSelection.Right", "VehicleSelection.Select"));
		Assert.Equal (1, VehicleSelection.VehicleNum);
		Assert.Contains ("scene 1", At (2, "VehicleSelection.back"));
	}

	[Fact]
	public void ShowroomCashVideo () {
		// While isPluginInitialized is false, the video grants nothing.
		// ConsoliAds.ShowRewardedVideo raises its completed event at once, so any reward lands
		// within the same line.
		At (2, "VehicleSelection.showRewardPanel", "RewardedVideoHandler.ShowRewardedVideo");
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalCash"));
		PluginsInitialization.isPluginInitialized = true;
		string log = At (2, "VehicleSelection.showRewardPanel");
		Assert.True (Active ("RewardCanvas") && !Active ("VehicleCanvas"));
		Assert.Contains ("ConsoliAds LoadRewarded 0", log);
		Play ("RewardedVideoHandler.ShowRewardedVideo");
		Assert.Equal (3000, PlayerPrefs.GetInt ("TotalCash"));
		Assert.Equal ("3000", Get<Text> ("Cash").text);
		Assert.False (Active ("RewardCanvas"));
		Play ("VehicleSelection.VideoNotAviable");
		Assert.True (Active ("VideoNotAvailable") && !Active ("VehiclePanel"));
		Play ("VehicleSelection.CrossBtn VideoNotAvailable");
		Assert.True (!Active ("VideoNotAvailable") && Active ("VehiclePanel"));
	}

	[Fact]
	public void RewardGrantedOncePerVideo () {
		PluginsInitialization.isPluginInitialized = true;
		At (2, "RewardedVideoHandler.ShowRewardedVideo", "VehiclerewardVideo.VehicleSuccees", "RewardedVideoHandler.ShowRewardedVideo");
		// 6000 is two rewards of 3000 for these three lines.
		Assert.Equal (6000, PlayerPrefs.GetInt ("TotalCash"));
	}

	[Fact]
	public void ModeLocks () {
		At (3);
		// Entering mode selection stores mode0 as 1, so only Lock1 starts shown.
		Assert.Equal (1, PlayerPrefs.GetInt ("mode0"));
		Assert.True (!Active ("Lock0") && Active ("Lock1"));
		PlayerPrefs.SetInt ("mode1", 1);
		At (3);
		Assert.False (Active ("Lock1"));
	}

	[Fact]
	public void ModeChoice () {
		// Mode 0 goes on to level selection, scene 4; mode 1 goes straight to the game, scene 5,
		// without the minimap.
		Assert.Contains ("scene 4", At (3, "ModeSelection.Mode 0"));
		string log = At (3, "ModeSelection.Mode 1");
		Assert.Contains ("scene 5", log);
		Assert.False (Active ("MiniMap"));
		Assert.Contains ("scene 2", At (3, "ModeSelection.Back"));
	}

	[Fact]
	public void ModeVideo () {
		PluginsInitialization.isPluginInitialized = true;
		string log = At (3, "ModeSelection.activeRewardedPanel");
		Assert.True (Active ("Screen") && Active ("RewardPanel"));
		Assert.Contains ("ConsoliAds LoadRewarded 1", log);
		Play ("RewardedVideoHandler.ShowRewardedVideo");
		Assert.False (Active ("Lock1") || Active ("Screen") || Active ("RewardPanel"));
		Play ("ModeSelection.VideoNotAviable");
		Assert.True (Active ("Screen"));
		Play ("ModeSelection.CrossBtn Screen");
		Assert.False (Active ("Screen"));
		Play ("ModeSelection.activeRewardedPanel", "ModeSelection.deActiveRewardPanel");
		Assert.False (Active ("Screen") || Active ("RewardPanel"));
	}

	[Fact]
	public void LevelLocks () {
		PlayerPrefs.SetInt ("level1", 1);
		At (4);
		// With level1 stored, levels 0 and 1 are open, level 2 is locked with its Watch button,
		// and level 3 is locked without one.
		Assert.Equal (new[] { false, false, false, false, true, true, true, false },
			new[] { "Lock0", "Watch0", "Lock1", "Watch1", "Lock2", "Watch2", "Lock3", "Watch3" }.Select (Active));
	}

	[Fact]
	public void LevelLoadsAfterThreeSeconds () {
		// 2.9 s is 145 frames, still short of the load. Level4 is then looked up in the new game
		// scene, matching the level chosen.
		string log = At (4, "LevelSelection.Level 4", "wait 2.9");
		Assert.True (Active ("Loading"));
		Assert.DoesNotContain ("scene 5", log);
		Assert.Contains ("scene 5", Play ("wait 0.1"));
		Assert.True (Active ("Level4"));
	}

	[Fact]
	public void LevelBackDropsThePendingLoad () {
		// Back loads scene 3, and Load clears pending Invokes along with the old scene; the 3 s
		// after it bring no scene 5.
		string log = At (4, "LevelSelection.Level 1", "wait 1", "LevelSelection.Back", "wait 3");
		Assert.Contains ("scene 3", log);
		Assert.DoesNotContain ("scene 5", log);
	}

	[Fact]
	public void LevelVideo () {
		PluginsInitialization.isPluginInitialized = true;
		At (4, "LevelVideo.LevelWatch 5", "RewardedVideoHandler.ShowRewardedVideo");
		Assert.Equal (1, PlayerPrefs.GetInt ("level5"));
		Assert.True (!Active ("Lock5") && Active ("Watch6"));
	}

	[Fact]
	public void GameLevelModeStart () {
		// Static selections set before At reach the game scene. Level 2's start point from
		// Scenes.Game is x = 20·2 + 10 = 50, with yaw 40·2 = 80.
		VehicleSelection.VehicleNum = 1;
		LevelSelection.levelselect = 2;
		PlayerPrefs.SetInt ("FirstCycle", 1);
		PlayerPrefs.SetFloat ("music", 0.5f);
		PlayerPrefs.SetInt ("steer", 1);
		string log = At (5);
		Assert.Equal (new[] { false, true, false }, new[] { "Vehicle0", "Vehicle1", "Vehicle2" }.Select (Active));
		GameObject player = Get<GameManager> ("GameManager").Player;
		Assert.Equal ("Vehicle1", player.name);
		Assert.Equal ("(50, 0, 0)", player.transform.position.ToString ());
		Assert.Equal (80f, player.transform.rotation.eulerAngles.y);
		Assert.True (Active ("Level2") && Active ("Hurdles2") && Active ("Building2") && !Active ("Level0") && !Active ("Building0"));
		Assert.Contains ("ConsoliAds HideBanner", log);
		Assert.Same (player, Get<bl_MiniMap> ("MiniMapCamera").m_Target);
		Assert.Same (player.transform, Get<VehicleCameraController> ("Camera").target);
		Assert.True (Active ("SteerButtons") && !Active ("SteeringWheel"));
		Assert.Equal (0.5f, player.GetComponent<AudioSource> ().volume);
		Assert.Equal (0.5f, Get<Slider> ("MusicSlider").value);
	}

	[Fact]
	public void GameFreeModeStart () {
		ModeSelection.ModeNum = 1;
		LevelSelection.levelselect = 4;
		At (5);
		// In free mode the vehicle stands at the first start point, (10, 0, 0), even though level
		// 4 is selected, and the timer is off.
		Assert.Equal ("(10, 0, 0)", Get<Transform> ("Vehicle0").position.ToString ());
		Assert.False (Get<Timer> ("UIManager").enabled);
		Assert.True (!Active ("MiniMap") && Active ("FreeModeItem") && !Active ("TimerDisplay"));
	}

	[Fact]
	public void GameTimeRunsOnlyWhilePlaying () {
		// Thirty seconds take 1500 frames off the 60 s limit, and the range allows for float
		// rounding. While paused the scale is 0, so deltaTime is 0 and the timer holds. After
		// resume, 29.9 s leaves about 0.1 s, and 0.2 s more crosses zero.
		At (5, "wait 30");
		Timer timer = Get<Timer> ("UIManager");
		Assert.InRange (timer.LevelTime, 29.9f, 30.1f);
		float left = timer.LevelTime;
		Play ("UIManager.PausePanel", "wait 10");
		Assert.Equal (left, timer.LevelTime);
		Play ("UIManager.BtnEvent resume", "wait 29.9");
		Assert.False (Active ("TimeUp"));
		Play ("wait 0.2");
		Assert.True (Active ("Screen") && Active ("TimeUp"));
		Assert.Equal (0f, Time.timeScale);
		Play ("UIManager.showTimeRewardPanel");
		Assert.True (Active ("TimeReward"));
		Play ("UIManager.TimeRewardPanelClose");
		Assert.True (!Active ("TimeReward") && Active ("TimeUp"));
	}

	[Fact]
	public void GameCameraViews () {
		At (5);
		VehicleCameraController cam = Get<VehicleCameraController> ("Camera");
		// Each CameraSetting moves one step through front, side and smooth, then back to front;
		// fixed views are named by their target object.
		foreach (string view in new[] { "fixed FrontCam0", "fixed SideCam0", "smooth", "fixed FrontCam0" }) {
			Play ("UIManager.CameraSetting");
			Assert.Equal (view, cam.view == "fixed" ? "fixed " + cam.targetFixedPosition.gameObject.name : cam.view);
		}
	}

	[Fact]
	public void GamePauseAndResume () {
		ModeSelection.ModeNum = 1;
		At (5, "UIManager.PausePanel");
		Assert.True (Get<AudioSource> ("Vehicle0").mute);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Active ("Screen") && Active ("Pause") && !Active ("FreeModeItem"));
		Play ("UIManager.BtnEvent resume");
		Assert.False (Get<AudioSource> ("Vehicle0").mute);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (!Active ("Screen") && !Active ("Pause") && Active ("FreeModeItem"));
	}

	[Fact]
	public void GameLeave () {
		// Restart reloads scene 5 and returns the time scale to 1 after the pause; next goes to
		// level selection.
		Assert.Contains ("scene 5", At (5, "UIManager.PausePanel", "UIManager.BtnEvent restart"));
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("scene 1", At (5, "UIManager.BtnEvent home"));
		Assert.Contains ("scene 4", At (5, "UIManager.BtnEvent next"));
		Assert.Contains ("OpenURL " + ConsoliAds.Instance.RateUsURL (), At (5, "UIManager.BtnEvent like"));
		string log = At (5, "UIManager.PausePanel", "UIManager.RateUs Pause");
		Assert.Contains ("OpenURL " + ConsoliAds.Instance.RateUsURL (), log);
		Assert.Equal (1, PlayerPrefs.GetInt ("rateus"));
		Assert.False (Active ("Screen") || Active ("Pause"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void GameLevelEnd () {
		LevelSelection.levelselect = 4;
		PlayerPrefs.SetInt ("TotalCash", 100);
		// Completing level 4 opens level 5 and adds 8000 cash, taking 100 to 8100, while CashText
		// shows only the 8000 earned.
		At (5, "UIManager.LevelComplete");
		Assert.Equal (1, PlayerPrefs.GetInt ("level5"));
		Assert.Equal (8100, PlayerPrefs.GetInt ("TotalCash"));
		Assert.Equal ("8000", Get<Text> ("CashText").text);
		Assert.Equal ("StarFull", Get<Image> ("Star2").sprite.name);
		Assert.True (Active ("Screen") && Active ("LevelComplete"));
		Play ("UIManager.Levelfail");
		Assert.True (Active ("LevelFail"));
		Play ("UIManager.LevelsComplete");
		Assert.Equal (1, PlayerPrefs.GetInt ("mode1"));
		Assert.True (Active ("AllLevelsComplete"));
	}

	[Fact]
	public void CashTiers () {
		At (5);
		// Pairs of level index and expected reward. Each reward is measured as a difference, so
		// earlier grants don't matter.
		foreach (int[] tier in new[] { new[] { 2, 5000 }, new[] { 3, 8000 }, new[] { 8, 12000 }, new[] { 9, 12000 } }) {
			int before = PlayerPrefs.GetInt ("TotalCash");
			LevelSelection.levelselect = tier [0];
			Play ("UIManager.SetCash");
			Assert.Equal (before + tier [1], PlayerPrefs.GetInt ("TotalCash"));
		}
	}

	[Fact]
	public void GameRespawn () {
		At (5, "GameManager.Respawn");
		Assert.Equal ("(0, 0, -10)", Get<Transform> ("Vehicle0").position.ToString ());
	}

	[Fact]
	public void GameCharacters () {
		LevelSelection.levelselect = 1;
		// Level 1 has Character10 and Character11 tagged Pick. After 1 s at speed 1 facing yaw 0,
		// Character11 walks from the origin to (0, 0, 1), while Character10 is expected to stay
		// still.
		At (5, "GameManager.ActivatingCharacters", "wait 1");
		Assert.True (Get<Animator> ("Character11").enabled && Get<Walking> ("Character11").enabled);
		Assert.Equal ("(0, 0, 1)", Get<Transform> ("Character11").position.ToString ());
		Assert.False (Get<Walking> ("Character10").enabled);
		Play ("GameManager.DeActivatingCharacters");
		Assert.False (Active ("Character11") || Get<Walking> ("Character11").enabled);
		Assert.True (Active ("Character10") && Active ("Character12"));
	}

	[Fact]
	public void GameSettings () {
		// SteerValue 5 hides both steering controls and 0 shows the wheel; the music volume stored
		// here must reach the vehicle's audio after a restart.
		At (5, "slide SoundSlider 0.2", "slide MusicSlider 0.7", "UIManager.SteerValue 5");
		Assert.Equal (0.2f, PlayerPrefs.GetFloat ("sound"));
		Assert.Equal (0.7f, Get<AudioSource> ("Music").volume);
		Assert.False (Active ("SteeringWheel") || Active ("SteerButtons"));
		Play ("UIManager.SteerValue 0");
		Assert.True (Active ("SteeringWheel"));
		// Click picks the first script with the named public method and turns the Screen argument
		// into the scene object of that name.
		Play ("UIManager.showTimeRewardPanel", "GameManager.CrossBtn Screen", "UIManager.CrossBtn Screen");
		Assert.False (Active ("TimeReward") || Active ("Screen"));
		Play ("UIManager.BtnEvent restart");
		Assert.Equal (0.7f, Get<AudioSource> ("Vehicle0").volume);
	}
}
