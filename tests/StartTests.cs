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
		ChallengeTests.SaveChallenge(raceType, circuit);
		game.Run("load " + (circuit == "JRTen" ? "pruebaterreno3ds" : "zarate"), "wait 20");
		Assert.True(Get<LevelManager>("LevelManager").timePlayerStart);
		Assert.Equal(raceType != "timeTrial", GameObject.Find("AI Driver") != null);
		Assert.DoesNotContain(Debug.Lines, l => l.StartsWith("error") && !l.Contains("ShadowsDetect"));
	}
}
