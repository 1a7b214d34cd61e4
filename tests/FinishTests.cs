/*
 * Drives races in the pruebaterreno3ds scene by moving cars onto named triggers, then checks lap
 * counting, the gap to the rival, damage, pause, the slow-motion camera, and the end-of-race
 * results and saves. Race from RaceTests saves the challenge and waits out the countdown. Lap and
 * Laps then walk a car through Chek2 to Chek17 and back to Chek1, so each pass over Chek1 counts a
 * lap. The Level and Status properties fetch LevelManager's components on each use, because every
 * test loads a new scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class FinishTests
{
	static LevelManager Level { get { return Get<LevelManager>("LevelManager"); } }
	static StatusManager Status { get { return Get<StatusManager>("LevelManager"); } }
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	/// <summary>One lap of the car, from checkpoint 2 round to checkpoint 1, taking about the given seconds.</summary>
	static TestGame Lap(TestGame game, string car = "Player", float seconds = 2)
	{
		// Checkpoints must be hit in order, so all sixteen are visited before the final move. The
		// 1.7 s taken off the wait keeps the lap near the requested length; for example, seconds
		// 40 waits 38.3.
		for (int n = 2; n <= 17; n++) game.Run("move \"" + car + "\" Chek" + n);
		return game.Run("wait " + (seconds - 1.7f), "move \"" + car + "\" Chek1");
	}

	static TestGame Laps(TestGame game, int laps, float seconds)
	{
		// The first pass over Chek1 starts the lap clock, so three laps take four passes in all.
		game.Run("move Player Chek1");
		for (int i = 0; i < laps; i++) Lap(game, "Player", seconds);
		return game;
	}

	[Fact]
	public void CheckpointsInOrderCountLapsAndASkippedOneRespawns()
	{
		var game = RaceTests.Race("timeTrial", 9).Run("move Player Chek1");
		Assert.Equal(At("spawnpoint1"), Level.respawnPoint.position);
		Assert.True(Get<CheckTrigger>("Chek1").timeLap1Player > 0);
		// Skipping Chek2 sends the car back to the respawn point that the last checkpoint set.
		game.Run("move Player Chek3", "wait 0.2");
		Assert.Equal(At("spawnpoint1"), At("Player"));
		Lap(game);
		Assert.Equal("LAP 2/3", Text("LabelLap"));
		Assert.Equal(2, Level.currentLap);
	}

	[Fact]
	public void TheGapToTheRivalSetsThePosition()
	{
		// The rival's clock started 11.3 s before the player's.
		var game = RaceTests.Race("1vs1", 18).Run("move \"AI Driver\" Chek1", "wait 12", "move Player Chek1");
		Assert.Equal("POS 2nd", Text("LabelPos"));
		Assert.Equal(2, Level.position);
		Assert.True(Open("PanelDiff"));
		Assert.Equal("+00:00:80", Text("LabelDiff"));
		// Reaching Chek2 half a second ahead of the rival turns the gap negative and moves the
		// player to first.
		game.Run("move Player Chek2", "wait 0.5", "move \"AI Driver\" Chek2");
		Assert.Equal("POS 1st", Text("LabelPos"));
		Assert.StartsWith("-00:", Text("LabelDiff"));
	}

	[Fact]
	public void AStuckCarGoesBackToTheRespawnPoint()
	{
		var game = RaceTests.Race("timeTrial", 9);
		// A car moving at 5 units per second stays put at the wall; once its velocity is zeroed,
		// the 2.5 s wait ends with it back at the respawn point.
		Get<Rigidbody>("Player").velocity = new Vector3(5, 0, 0);
		game.Run("move Player Chek1", "move Player Wall", "wait 1");
		Assert.Equal(At("Wall"), At("Player"));
		Get<Rigidbody>("Player").velocity = Vector3.zero;
		game.Run("wait 2.5");
		Assert.Equal(At("spawnpoint1"), At("Player"));
		// Standing on SpawnPoint doesn't return the car, but at BridgeTrigger it is returned
		// within about 2.2 s even with the velocity set.
		game.Run("move Player SpawnPoint", "wait 0.5");
		Assert.Equal(At("SpawnPoint"), At("Player"));
		Get<Rigidbody>("Player").velocity = new Vector3(5, 0, 0);
		game.Run("move Player BridgeTrigger", "wait 1");
		Assert.Equal(At("BridgeTrigger"), At("Player"));
		game.Run("wait 1.2");
		Assert.Equal(At("spawnpoint1"), At("Player"));
	}

	[Fact]
	public void HitsCostHealthAndMotorUntilTheCarDies()
	{
		var game = RaceTests.Race("timeTrial", 9).Run("move Player Chek1");
		Assert.Equal(100, Status.health);
		float motor = Status.motorMaxActual, brake = Get<CarControl>("Player").brakeForceFactor;
		Vector3 camera = At("camChase");
		// One hit costs 5 health, scales the motor by 0.93 and the brake factor by 1.05, and
		// starts a shake that ends within 1.5 s and leaves the chase camera moved.
		game.Run("move Player Wall");
		Assert.Equal(95, Status.health);
		Assert.Equal(motor * 0.93f, Status.motorMaxActual, 3);
		Assert.Equal(brake * 1.05f, Get<CarControl>("Player").brakeForceFactor, 3);
		Assert.True(Get<ApplyDamage>("DamageTrigger").isShaking);
		game.Run("wait 1.5");
		Assert.False(Get<ApplyDamage>("DamageTrigger").isShaking);
		Assert.NotEqual(camera, At("camChase"));
		// The moves alternate with Chek1 so that each move onto the wall is a fresh hit. After
		// eleven hits, health is 45: smoke shows, but the inner core does not emit yet.
		for (int i = 0; i < 10; i++) game.Run("move Player Chek1", "move Player Wall");
		Assert.True(Get<ParticleEmitter>("smoke").emit);
		Assert.False(Get<ParticleEmitter>("InnerCore").emit);
		// By the twenty-first hit of 5 the 100 health is used up, and the race is over.
		for (int i = 0; i < 10; i++) game.Run("move Player Chek1", "move Player Wall");
		Assert.False(Status.isAlive);
		Assert.True(Level.isRaceFinish);
		game.Run("wait 2");
		Assert.Equal("Challenge failed", Text("LabelResult"));
		Assert.NotEqual("complete", PlayerPrefs.GetString("level2Status"));
		float health = Status.health;
		// Once the car is dead, further hits no longer lower its health.
		game.Run("move Player Chek1", "move Player Wall");
		Assert.Equal(health, Status.health);
	}

	[Fact]
	public void AWreckedCarInADuelKeepsItsTime()
	{
		var game = RaceTests.Race("1vs1", 18);
		for (int i = 0; i < 20; i++) game.Run("move Player Chek1", "move Player Wall");
		Assert.False(Status.isAlive);
		// The race ends by wreck, before the 240 s limit runs out.
		Assert.True(Level.timePlayer < Level.timeLimit);
		game.Run("wait 2");
		Assert.Equal("Challenge failed", Text("LabelResult"));
	}

	[Fact]
	public void PropsFallFreezeAndMoveWhileACarTouchesThem()
	{
		// Props start out falling and turn kinematic once settled. A touching car wakes them, and
		// they freeze again about 5 s after it leaves.
		var game = RaceTests.Race("timeTrial", 1);
		Assert.False(Get<Rigidbody>("Cone").isKinematic);
		game.Run("wait 2.5");
		Assert.True(Get<Rigidbody>("Cone").isKinematic);
		game.Run("move Player Cone");
		Assert.False(Get<Rigidbody>("Cone").isKinematic);
		game.Run("move Player Wall", "wait 5.2");
		Assert.True(Get<Rigidbody>("Cone").isKinematic);
	}

	[Fact]
	public void PauseStopsTimeAndSoundAndResumeRestoresThem()
	{
		var game = RaceTests.Race("1vs1", 1);
		Assert.False(Clickable("ButtonResume"));
		// After 17 s the countdown is over and the pause button works.
		game.Run("wait 17", "click ButtonPause", "wait 0.2");
		Assert.True(Open("PanelPause"));
		Assert.False(Open("PanelHud"));
		Assert.False(Get<CamSmoothFollow>("camChase").enabled);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Get<AudioSource>("soundWin").volume);
		game.Run("click ButtonResume", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Get<AudioSource>("soundWin").volume);
		Assert.True(Open("PanelHud"));
		Assert.True(Get<CamSmoothFollow>("camChase").enabled);
		// Choosing a camera from the pause menu closes the menu, restores time, and makes the roof
		// camera the main one.
		game.Run("click ButtonPause", "wait 0.2", "select PopupListCamera Roof Cam");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Get<Camera>("camCopkit").enabled);
		Assert.False(Get<Camera>("camChase").enabled);
		Assert.Equal(Get<Camera>("camCopkit"), Camera.main);
		Assert.False(Open("PanelPause"));
	}

	[Fact]
	public void AJumpShowsItsCameraInSlowMotion()
	{
		var game = RaceTests.Race("timeTrial", 9).Run("move Player JumpTrigger");
		Assert.True(Get<Camera>("CamStatic1").enabled);
		Assert.Equal(0.3f, Time.timeScale);
		game.Run("wait 2.1");
		Assert.False(Get<Camera>("CamStatic1").enabled);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AWonTimeTrialCompletesTheLevelWithStarsAndARecord()
	{
		// Three 40 s laps total 120 s, below the 150 s three-star target, and 40 s becomes the lap
		// record.
		var game = Laps(RaceTests.Race("timeTrial", 9), 3, 40);
		Assert.True(Level.isRaceFinish);
		Assert.True(Get<Camera>("CameraFinish").enabled);
		game.Run("wait 4");
		Assert.Equal("Challenge completed", Text("LabelResult"));
		Assert.Equal("complete", PlayerPrefs.GetString("level2Status"));
		Assert.Equal("Stars_3", Get<UISprite>("SpriteStars").spriteName);
		Assert.Equal(3, PlayerPrefs.GetInt("level2Stars"));
		Assert.True(Level.newRecordPlayer);
		Assert.Equal(40, PlayerPrefs.GetFloat("Track1RecordLap"), 0);
		Assert.True(Get<UILabel>("LabelPlayerNewRecord").enabled);
		game.Run("press ButtonNext", "wait 4");
		Assert.True(Open("PanelReward"));
		// The 10 is the race XP that a lost duel also earns, and one of the 100s matches the saved
		// RewardXP; the coins equal RewardCoins.
		Assert.Equal(10 + 100 + 100, PlayerPrefs.GetInt("xp"));
		Assert.Equal(300, PlayerPrefs.GetInt("coins"));
		Assert.Equal("300", Text("LabelWinnedCoinsQty"));
		Assert.Equal("Total XP:    210", Text("LabelNewTotalXP"));
		Assert.True(Clickable("ButtonHome"));
		// Restart reloads the race scene with the finish flag cleared.
		game.Run("press ButtonRestart", "wait 0.1");
		Assert.False(Level.isRaceFinish);
		Assert.Equal("pruebaterreno3ds", Application.loadedLevelName);
	}

	[Fact]
	public void StarsAreOnlyEverRaised()
	{
		var game = new TestGame();
		ChallengeTests.SaveChallenge("timeTrial");
		PlayerPrefs.SetInt("level2Stars", 3);
		game.Run("load pruebaterreno3ds", "wait 9");
		// Three 60 s laps total 180 s, between the 150 s and 200 s targets. This race therefore
		// shows two stars, while the save keeps the three it already held.
		Laps(game, 3, 60).Run("wait 4");
		Assert.Equal("Stars_2", Get<UISprite>("SpriteStars").spriteName);
		Assert.Equal(3, PlayerPrefs.GetInt("level2Stars"));
	}

	[Fact]
	public void ALostDuelGivesOnlyTheRaceXp()
	{
		var game = RaceTests.Race("1vs1", 18).Run("move Player Chek1", "move \"AI Driver\" Chek1");
		for (int i = 0; i < 3; i++) Lap(game, "AI Driver", 2);
		// The 15 s wait after the rival's laps makes the player finish second.
		game.Run("wait 15");
		for (int i = 0; i < 3; i++) Lap(game, "Player", 2);
		game.Run("wait 4");
		Assert.Equal(2, Level.position);
		Assert.Equal("Challenge failed", Text("LabelResult"));
		game.Run("press ButtonNext", "wait 4", "click ButtonHome");
		Assert.Equal(10, PlayerPrefs.GetInt("xp"));
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LapTimesComeFromTheStartLinesPassesAndTheFastestSetsTheRecord()
	{
		RaceTests.Race("1vs1", 0.1f);
		var check = Get<CheckTrigger>("Chek1");
		// Each timeLapN holds the race clock at a pass over the start line, so lap times are
		// differences: 50, 102 − 50 = 52 and 151 − 102 = 49.
		check.timeLap2Player = 50; check.timeLap3Player = 102; check.timeLap4Player = 151;
		check.timeLap2Rival = 52; check.timeLap3Rival = 106;
		var finish = Get<FinishManager>("LevelManager");
		PlayerPrefs.SetFloat("Track1RecordLap", 0.5f);
		finish.CalcularLapTimes();
		Assert.Equal(new[] { 50f, 52f, 49f }, new[] { finish.finalLap1Player, finish.finalLap2Player, finish.finalLap3Player });
		Assert.Equal(53, finish.finalLap3Rival);
		Assert.Equal(49, finish.bestLapPlayer);
		Assert.Equal(52, finish.bestLapRival);
		Assert.Equal(49, PlayerPrefs.GetFloat("Track1RecordLap"));
		Assert.True(Level.newRecordPlayer);
		// Clearing the flag and recomputing with the same times shows that 49 against the stored
		// 49 is not a new record.
		Level.newRecordPlayer = false;
		finish.CalcularLapTimes();
		Assert.False(Level.newRecordPlayer);
		Assert.Equal(49, PlayerPrefs.GetFloat("Track1RecordLap"));
	}
}
