/*
 * Smoke tests that drive the game with TestGame command scripts. Each test starts at the main
 * menu, saves a challenge and loads a race scene. It then checks scene objects, captured log lines
 * or the text printed by the show command.
 */
using UnityEngine;
using Xunit;
using static TestGame;

public class StartTests
{
	[Theory]
	[InlineData("JRTen", "timeTrial")]
	[InlineData("JRTen", "1vs1")]
	[InlineData("JRTen", "1vs1Race")]
	[InlineData("Zarate", "1vs1")]
	[InlineData("Zarate", "1vs1Race")]
	public void EverySceneLoadsWithoutAnError(string circuit, string raceType)
	{
		var game = new TestGame("mainMenu").Run("wait 1", "load selectCar", "wait 1");
		Assert.True(Open("PanelCars"));
		// The challenge is saved while the car selection panel is open and before the race scene
		// is loaded.
		ChallengeTests.SaveChallenge(raceType, circuit);
		// The JRTen circuit maps to the pruebaterreno3ds scene, and any other circuit maps to
		// zarate.
		game.Run("load " + (circuit == "JRTen" ? "pruebaterreno3ds" : "zarate"), "wait 20");
		Assert.True(Get<LevelManager>("LevelManager").timePlayerStart);
		// An AI Driver object must exist for the 1vs1 modes and must be absent in a time trial.
		Assert.Equal(raceType != "timeTrial", GameObject.Find("AI Driver") != null);
		// Error lines that mention ShadowsDetect are the only ones allowed.
		Assert.DoesNotContain(Debug.Lines, l => l.StartsWith("error") && !l.Contains("ShadowsDetect"));
	}

	[Fact]
	public void ShowPrintsTheSoundsLightsTextsAnchorsAndAds()
	{
		var game = new TestGame("mainMenu").Run("wait 3", "show");
		Assert.Contains("sounds: CatoLoop", LastShow(game));
		Assert.Contains("anchor HeaderTop: 0, 0.44", LastShow(game));
		Assert.Contains("ads: product racing-game, camera Camera, screens ZenreRaSDKScreen", LastShow(game));
		game.Run("click ButtonMusic", "select ButtonGoRace x", "show");
		Assert.DoesNotContain("CatoLoop", LastShow(game));
		Assert.Contains("error: ButtonGoRace has no popup list", game.Output.ToString());
		ChallengeTests.SaveChallenge("timeTrial");
		game.Run("load pruebaterreno3ds", "wait 7", "show");
		Assert.Contains("sounds: sonido1", LastShow(game));
		Assert.Contains("frente003", LastShow(game));
		Assert.Contains("text GearText: N", LastShow(game));
		game.Run("wait 3", "click ButtonPause", "wait 0.2", "show");
		Assert.Contains("sounds: sonido1 (muted), sonido2 (muted)", LastShow(game));
	}

	static string LastShow(TestGame game)
	{
		string output = game.Output.ToString();
		// Returns everything from the latest "scene" line, which is where the last show output
		// begins. If no such line exists, LastIndexOf gives -1 and Substring throws.
		return output.Substring(output.LastIndexOf("\nscene "));
	}
}
