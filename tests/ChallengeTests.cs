/*
 * Shares the challenge setup that the race tests use, and checks the season screen of the garage:
 * which level buttons are open, what picking a challenge saves, and which scene the race button
 * loads.
 */
using UnityEngine;
using Xunit;
using static TestGame;

public class ChallengeTests
{
	/// <summary>The race values of a challenge, as ChallengesControl saves them.</summary>
	public static void SaveChallenge(string raceType, string circuit = "JRTen")
	{
		// Writes the same keys a picked challenge would. These are a 240 s limit over 3 laps on
		// the given circuit, rewards of 300 coins and 100 XP, and star targets of 200 s for two
		// stars and 150 s for three. FinishTests compares those targets against total race times,
		// for example 120 s and 180 s.
		PlayerPrefs.SetString("circuitName", circuit);
		PlayerPrefs.SetString("raceType", raceType);
		PlayerPrefs.SetFloat("timeLimit", 240);
		PlayerPrefs.SetInt("Laps", 3);
		PlayerPrefs.SetInt("ChallengeNro", 2);
		PlayerPrefs.SetInt("RewardCoins", 300);
		PlayerPrefs.SetInt("RewardXP", 100);
		PlayerPrefs.SetFloat("Target2Stars", 200);
		PlayerPrefs.SetFloat("Target3Stars", 150);
		PlayerPrefs.SetString("selectedRival", "MiniCooperAI");
	}
}

public class LevelTests
{
	/// <summary>
	/// The values go in after the constructor, whose boot run seeds the save, and before the garage
	/// loads, so the season screen reads them.
	/// </summary>
	static TestGame Seasons(params (string key, string value)[] saved)
	{
		var game = new TestGame();
		foreach (var (key, value) in saved) PlayerPrefs.SetString(key, value);
		return game.Run("load selectCar", "wait 0.2", "click BotonGoRaceCar", "wait 0.3");
	}

	[Fact]
	public void LevelOneIsOpenAndTheNextOpensOnceTheLastIsComplete()
	{
		Seasons();
		Assert.True(Open("PanelSeasson1"));
		Assert.True(Clickable("ButtonLevel1"));
		Assert.False(Clickable("ButtonLevel2"));
		Assert.Equal("LevelButton", GameObject.Find("ButtonLevel1").GetComponentInChildren<UISprite>().spriteName);
		// Each Seasons call starts a new game, so this check sees only level 4 complete: level 5
		// opens and level 6 stays shut.
		Seasons(("level4Status", "complete"));
		// Stars written while the screen is already open still show after the next frames.
		PlayerPrefs.SetInt("level5Stars", 2);
		Commands.Frames(0.1f);
		Assert.True(Clickable("ButtonLevel5"));
		Assert.False(Clickable("ButtonLevel6"));
		Assert.Equal("Stars_2", GameObject.Find("ButtonLevel5").transform.Find("Stars").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void BoughtLevelsAreAllOpenButTheStoreSellsNothing()
	{
		var game = Seasons(("unlockLevels", "buyed"));
		Assert.True(Clickable("ButtonLevel24"));
		// Without the bought flag, the unlock-all button changes nothing, so level 24 stays shut.
		Seasons().Run("click ButtonUnlockAllLevels", "wait 0.2");
		Assert.False(Clickable("ButtonLevel24"));
	}

	[Fact]
	public void PickingAChallengeSavesItsRaceAndOpensGoRace()
	{
		Seasons(("level6Status", "complete")).Run("click ButtonLevel7");
		Assert.False(Open("PanelSeasson1"));
		Assert.True(Open("PanelGoRace"));
		Assert.Equal("Zarate", PlayerPrefs.GetString("circuitName"));
		Assert.Equal("1vs1", PlayerPrefs.GetString("raceType"));
		Assert.Equal("500AI", PlayerPrefs.GetString("selectedRival"));
		Assert.Equal(7, PlayerPrefs.GetInt("ChallengeNro"));
		Assert.Equal("zarate", Get<LoadSceneJava>("ButtonRace").scene);
		Assert.Equal("circuito2", Get<UISprite>("CircuitoSprite").spriteName);
	}

	[Fact]
	public void TheRaceButtonLoadsTheChallengesTrack()
	{
		// Level 1 is the challenge the fresh save leaves open, and its 240 s limit reaches the
		// race scene.
		Seasons().Run("click ButtonLevel1", "click ButtonRace");
		Assert.Equal("pruebaterreno3ds", Application.loadedLevelName);
		Assert.Equal(240, PlayerPrefs.GetFloat("timeLimit"));
	}

	[Fact]
	public void WithAConnectionTheAdComesFirstAndLoadsTheGame()
	{
		var game = Seasons().Run("click ButtonLevel1");
		// The flag is set after the level is picked, so only the race button sees the connection,
		// and it shows the ad before loading the track.
		PlayerPrefs.SetString("internet", "yes");
		game.Run("click ButtonRace");
		Assert.Contains(Debug.Lines, l => l.Contains("full-screen ad"));
		Assert.Equal("pruebaterreno3ds", Application.loadedLevelName);
	}
}
