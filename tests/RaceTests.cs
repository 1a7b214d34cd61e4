/*
 * Loads race scenes with a saved challenge and checks how the car, the rival, the countdown, the
 * controls, nitro, the gauges and the quality settings behave. Race is the entry point that
 * FinishTests also uses. It writes the challenge through SaveChallenge and adds integer tuning
 * keys. It then loads pruebaterreno3ds for JRTen or zarate for any other circuit and waits the
 * given seconds. Tests that change shared static state, such as Input.MouseHeld or
 * Engine.FrameTime, restore it themselves so later tests start from the defaults.
 */
using UnityEngine;
using Xunit;
using static TestGame;

public class RaceTests
{
	/// <summary>A race of the given type on JRTen, the countdown over (waitSeconds later).</summary>
	public static TestGame Race(string raceType, float waitSeconds = 18, string circuit = "JRTen", params (string key, int value)[] saved)
	{
		var game = new TestGame();
		ChallengeTests.SaveChallenge(raceType, circuit);
		// saved comes after optional parameters, so callers must pass waitSeconds and circuit to
		// reach it. Its values are written after SaveChallenge and before the load, so the scene
		// reads them.
		foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
		return game.Run("load " + (circuit == "JRTen" ? "pruebaterreno3ds" : "zarate"), "wait " + waitSeconds);
	}

	static CarControl Car { get { return Get<CarControl>("Player"); } }
	static LevelManager Level { get { return Get<LevelManager>("LevelManager"); } }
	static StatusManager Status { get { return Get<StatusManager>("LevelManager"); } }

	[Fact]
	public void TheSavedCarAndRivalSpawnTuned()
	{
		// The two stage-3 upgrades give a motorMax of 8 × 1.08 × 1.03 ≈ 8.90. Traction stage 1
		// puts the drive on axle 2, and ABS 1 switches abs on.
		Race("1vs1", 0.1f, "JRTen", ("500abarthTurbo", 3), ("500abarthExhaust", 3), ("500abarthTraction", 1), ("500abarthABS", 1));
		Assert.Equal(GameObject.Find("SpawnPoint").transform.position, GameObject.Find("Player").transform.position);
		Assert.Equal(GameObject.Find("LargadaPointCenter").transform.position, GameObject.Find("AI Driver").transform.position);
		Assert.NotNull(GameObject.Find("Semaforo"));
		Assert.Equal(8 * 1.08f * 1.03f, Car.motorMax, 3);
		Assert.Equal(2, Get<CarSettings>("Player").mainTractionAxle);
		Assert.True(Get<CarSettings>("Player").abs);
		Assert.True(Get<ArrowDirection>("ArrowLeft").enabled);
		Assert.Equal(240, Level.timeLimit);
	}

	[Fact]
	public void TheSteeringWheelReplacesTheArrows()
	{
		var game = new TestGame();
		ChallengeTests.SaveChallenge("timeTrial", "Zarate");
		PlayerPrefs.SetString("Direccion", "wheel");
		game.Run("load zarate", "wait 0.1");
		Assert.False(Clickable("ArrowLeft"));
		// A time trial has no rival car.
		Assert.Null(GameObject.Find("AI Driver"));
		// Holding the mouse at (20, 80) turns the wheel past −45 degrees. The held button is
		// cleared afterwards so later tests don't inherit it.
		Input.MouseHeld.Add(0);
		Input.mousePosition = new Vector3(20, 80, 0);
		game.Run("wait 0.1");
		Input.MouseHeld.Clear();
		Assert.True(Get<SteeringWheel>("Volante GUI").angle < -45);
	}

	[Fact]
	public void TheTimeTrialCountdownHandsOverTheCar()
	{
		var game = Race("timeTrial", 2);
		// During the countdown the car gets a fixed 0.25 throttle.
		Assert.Equal(0.25f, Car.motorInput);
		Assert.True(Get<Camera>("CameraStart").enabled);
		game.Run("wait 2.5");
		Assert.True(Get<Camera>("camChase").enabled);
		Assert.True(Open("PanelHud"));
		Assert.False(Open("PanelSelectDir"));
		Assert.False(Level.timePlayerStart);
		// The player's clock, the pedal controls and the tachometer only start after about 9 s.
		game.Run("wait 4.5");
		Assert.True(Get<Renderer>("frente005").enabled);
		Assert.True(Level.timePlayerStart);
		Assert.True(Get<BotonAcelerador>("acelerador").enabled);
		Assert.True(Get<UISprite>("SpriteTachL").enabled);
	}

	[Fact]
	public void ADuelStartsTheRivalsClockFirst()
	{
		Race("1vs1", 6.2f);
		Assert.True(Level.timeRivalStart);
		Assert.False(Level.timePlayerStart);
		// A drift race still hasn't started the clock at 12 s, and it shows the direction choice.
		Race("drift", 12);
		Assert.False(Level.timePlayerStart);
		Assert.True(Open("PanelSelectDir"));
	}

	[Fact]
	public void ThrottleHandbrakeAndGearReachTheCar()
	{
		var game = Race("timeTrial", 9).Run("press acelerador");
		Assert.Equal(1, Car.motorInput);
		game.Run("release acelerador");
		Assert.Equal(0, Car.motorInput);
		game.Run("axis Vertical 0.5");
		Assert.Equal(0.5f, Car.motorInput);
		// Pitch follows the size of the input, so −0.5 gives the same 1.3 as 0.5.
		Assert.Equal(1.3f, Get<AudioSource>("MotorIdle").pitch, 3);
		game.Run("axis Vertical -0.5");
		Assert.Equal(1.3f, Get<AudioSource>("MotorIdle").pitch, 3);
		// After shifting into reverse, the throttle gives −1 and lights the reverse lamp.
		game.Run("axis Vertical 0", "click shiftGear", "press acelerador");
		Assert.Equal(-1, Car.motorInput);
		Assert.True(Get<LightsControl>("Player").reverseLightR.enabled);
		Assert.True(Get<UISprite>("ShiftReverse").enabled);
		game.Run("hold Space");
		Assert.Equal(1, Car.handbrakeInput);
		game.Run("up Space");
		Assert.Equal(0, Car.handbrakeInput);
		game.Run("press handBrake");
		Assert.Equal(1, Car.handbrakeInput);
	}

	[Fact]
	public void ArrowsSteerUpToTheSensitivityLimitAndCentre()
	{
		var game = Race("timeTrial", 9).Run("press ArrowLeft", "wait 1");
		// After a second the steer input reaches about −0.68 and returns to 0 on release.
		Assert.Equal(-0.68f, Car.steerInput, 1);
		game.Run("release ArrowLeft");
		Assert.Equal(0, Car.steerInput);
	}

	[Fact]
	public void NitroBoostsUntilItRunsOut()
	{
		var game = Race("timeTrial", 9, "JRTen", ("500abarthNitro", 1)).Run("press ButtonNitro", "wait 1");
		Assert.True(Status.isBoosting);
		// At stage 1 nitro drains about 10 per second, so the further 9 s of boost leave under 2.
		Assert.Equal(90, Status.nitro, 0);
		Assert.Equal(8 * 1.15f, Car.motorMax, 3);
		Assert.True(Get<AudioSource>("NitroSound").isPlaying);
		game.Run("wait 9");
		Assert.True(Status.nitro < 2);
		float nitro = Status.nitro;
		// An empty tank stops the boost even while the button is held. The tank refills about 10
		// per second, both before and after release.
		game.Run("wait 1");
		Assert.False(Status.isBoosting);
		Assert.Equal(nitro + 10, Status.nitro, 0);
		game.Run("release ButtonNitro", "wait 1");
		Assert.False(Status.isBoosting);
		Assert.Equal(8, Car.motorMax, 3);
		Assert.Equal(nitro + 20, Status.nitro, 0);
		// The N key boosts too, but only while it is held.
		game.Run("hold N", "wait 0.5");
		Assert.True(Status.isBoosting);
		game.Run("up N");
		Assert.False(Status.isBoosting);
	}

	[Fact]
	public void NitroStagesShortenTheBoostAndLengthenTheRecharge()
	{
		Race("timeTrial", 0.1f, "JRTen", ("500abarthNitro", 3));
		// Stage 3 shortens the boost to 4 s and lengthens the recharge to 20 s.
		Assert.Equal(4, Status.nitroWasteTime, 3);
		Assert.Equal(20, Status.nitroChargeTime, 3);
	}

	[Fact]
	public void WithoutNitroTheButtonShowsTheNotice()
	{
		var game = Race("timeTrial", 9).Run("press ButtonNitro");
		Assert.False(Status.isBoosting);
		Assert.True(Open("PanelNoNitro"));
		game.Run("wait 3");
		Assert.True(Open("PanelNoNitro"));
		// The notice stays up while the button is held and hides within 2.5 s of release.
		game.Run("release ButtonNitro", "wait 2.5");
		Assert.False(Open("PanelNoNitro"));
	}

	[Fact]
	public void TheGaugesShowRpmGearAndBars()
	{
		var game = Race("timeTrial", 9);
		Get<CarSound>("Player").engineRPM = 850;
		Get<CarSound>("Player").currentGear = -1;
		game.Run("wait 0.1");
		// RPM is padded to four digits, and gear −1 shows as R.
		Assert.Equal("0850 RPM", Get<GUIText>("RpmText").text);
		Assert.Equal("R", Get<GUIText>("GearText").text);
		Assert.Contains(GUI.Drawn, d => d.StartsWith("texture nitro"));
	}

	[Fact]
	public void SlowFramesMoveTheCullDistancesAndDropTheShadows()
	{
		var game = new TestGame();
		ChallengeTests.SaveChallenge("timeTrial");
		PlayerPrefs.SetString("shadows", "on");
		game.Run("load pruebaterreno3ds", "wait 9");
		// Frames of 0.05 s, which is 20 fps, held for 6 s make the level drop its shadows, set the
		// LOD distance to 60 and hide the skidmarks. The finally block restores 0.02 s even if the
		// run throws.
		Engine.FrameTime = 0.05f;
		try { game.Run("wait 6"); }
		finally { Engine.FrameTime = 0.02f; }
		Assert.Equal("off", Level.shadows);
		Assert.Equal(LightShadows.None, Get<Light>("Directional light").shadows);
		Assert.Equal(60, Get<AutomaticLOD>("LevelManager").distancia);
		Assert.False(Get<Renderer>("Skidmarks").enabled);
	}
}
