// The game's jobs (../shared/jobs.md), each played through the host in example/ with the lines a player
// would type, asserting on the scene's objects and the printed lines. Engine state is static, so the tests
// run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test builds its own Player through Start, and the helpers below read that one. PlayerPrefs,
/// Input and Application stay static between tests, so a test that depends on the stored mother
/// sets it first.
/// </summary>
public class GameTests
{
	static readonly string[] Shower = { "PinkCloth", "NextButton", "ShowerOnClickGrid", "UseShowerInGame", "wait 1.5", "UseShowerInGame", "wait 1.5", "UseShowerInGame", "wait 4" };
	/// <summary>
	/// Point (240, 400) is where the host puts the cloths and the sprays, whose 300-wide boxes
	/// cover it.
	/// </summary>
	static readonly string[] Iron = { "UseIronInGame", "drag 240 400", "wait 3" };
	/// <summary>
	/// These four points are the host's chalk marks, from 160 + 160·(i % 2) and 320 + 160·(i / 2):
	/// i = 0..3 gives (160,320), (320,320), (160,480) and (320,480).
	/// </summary>
	static readonly string[] Chalk = { "UseChowk", "drag 160 320", "drag 320 320", "drag 160 480", "drag 320 480", "wait 3" };
	/// <summary>
	/// Four taps match the four SessorAnimation1..4 clips that the host gives rest states.
	/// </summary>
	static readonly string[] Scissors = { "UseSessor", "UseSessorInGame", "wait 1.5", "UseSessorInGame", "wait 1.5", "UseSessorInGame", "wait 1.5", "UseSessorInGame", "wait 4" };
	Player player;

	// Launches the game in the scene, plays the lines and returns what was printed.
	string Start (string scene, params string[] lines)
	{
		// The left operand runs first, so player is assigned before Play steps it. The scene and
		// shown lines printed while building come first in the result.
		return Printed (() => player = new Player (scene)) + Play (lines);
	}

	/// <summary>
	/// Step's return is dropped, so lines after a quit still run. YesQuits calls Step directly to
	/// read it.
	/// </summary>
	string Play (params string[] lines)
	{
		return Printed (() => {
			foreach (var line in lines)
				player.Step (line);
		});
	}

	/// <summary>
	/// Restoring the writer in finally keeps a throwing action from leaving later output going to a
	/// writer nobody reads.
	/// </summary>
	static string Printed (Action action)
	{
		var console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	/// <summary>
	/// The stages are flattened into one run that starts in ClothSelection, in the order given.
	/// </summary>
	string Tailor (params string[][] stages)
	{
		return Start ("ClothSelection", stages.SelectMany (s => s).ToArray ());
	}

	/// <summary>
	/// Uses activeInHierarchy, so an object under a hidden parent counts as hidden. Find throws if
	/// no object has that name.
	/// </summary>
	bool Shown (string name)
	{
		return player.Find (name).activeInHierarchy;
	}

	/// <summary>
	/// Reads whether the animator is enabled, not its state. It throws on an object without an
	/// Animator.
	/// </summary>
	bool Animating (string name)
	{
		return player.Find (name).GetComponent<Animator> ().enabled;
	}

	/// <summary>
	/// Returns null when the object has no Image.
	/// </summary>
	Image Image (string name)
	{
		return player.Find (name).GetComponent<Image> ();
	}

	[Fact]
	public void MenuOpensWithAdScreenViewAndNoExitMenu ()
	{
		var printed = Start ("MainMenu");
		Assert.Contains ("ad: MAINMENU", printed);
		Assert.Contains ("analytics screen: MainMenu", printed);
		Assert.False (Shown ("exitMenu"));
	}

	[Fact]
	public void PlayOpensTheSelectionWithAnAd ()
	{
		Start ("MainMenu");
		// The scene changes only at the end of the frame that asked for it, and Load then sets
		// loadedLevelName.
		Assert.Contains ("ad: MAINMENU", Play ("Play"));
		Assert.Equal ("Selection", Application.loadedLevelName);
	}

	/// <summary>
	/// The same button names work on both scenes because Step looks the tap up by reflection on
	/// each scene's own script type.
	/// </summary>
	[Theory]
	[InlineData ("MainMenu", "MoreFun", "more apps: HomeScreen")]
	[InlineData ("MommyDecoration", "MoreFun", "more apps: HomeScreen")]
	[InlineData ("MainMenu", "RateUs", "open url: https://play.google.com/store/apps/details?id=com.synelio.mommy.tailor.dressup.boutique")]
	[InlineData ("MommyDecoration", "RateUs", "open url: https://play.google.com/store/apps/details?id=com.synelio.mommy.tailor.dressup.boutique")]
	public void MoreGamesAndRateUsOpenTheirPage (string scene, string button, string page)
	{
		Assert.Contains (page, Start (scene, button));
	}

	[Fact]
	public void ExitMenuBlocksTheMenuUntilNo ()
	{
		// The Escape frame opens the exit menu. The three taps after it must print nothing and
		// load nothing.
		var printed = Start ("MainMenu", "Escape", "Play", "MoreFun", "RateUs");
		Assert.True (Shown ("exitMenu"));
		Assert.DoesNotContain ("more apps", printed);
		Assert.DoesNotContain ("open url", printed);
		Play ("NoExit");
		Assert.False (Shown ("exitMenu"));
		Play ("Play");
		Assert.Equal ("Selection", Application.loadedLevelName);
	}

	[Fact]
	public void YesQuits ()
	{
		Start ("MainMenu", "Escape");
		// Step returns false once Quit has set Application.quit. Player's constructor clears that
		// flag, so later tests still run.
		Assert.False (player.Step ("YesExit"));
		Assert.True (Application.quit);
	}

	[Fact]
	public void PickingAMotherTicksAndGlowsHerAlone ()
	{
		Start ("Selection", "CharacterOneSelect", "CharacterThreeSelect");
		Assert.Equal (new[] { false, false, true }, new[] { "characterOneTick", "characterTwoTick", "characterThreeTick" }.Select (Shown));
		Assert.Equal (new[] { "noGlowGirlOne", "noGlowGirlTwo", "glowGirlThree" }, new[] { "girlOne", "girlTwo", "girlThree" }.Select (g => Image (g).sprite.name));
	}

	[Fact]
	public void NextStoresTheMotherAndOpensTailoring ()
	{
		Start ("Selection", "CharacterTwoSelect", "NextButton");
		Assert.Equal (2, PlayerPrefs.GetInt ("Mommy"));
		Assert.Equal ("ClothSelection", Application.loadedLevelName);
	}

	[Fact]
	public void NextWithNoMotherShowsTheAdStoresZeroAndStays ()
	{
		// The stored 2 shows that the Next button overwrites the value rather than leaving it.
		PlayerPrefs.SetInt ("Mommy", 2);
		Assert.Contains ("ad: MAINMENU", Start ("Selection", "NextButton"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Mommy"));
		Assert.Equal ("Selection", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeInTheSelectionGoesBackToTheMenu ()
	{
		Start ("Selection", "Escape");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// Held on for a few more frames, the press does not open the menu's exit menu.
		Input.heldKey = KeyCode.Escape;
		Play ("wait 0.2");
		Input.heldKey = KeyCode.None;
		Assert.False (Shown ("exitMenu"));
	}

	[Fact]
	public void PickingAColourShowsThatClothAloneAndTheNextHint ()
	{
		Start ("ClothSelection", "BlueCloth", "GreenCloth");
		// The flags follow the order blue, green, pink, orange, yellow.
		Assert.Equal (new[] { false, true, false, false, false }, new[] { "blueCloth", "greenCloth", "pinkCloth", "orangeCloth", "yellowCloth" }.Select (Shown));
		Assert.True (Animating ("firstNextButton"));
	}

	[Fact]
	public void NextSwapsTheClothPanelForTheToolsOnceAClothIsChosen ()
	{
		Start ("ClothSelection", "NextButton");
		Assert.True (Shown ("clothContainer"));
		Play ("GreenCloth", "NextButton");
		Assert.False (Shown ("clothContainer"));
		Assert.True (Shown ("cuttingTools"));
		Assert.True (Animating ("showerButtonAnimator"));
	}

	[Fact]
	public void ThreeShowersSprayTheClothThenUnlockTheIron ()
	{
		var printed = Tailor (Shower);
		// Splitting on the sound line gives one more piece than there are sounds, so 4 pieces mean
		// 3 sprays.
		Assert.Equal (3, printed.Split ("sound: waterSpraySound").Length - 1);
		Assert.True (Shown ("waterSpry") && Shown ("waterSpry1") && Shown ("waterSpry2"));
		Assert.False (Shown ("inGameShower"));
		Assert.True (Animating ("ironButtonAnimator"));
	}

	[Fact]
	public void AShowerTapBeforeTheSprayHasFinishedStartsItAgain ()
	{
		// A wait of 0.5 is 5 frames, so the first spray's 1 s clip is still playing at the second
		// tap.
		Start ("ClothSelection", "PinkCloth", "NextButton", "ShowerOnClickGrid", "UseShowerInGame", "wait 0.5", "UseShowerInGame", "wait 1.5");
		Assert.True (Shown ("waterSpry"));
		Assert.False (Shown ("waterSpry1"));
	}

	[Fact]
	public void IronChalkAndScissorsDoNothingBeforeTheirStage ()
	{
		Start ("ClothSelection", "PinkCloth", "NextButton", "UseIronInGame", "UseChowk", "UseSessor", "drag 240 400");
		Assert.False (Shown ("inGameIron") || Shown ("inGameChowk") || Shown ("inGameSessor"));
		Assert.False (Shown ("stichingDots"));
	}

	[Fact]
	public void IroningClearsTheSpraysAndPressesTheChosenCloth ()
	{
		Tailor (Shower, Iron);
		// An exact 0 holds because Mathf.SmoothStep returns `to` itself at t = 1.
		Assert.All (new[] { "waterSpry", "waterSpry1", "waterSpry2" }, w => Assert.Equal (0f, Image (w).color.a));
		Assert.Equal ("pinkClothPress", Image ("pinkCloth").sprite.name);
		// The host gives the cloths an Image with no sprite, so an untouched cloth stays null.
		Assert.Null (Image ("blueCloth").sprite);
		Assert.True (Animating ("chowkButtonAnimator"));
	}

	[Fact]
	public void LiftingTheIronOffTheClothPausesTheFade ()
	{
		// At (60, 700), where the host first puts the iron, its box is clear of the sprays: |240 −
		// 60| · 2 = 360 is not below 60 + 300.
		Tailor (Shower, new[] { "UseIronInGame", "drag 240 400", "wait 1.5", "drag 60 700", "wait 3" });
		var alpha = Image ("waterSpry").color.a;
		Assert.InRange (alpha, 0.01f, 0.99f);
		Assert.False (Animating ("chowkButtonAnimator"));
	}

	[Fact]
	public void ChalkOverFourMarksUnlocksTheScissorsAndAMarkCountsOnce ()
	{
		// Leaving for (60, 700) and coming back to (160, 320) re-enters the first mark. Its
		// collider was turned off at the first count, so three distinct marks give 3.
		Tailor (Shower, Iron, new[] { "UseChowk", "drag 160 320", "drag 60 700", "drag 160 320", "drag 320 320", "drag 160 480", "wait 3" });
		Assert.True (Shown ("stichingPinkCloth") && Shown ("inGameChowk"));
		Assert.Equal (3, ((ClothSelectionController)player.script).stichesCounter);
		Play ("drag 320 480", "wait 3");
		Assert.False (Shown ("inGameChowk"));
		Assert.True (Animating ("sessorButtonAnimator"));
	}

	[Fact]
	public void FourCutsAnimateTheChosenColoursPiecesThenTheNextButtonPulses ()
	{
		Tailor (Shower, Iron, Chalk, Scissors);
		// Size gives every *Peices array four objects, and the host disables their animators, so
		// only the chosen colour's pieces should be enabled.
		Assert.All (Enumerable.Range (0, 4), i => Assert.True (Animating ("pinkPeices" + i)));
		Assert.False (Animating ("bluePeices0"));
		Assert.False (Shown ("inGameSessor"));
		Assert.True (Animating ("firstNextButton"));
	}

	[Fact]
	public void NextAfterCuttingOpensSewingWithTheChosenCloth ()
	{
		Tailor (Shower, Iron, Chalk, Scissors, new[] { "NextButton" });
		// stichingCloth2 is pink's place among the five sewing cloths, matching pink's place in
		// the cloth order.
		Assert.True (Shown ("stichingScene") && Shown ("stichingCloth2"));
		Assert.False (Shown ("mainScene") || Shown ("stichingCloth0"));
	}

	[Fact]
	public void TheSewingMachineStitchesThenTheAdAndTheNextButtonCome ()
	{
		var printed = Tailor (Shower, Iron, Chalk, Scissors, new[] { "NextButton", "StichingMachineButton", "wait 1.5" });
		Assert.Contains ("ad: GAMEPLAY", printed);
		Assert.True (Shown ("nextButton"));
		Assert.False (Animating ("needle") || Animating ("stichingMachineButton"));
	}

	[Fact]
	public void TheWholeTailoringLeadsToDressUpWithTheChosenMother ()
	{
		var lines = new[] { new[] { "CharacterTwoSelect", "NextButton" }, Shower, Iron, Chalk, Scissors, new[] { "NextButton", "StichingMachineButton", "wait 1.5", "StartDecorationScene" } };
		Start ("Selection", lines.SelectMany (l => l).ToArray ());
		Assert.Equal ("MommyDecoration", Application.loadedLevelName);
		// Choice 2 shows mommy1, so the stored number picks mommy(n − 1).
		Assert.Equal (new[] { false, true, false }, new[] { "mommy0", "mommy1", "mommy2" }.Select (Shown));
	}

	[Fact]
	public void DressUpOpensWithTheChosenMotherAnAdAndEverythingHidden ()
	{
		PlayerPrefs.SetInt ("Mommy", 3);
		var printed = Start ("MommyDecoration");
		Assert.Contains ("ad: GAMEPLAY", printed);
		Assert.Contains ("analytics screen: MommyDecoration", printed);
		Assert.Equal (new[] { false, false, true }, new[] { "mommy0", "mommy1", "mommy2" }.Select (Shown));
		Assert.False (new[] { "eyeContainer", "shoeContainer", "secondButtonContainer", "eyes0", "shoes3", "captureScene", "exitMenu" }.Any (Shown));
	}

	[Fact]
	public void FaceButtonsOpenTheirPanelAndItemsShowAloneOverTheMothersOwn ()
	{
		Start ("MommyDecoration", "EyeButton", "Eye2", "Eye3", "HairButton", "Hair4", "Flower1");
		Assert.True (Shown ("hairContainer"));
		Assert.False (Shown ("eyeContainer"));
		Assert.True (Shown ("eyes2") && Shown ("hair3") && Shown ("flower0"));
		Assert.False (Shown ("eyes1") || Shown ("mommyEyesFirst0") || Shown ("mommyHairFirst0"));
		Assert.True (Shown ("mommyLipsFirst0"));
	}

	[Fact]
	public void NextMovesToTheClothesStep ()
	{
		Start ("MommyDecoration", "EyeButton", "NextButton");
		Assert.False (Shown ("firstButtonContainer") || Shown ("eyeContainer") || Shown ("nextButton"));
		Assert.True (Shown ("secondButtonContainer") && Shown ("cameraButton"));
	}

	[Fact]
	public void ClothesButtonsOpenTheirPanelAndShowOneItem ()
	{
		Start ("MommyDecoration", "NextButton", "ShirtButton", "Shirt2", "Shirt5", "ShoeButton", "Shoes4");
		Assert.True (Shown ("shoeContainer") && Shown ("shirts4") && Shown ("shoes3"));
		Assert.False (Shown ("shirtsContainer") || Shown ("shirts1"));
	}

	[Fact]
	public void TheCameraShowsThePhotoAndOnlyThenEscapeOpensTheExitMenu ()
	{
		Start ("MommyDecoration", "NextButton", "Escape");
		Assert.False (Shown ("exitMenu"));
		var printed = Play ("CameraCapture");
		Assert.False (Shown ("bg") || Shown ("secondButtonContainer") || Shown ("cameraButton"));
		Assert.True (Shown ("captureScene"));
		foreach (var line in new[] { "sound: cameraCapture", "sound: gameCompleteSound", "more apps: HomeScreen", "ad: GAMEPLAY" })
			Assert.Contains (line, printed);
		Play ("Escape");
		Assert.True (Shown ("exitMenu"));
	}

	[Fact]
	public void HomeGoesToTheMenuButNotWhileTheExitMenuIsOpen ()
	{
		var printed = Start ("MommyDecoration", "CameraCapture", "Escape", "HomeButton", "MoreFun", "RateUs");
		Assert.Equal ("MommyDecoration", Application.loadedLevelName);
		// Exactly one "more apps" line, the one from CameraCapture; MoreFun behind the open exit
		// menu adds none.
		Assert.Single (printed.Split ("more apps").Skip (1));
		Assert.DoesNotContain ("open url", printed);
		Play ("NoExit", "HomeButton");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ScreenViewsAndEventsReachAnalytics ()
	{
		Start ("MainMenu", "Play", "Escape");
		// The analytics object is made once by Player and kept across scene loads. Escape in
		// Selection goes back to MainMenu and logs its screen again.
		Assert.Equal (new[] { "analytics screen: MainMenu", "analytics screen: Selection", "analytics screen: MainMenu" }, player.analytics.hits);
		Assert.Contains ("analytics event: tailoring/cut/pink/4", Printed (() => UniversalAnalytics.LogEvent ("tailoring", "cut", "pink", 4)));
	}
}
