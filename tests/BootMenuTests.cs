/*
 * Drives the boot scene and the main menu through TestGame's scripted commands, then checks the
 * saved PlayerPrefs, the open panels, the loaded scene, and the menu's music and ad objects. Each
 * test starts a fresh TestGame, whose construction runs the first boot. The test then writes or
 * deletes prefs before it issues load, wait, click or key commands, so the scene reads the values
 * the test set. Get, Text, Open and Clickable come from TestGame through the static import and
 * find objects by name in the current scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class BootMenuTests
{
	[Fact]
	public void FirstLaunchSeedsTheSaveAndTheNextSceneIsRefused()
	{
		new TestGame();
		// A fresh save marks only the starting car as owned and selects it, while the sports car
		// starts unowned.
		Assert.Equal("yes", PlayerPrefs.GetString("500abarthOwned"));
		Assert.Equal("no", PlayerPrefs.GetString("911GT3Owned"));
		Assert.Equal(14.8f, PlayerPrefs.GetFloat("FiestamotorMax"));
		Assert.Equal("500abarth", PlayerPrefs.GetString("selectedCar"));
		Assert.True(PlayerPrefs.HasKey("notFirstBoot"));
		// Boot tries to load its next scene and the log records that it couldn't, which is why the
		// level name still reads boot.
		Assert.Contains(Debug.Lines, l => l.Contains("'ShadowsDetect' couldn't be loaded"));
		Assert.Equal("boot", Application.loadedLevelName);
	}

	[Fact]
	public void ReturningLaunchTopsUpTheSaveAndOpensTheGarage()
	{
		var game = new TestGame();
		// Deleting one default and altering two other values shows that a second boot run does
		// more than fill gaps: it restores the missing key and also overwrites the connection flag
		// and the price string.
		PlayerPrefs.DeleteKey("911GT3Owned");
		PlayerPrefs.SetString("internet", "yes");
		PlayerPrefs.SetString("MiniCooperCost", "changed");
		// Ten seconds give boot time to finish and move on to the garage.
		game.Run("load boot", "wait 10");
		Assert.Equal("no", PlayerPrefs.GetString("911GT3Owned"));
		Assert.Equal("no", PlayerPrefs.GetString("internet"));
		Assert.Equal("u$s 3", PlayerPrefs.GetString("MiniCooperCost"));
		Assert.Equal("selectCar", Application.loadedLevelName);
	}

	[Fact]
	public void MenuIntroShowsTheSavedCoinsXpAndCar()
	{
		var game = new TestGame();
		PlayerPrefs.SetInt("coins", 1234);
		PlayerPrefs.SetInt("xp", 56);
		PlayerPrefs.SetString("selectedCar", "BMW135i");
		// Two seconds let the header and the camera finish their intro motion, which the range
		// checks on relativeOffset and alturaGoRace then read.
		game.Run("load mainMenu", "wait 2");
		Assert.Equal("no", PlayerPrefs.GetString("mainMenuTransition"));
		Assert.True(Get<UIAnchor>("HeaderTop").relativeOffset.y < 0.44f);
		Assert.True(Get<MainMenuControlx>("Camera").alturaGoRace > -0.24f);
		Assert.Equal("1234", Text("QtyCoins"));
		Assert.Equal("56", Text("QtyXp"));
		Assert.True(Get<UISprite>("miniBMW135i").enabled);
		Assert.False(Get<UISprite>("mini500abarth").enabled);
		// Setting outButtons by hand starts the slide that moves ButtonGoRace off to the left
		// within half a second.
		Get<MainMenuControlx>("Camera").outButtons = true;
		game.Run("wait 0.5");
		Assert.True(Get<UIAnchor>("ButtonGoRace").relativeOffset.x < -0.24f);
	}

	[Fact]
	public void GoRaceOpensTheSeasonsAndBackReturns()
	{
		var game = new TestGame("mainMenu").Run("click ButtonGoRace", "wait 2");
		Assert.True(Open("PanelSeasson1"));
		Assert.False(Open("PanelButtons"));
		Assert.False(Get<MainMenuControlx>("Camera").fadeIn);
		// Escape steps back one level at a time: from the season panel to the buttons, then from
		// the buttons to the quit prompt.
		game.Run("key Escape", "wait 2");
		Assert.False(Open("PanelSeasson1"));
		Assert.True(Open("PanelButtons"));
		game.Run("key Escape");
		Assert.True(Open("PanelQuit"));
		Assert.False(Open("PanelButtons"));
		game.Run("click ButtonQuitCancel");
		Assert.True(Open("PanelButtons"));
		Assert.False(Open("PanelQuit"));
	}

	[Fact]
	public void CreditsAndMultiplayerShareThePanelAndBackCloses()
	{
		var game = new TestGame("mainMenu").Run("click ButtonCredits", "wait 2");
		Assert.True(Open("PanelCredits"));
		Assert.True(Get<UILabel>("LabelCreditsText").enabled);
		Assert.False(Open("PanelButtons"));
		// Opening the web link is recorded in Application.OpenedUrls, where the assertion finds
		// it.
		game.Run("click ButtonWebCytelio");
		Assert.Contains("http://www.cytelio.com", Application.OpenedUrls);
		game.Run("click ButtonBack", "wait 2");
		Assert.False(Open("PanelCredits"));
		// Multiplayer reuses the credits panel with another label, and the web button can no
		// longer be clicked there.
		game.Run("click ButtonMultiplayer", "wait 2");
		Assert.True(Get<UILabel>("LabelMultiplayerText").enabled);
		Assert.False(Clickable("ButtonWebCytelio"));
	}

	[Fact]
	public void QuitPromptHidesTheOpenPanel()
	{
		new TestGame("mainMenu").Run("click ButtonGoRace", "wait 2", "click ButtonQuit");
		Assert.True(Open("PanelQuit"));
		Assert.False(Open("PanelSeasson2"));
	}

	[Fact]
	public void GarageButtonLoadsTheGarage()
	{
		new TestGame("mainMenu").Run("click ButtonGarage", "wait 0.5");
		Assert.Equal("selectCar", Application.loadedLevelName);
	}

	[Fact]
	public void MusicButtonTogglesTheSavedMusicAndTheLoop()
	{
		var game = new TestGame("mainMenu").Run("click ButtonMusic");
		Assert.Equal("off", PlayerPrefs.GetString("music"));
		Assert.False(Get<AudioSource>("CatoLoop").isPlaying);
		Assert.True(Get<UISprite>("musicOff").enabled);
		game.Run("click ButtonMusic");
		Assert.Equal("on", PlayerPrefs.GetString("music"));
		Assert.True(Get<AudioSource>("CatoLoop").isPlaying);
		// With the music key removed, a click leaves the key absent, so the toggle only flips a
		// value that already exists.
		PlayerPrefs.DeleteKey("music");
		game.Run("load mainMenu", "click ButtonMusic");
		Assert.False(PlayerPrefs.HasKey("music"));
	}

	[Fact]
	public void MenuMusicOutlivesTheMenuUntilARaceRemovesIt()
	{
		// CatoLoop outlives the change of scene, and reloading the menu must not leave a second
		// musicPLay behind.
		var game = new TestGame("mainMenu").Run("load selectCar");
		Assert.NotNull(GameObject.Find("CatoLoop"));
		game.Run("load mainMenu");
		Assert.Single(Object.FindObjectsOfType(typeof(musicPLay)));
		// Saving a challenge first gives the race scene the values it reads when it loads.
		ChallengeTests.SaveChallenge("timeTrial");
		game.Run("load pruebaterreno3ds");
		Assert.Null(GameObject.Find("CatoLoop"));
	}

	[Fact]
	public void MoreGamesAsksTheAdGlueAndBlinks()
	{
		var game = new TestGame("mainMenu").Run("click ButtonGames", "click ButtonCartel");
		Assert.Contains(Debug.Lines, l => l.Contains("more-games link"));
		// Distinct collapses repeated opens, so the store link must be the only distinct address
		// of that kind.
		Assert.Single(Application.OpenedUrls.Where(u => u.Contains("play.google.com")).Distinct());
		string before = Blink();
		game.Run("wait 1");
		Assert.NotEqual(before, Blink());
	}

	/// <summary>
	/// Reads the sprite name of the child sprite of ButtonGames, which changes over time while the
	/// button blinks.
	/// </summary>
	static string Blink() { return GameObject.Find("ButtonGames").GetComponentInChildren<UISprite>().spriteName; }

	[Fact]
	public void OnlyTheFirstAdManagerSurvivesTheLoads()
	{
		var game = new TestGame("mainMenu").Run("wait 0.5");
		// After the load only one ad manager object is left, and the other two manager names no
		// longer appear in the scene.
		Assert.Single(Engine.Scene, g => g.name == "ZenreRaSDK_MANAGER");
		Assert.DoesNotContain(Engine.Scene, g => g.name == "MGR2" || g.name == "ZenreRaSDKManager");
		var sdk = Get<ZenreRaSDK.ZenreRaManager>("ZenreRaSDK_MANAGER");
		Assert.Equal("racing-game", sdk.productID);
		Assert.Equal(Get<Camera>("Camera"), sdk.cam);
		Assert.NotEmpty(sdk.screens);
	}

	[Fact]
	public void AnEmptyProductIdDestroysTheManager()
	{
		new TestGame();
		Engine.Reset();
		var manager = Build.Obj("ZenreRaSDKManager").Add<ZenreRaSDKManager>(m => m.productID = "");
		Commands.Frames(0.2f);
		// Unity's Object overloads the bool conversion, so a destroyed manager evaluates as false
		// here.
		Assert.False(manager);
	}
}
