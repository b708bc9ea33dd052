/*
 * Drives the game through the example's scenes and Engine's frames, then checks what a player
 * would see: whether objects are shown, positions and rotations, saved PlayerPrefs values and how
 * often a line was printed. Each test begins with Open, then acts by sending a method to an
 * object, entering a trigger or hitting a body, and runs frames or seconds. Console output goes
 * into a per-test StringWriter, so Count sees only what the stubs logged in that test. Engine
 * state is static, so the constructor registers the scenes again and resets
 * Level_complete.isnextclick, and Open's Engine.Start clears the saved values.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the game does, through the example's scenes and the stand-in's frames,
/// then the rules that these rest on.
/// </summary>
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own writer and Count never
	/// sees another test's lines.
	/// </summary>
	public GameTests()
	{
		Scenes.Register();
		Console.SetOut(output);
		Level_complete.isnextclick = false;
	}

	static GameObject Find(string name) => Engine.Find(name);
	static bool Shown(string name) => Find(name).activeSelf;
	/// <summary>
	/// The argument is a regular expression matched anywhere in the output, not a whole line.
	/// </summary>
	int Count(string line) => Regex.Matches(output.ToString(), line).Count;

	/// <summary>A fresh start in the scene, with level_number saved, and its first frame.</summary>
	static void Open(string scene, int level = 0)
	{
		// Start clears PlayerPrefs, so level_number must be set after it and before the Frame that
		// builds the scene and starts its scripts.
		Engine.Start(scene);
		PlayerPrefs.SetInt("level_number", level);
		Engine.Frame();
	}

	static void Tap(string name, string method, params object[] args)
	{
		// Send reaches private methods too, and the Frame that follows is what loads a scene
		// requested by the call.
		Engine.Send(Find(name), method, args);
		Engine.Frame();
	}

	[Fact]
	public void SplashOpensMenuAfterThreeSeconds()
	{
		Open("load");
		// Open has already run one frame; 2.9 s is round(2.9 / 0.02) = 145 more frames, and 0.1 s
		// is 5.
		Engine.Run(2.9f);
		Assert.Equal("load", Engine.scene);
		Engine.Run(0.1f);
		// LoadScene only sets Engine.pending, so this extra Frame is what switches the scene to
		// "ui".
		Engine.Frame();
		Assert.Equal("ui", Engine.scene);
	}

	[Fact]
	public void MenuUnlocksButtonsUpToFurthestLevel()
	{
		// Counting from button0, level 4 unlocks five buttons (0 to 4) and colours button4 yellow.
		Open("ui", 4);
		var buttons = Find("menu").GetComponent<gui>().Levelbtn;
		Assert.All(buttons.Take(5), b => Assert.True(b.interactable));
		Assert.False(buttons[5].interactable);
		Assert.Equal(Color.yellow, buttons[4].GetComponent<Image>().color);
		Assert.Equal(4, PlayerPrefs.GetInt("levelCount"));
	}

	[Fact]
	public void LevelCountNeverShrinks()
	{
		Open("ui", 6);
		// Selecting level 2 and coming back home must leave levelCount at 6 and button6 still
		// unlocked.
		Tap("menu", "select", 2);
		Tap("player", "home");
		Assert.Equal(6, PlayerPrefs.GetInt("levelCount"));
		Assert.True(Find("button6").GetComponent<Button>().interactable);
	}

	[Fact]
	public void MenuAfterNextOpensOnLevelSelection()
	{
		Level_complete.isnextclick = true;
		Open("ui");
		Assert.False(Shown("mainpanel"));
		Assert.True(Shown("levelselection"));
		Assert.False(Level_complete.isnextclick);
	}

	[Fact]
	public void PlayShowsLevelSelection()
	{
		Open("ui");
		Tap("menu", "play");
		Assert.False(Shown("mainpanel"));
		Assert.True(Shown("levelselection"));
		Assert.Equal(1, Count("sound plays"));
	}

	[Fact]
	public void SelectStoresLevelAndLoadsGameplay()
	{
		Open("ui");
		Engine.Send(Find("menu"), "select", 6);
		Assert.True(Shown("Loding"));
		Assert.Equal(1, Count("sound plays"));
		Engine.Frame();
		Assert.Equal("gameplay", Engine.scene);
		Assert.Equal(6, PlayerPrefs.GetInt("level_number"));
	}

	[Fact]
	public void OneInterstitialAttemptPerMenu()
	{
		Open("ui");
		// Two selects in one menu: the first only sets a pending scene, and Tap's Frame loads it,
		// so only one request is logged.
		Engine.Send(Find("menu"), "select", 1);
		Tap("menu", "select", 1);
		Assert.Equal(1, Count("interstitial requested"));
		Assert.Equal(0, Count("interstitial shown"));
		Tap("player", "home");
		// The stub's Admob instance is static, so its ready flag set by the first request outlives
		// the scene loads and this menu shows the ad.
		Tap("menu", "select", 1);
		Assert.Equal(1, Count("interstitial shown"));
		Assert.Equal(2, Count("interstitial requested"));
	}

	[Fact]
	public void RateUsAndPrivacyOpenTwoAddresses()
	{
		Open("ui");
		Tap("menu", "rateus");
		Tap("menu", "privi");
		// Distinct makes the two taps count only if they open different addresses.
		Assert.Equal(2, Regex.Matches(output.ToString(), @"open https://\S+").Select(m => m.Value).Distinct().Count());
	}

	[Fact]
	public void SoundToggleSwitchesPauseAndIcons()
	{
		Open("ui");
		Tap("mute", "switching");
		Assert.True(AudioListener.pause);
		Assert.True(Shown("soundon"));
		Assert.False(Shown("soundoff"));
		Tap("mute", "switching");
		Assert.False(AudioListener.pause);
		Assert.False(Shown("soundon"));
		Assert.True(Shown("soundoff"));
	}

	[Fact]
	public void LevelSetUpPlacesPlayerAndPursuer()
	{
		Open("gameplay", 9);
		Assert.True(Shown("level9"));
		Assert.Equal(new Vector3(16, 2, -148), Find("player").transform.position);
		Assert.Equal(new Vector3(20, 0, 42), Find("zoombi").transform.position);
		Assert.Equal(Quaternion.Euler(-3, -546, 1), Find("zoombi").transform.rotation);
		Assert.True(Shown("invorment") && Shown("rain"));
	}

	[Fact]
	public void LevelOutsideRangeShowsNoLevelAndNoIntro()
	{
		// Scenes builds level0 to level14, so 15 has no level object; over 400 frames nothing may
		// be shown at all.
		Open("gameplay", 15);
		Engine.Run(8);
		Assert.Equal(0, Count("shown"));
	}

	[Fact]
	public void IntroEndsAfterEightSeconds()
	{
		Open("gameplay", 3);
		// 7.9 s is 395 frames, then 5 more, so the intro's changes must land within the last 0.1
		// s.
		Engine.Run(7.9f);
		Assert.False(Shown("car1"));
		Engine.Run(0.1f);
		Assert.Equal(1, Count("levesound stops"));
		Assert.All(Enumerable.Range(1, 15), i => Assert.False(Shown("camera" + i)));
		Assert.True(Shown("car1") && Shown("girl_invistigator") && Shown("stone_move"));
		Assert.False(Shown("show_rain"));
	}

	[Fact]
	public void ClosingInstructionsStartsTheRun()
	{
		Open("gameplay");
		Tap("player", "instr");
		Assert.False(Shown("instructiopanel"));
		Assert.True(Shown("joystick"));
		Assert.True(Find("player").GetComponent<gameplay>().timerstart);
		Assert.All(Enumerable.Range(1, 15).Select(i => "cuub" + i).Append("cube"), name => Assert.False(Shown(name)));
	}

	[Fact]
	public void ExitOpensDoorThenCompletionScreen()
	{
		Open("gameplay");
		// Enter builds a throwaway object tagged "run" with a Collider and removes it from
		// Engine.objects, so Find can't return it.
		Engine.Enter(Find("player"), "run");
		Assert.True(Shown("open_door") && Shown("runing") && Shown("girl_l_two"));
		Assert.False(Shown("close_door") || Shown("dami"));
		Engine.Run(2.9f);
		Assert.False(Shown("levelcomplete"));
		Engine.Run(0.1f);
		Assert.True(Shown("levelcomplete"));
	}

	[Fact]
	public void NextOpensMenuWithFollowingLevelUnlocked()
	{
		Open("gameplay", 4);
		Tap("levelcomplete", "next");
		Assert.Equal("ui", Engine.scene);
		Assert.Equal(5, PlayerPrefs.GetInt("level_number"));
		Assert.True(Shown("levelselection"));
		Assert.True(Find("button5").GetComponent<Button>().interactable);
	}

	[Fact]
	public void HomeReturnsToMenu()
	{
		Open("gameplay");
		Tap("player", "home");
		Assert.Equal("ui", Engine.scene);
	}

	[Fact]
	public void ZonesRevealTheirObjects()
	{
		Open("gameplay");
		var zones = Find("player").GetComponent<triger_0n>();
		// Field reads a public field by name through reflection, as the tag table below names
		// fields as strings.
		GameObject Field(string name) => (GameObject)typeof(triger_0n).GetField(name).GetValue(zones);
		Engine.Enter(Find("player"), "upo");
		Assert.True(zones.stone15.activeSelf);
		// Hiding stone15 again means the "p" entry below checks it afresh.
		zones.stone15.SetActive(false);
		// Letters a to p map to stone0 to stone15; for example i = 3 gives ("d", "stone3").
		var tags = Enumerable.Range(0, 16).Select(i => (((char)('a' + i)).ToString(), "stone" + i)).Concat(new[] { ("pfr", "stoner"),
			("stoneon", "stonerkkl"), ("khaba", "khaba_orignal"), ("ka", "multiplestonee"), ("hand", "imagehand"), ("sleepp", "sleep"),
			("sleepp1", "sleep1"), ("leve2", "stonelevel2"), ("leve12", "stonelevel_s2") });
		foreach (var (tag, field) in tags)
		{
			Engine.Enter(Find("player"), tag);
			Assert.True(Field(field).activeSelf, tag);
		}
		Assert.False(zones.khaba_dami.activeSelf);
		Tap("player", "instr");
		// After instr closed the panel, this zone must show it again and hide the joystick.
		Engine.Enter(Find("player"), "inst_panel");
		Assert.True(Find("player").GetComponent<gameplay>().instructiopanel.activeSelf);
		Assert.False(Find("player").GetComponent<gameplay>().josttick.activeSelf);
		zones.door();
		Assert.True(zones.opendoor.activeSelf);
		Assert.False(zones.closedoor.activeSelf);
	}

	[Fact]
	public void HazardsAndDeath()
	{
		Open("gameplay");
		var hazards = Find("player").GetComponent<trigger>();
		// "j" is listed twice because one entry must show both stone and elctercity.
		foreach (var (tag, shown) in new[] { ("j", hazards.stone), ("j", hazards.elctercity), ("k", hazards.stone1), ("l", hazards.stone2),
			("i", hazards.stoneee), ("s", hazards.stone3), ("botel", hazards.botel) })
		{
			Engine.Enter(Find("player"), tag);
			Assert.True(shown.activeSelf, tag);
		}
		Engine.Hit(Find("player"), "yes");
		Assert.True(hazards.deadmale.activeSelf && hazards.camera_show.activeSelf);
		Assert.False(hazards.livemale.activeSelf || hazards.camera_fales.activeSelf);
		Assert.Equal(1, Count("fail plays"));
		// 4.9 s then 0.1 s makes 250 frames; the fail panel, zero volume and the ad request come
		// only at 5 s.
		Engine.Run(4.9f);
		Assert.False(hazards.failpanel.activeSelf);
		Engine.Run(0.1f);
		Assert.Equal(0, AudioListener.volume);
		Assert.True(hazards.failpanel.activeSelf);
		Assert.Equal(1, Count("interstitial requested"));
	}

	[Fact]
	public void OnlyYesKillsAndADeathTriesOneInterstitial()
	{
		Open("gameplay");
		Engine.Hit(Find("player"), "no");
		Assert.False(Shown("deadmale"));
		Engine.Hit(Find("player"), "yes");
		// A second hit by "yes" must not play the fail sound again.
		Engine.Hit(Find("player"), "yes");
		Assert.Equal(1, Count("fail plays"));
		Engine.Run(5);
		Assert.Equal(1, Count("interstitial requested"));
	}

	[Fact]
	public void FollowerMovesAlongTheRoute()
	{
		Open("gameplay");
		var route = Find("route").GetComponent<pathHolderScript>();
		// The waypoints are at (0, 0, 10), (10, 0, 5) and (20, 0, 0), as i * 10 and 10 - i * 5
		// give for i = 0, 1 and 2.
		Assert.Equal(new[] { "waypoint0", "waypoint1", "waypoint2" }, route.path_objs.Select(t => t.gameObject.name));
		// Gameplay sent OnDrawGizmos once, so the segment from waypoint0 to waypoint1 is printed
		// once.
		Assert.Equal(1, Count("gizmo line <0, 0, 10> to <10, 0, 5>"));
		var car = Find("car1");
		car.SetActive(true);
		Engine.Run(1);
		// The car starts at the origin, so (0, 0, 5) is halfway to waypoint0 and the ID is still
		// 0.
		Assert.True(Vector3.Distance(new Vector3(0, 0, 5), car.transform.position) < 1e-3f);
		Assert.Equal(0, car.GetComponent<pathtofollow>().CurrentWayPointID);
		Engine.Run(1);
		Assert.Equal(1, car.GetComponent<pathtofollow>().CurrentWayPointID);
		Assert.NotEqual(Quaternion.Euler(0, 0, 0), car.transform.rotation);
	}

	[Fact]
	public void FollowerWrapsToFirstWaypoint()
	{
		Open("gameplay");
		var car = Find("car1");
		car.SetActive(true);
		car.GetComponent<pathtofollow>().CurrentWayPointID = 2;
		// This spot is one unit from waypoint2 at (20, 0, 0); one frame from here must wrap the ID
		// from the last waypoint back to 0.
		car.transform.position = new Vector3(20, 0, 1);
		Engine.Frame();
		Assert.Equal(0, car.GetComponent<pathtofollow>().CurrentWayPointID);
	}

	[Fact]
	public void ArrowFacesTheLevelsPointer()
	{
		Open("gameplay", 3);
		var arrow = Find("arrow").transform;
		// Level 3 must turn the arrow toward pointer3, which stands at (30, 0, 50).
		Assert.Equal(Quaternion.LookRotation(Find("pointer3").transform.position - arrow.position), arrow.rotation);
	}

	[Fact]
	public void TypewriterShowsOneMoreCharacterEachStepUpToTheWholeText()
	{
		Open("gameplay");
		// TextArea is the placeholder that Wire made for the textAnimation's field of that name.
		var text = Find("TextArea").GetComponent<Text>();
		Engine.Run(0.5f);
		// After 0.5 s four characters of "Reach the exit" are shown; by 2.5 s it must show all 14.
		Assert.Equal("Reac", text.text);
		Engine.Run(2);
		Assert.Equal("Reach the exit", text.text);
	}
}
