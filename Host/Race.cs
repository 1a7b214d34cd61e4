// The two race scenes (circuit JRTen in "pruebaterreno3ds", Zarate in "zarate") and the prefabs
// that Resources.Load gives: the cars, the rivals, the traffic light and the start barrier. The
// track runs along x: checkpoint N stands at x = 100 N, its spawn point 20 m after it.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Parallel arrays: index i describes one player car, so all four must stay the same length.
	/// Index 2, for example, builds BMW135i with motorMax 11.5, peak 5.5 and brake factor 2.07.
	/// </summary>
	static readonly string[] PlayerCars = { "500abarth", "MiniCooper", "BMW135i", "Fiesta", "911GT3" };
	static readonly float[] MotorMax = { 8, 9, 11.5f, 14.8f, 12.8f }, MotorPeak = { 4.5f, 5, 5.5f, 7.9f, 6.5f }, Brake = { 2.07f, 2.07f, 2.07f, 1, 1.5f };

	/// <summary>
	/// circuit is compared only with "Zarate", and only that circuit puts a traffic light into the
	/// scene.
	/// </summary>
	static void Race(string circuit)
	{
		// One object holds the race managers. Commands.Show reads its race line from this object's
		// LevelManager and StatusManager, and PanelsManagerInGame finds its panels by the names
		// used below.
		GameObject level = Obj("LevelManager", null, typeof(LoadCars), typeof(LevelManager), typeof(StatusManager), typeof(PanelsManagerInGame),
			typeof(HudManager), typeof(CamaraManager), typeof(MuteSound), typeof(FinishManager), typeof(CoinsAndXpManager), typeof(AutoRespawn),
			typeof(AutomaticLOD), typeof(LargadaManager), typeof(TunningCar), typeof(NitroOn));
		// The health and nitro bars at the top left, a quarter of the screen wide.
		level.Add<bp>(b =>
		{
			b.textureHealth = new Texture2D { name = "health" };
			b.textureNitro = new Texture2D { name = "nitro" };
			b.matHealth = new Material();
			b.matNitro = new Material();
			b.xHealth = b.xNitro = 40; b.yHealth = 20; b.yNitro = 12; b.wHealth = b.wNitro = 4; b.hHealth = b.hNitro = 25;
		});
		level.Add<DestroyMusic>();
		level.Add<NeverSleepScreen>();
		Obj("Directional light", null, typeof(Light));
		Sound("soundLoose"); Sound("soundWin"); Sound("soundWellDone"); Sound("soundTypewriter"); Sound("soundCatoLoop");
		// Two clips, Zarate first and JRTen second.
		Sound("Ambience").Add<SwitchSound>(s => s.myAudioClip = new[] { new AudioClip { name = "Zarate" }, new AudioClip { name = "JRTen" } });
		Obj("Skidmarks", null, typeof(Renderer));
		Obj("SkidSmoke", null, typeof(Renderer));

		// Cameras: the start camera is the only one on at load.
		GameObject chase = Camera("camChase");
		chase.tag = "MainCamera";
		chase.Add<CamSmoothFollow>();
		// AutomaticLOD works from the chase camera.
		level.GetComponent<AutomaticLOD>().camera1 = chase.GetComponent<Camera>();
		Camera("camCopkit");
		Camera("CamWheel");
		Camera("CameraFinish");
		Camera("CameraStart", null, true).With<AudioListener>().Add<CameraIntroMovement>();
		Obj("CamStartFinalLocation").At(40, 5, 10);
		GameObject cameraAI = Camera("CameraAI");
		cameraAI.Add<CamSmoothFollow>();
		cameraAI.Add<CamAIRandom>(c => c.enabled = false);
		cameraAI.Add<AudioListener>();
		Obj("AudioListenerHeli").Add<AudioListener>(a => a.enabled = false);
		GameObject jumpCamera = Camera("CamStatic1");
		// The jump, bridge, cone and wall objects sit at x = 1000, 50 m apart in z from 50 to 200,
		// away from the track line at z = 0.
		Obj("JumpTrigger").At(1000, 0, 50).With<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(10, 10, 10); })
			.With<NoCollidable>().Add<ControlCamaraSalto>(c => c.camStatic1 = jumpCamera.GetComponent<Camera>());
		Obj("BridgeTrigger").At(1000, 0, 100).With<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(10, 10, 10); })
			.With<NoCollidable>().Add<triggerBajoPuente>();
		Obj("Cone").At(1000, 0, 150).With<Rigidbody>().With<BoxCollider>(b => b.isTrigger = true).With<NoCollidable>().Add<rigidBodyAccess>();
		Obj("Wall").At(1000, 0, 200).Add<BoxCollider>(b => b.size = new Vector3(10, 10, 10));

		// The grid and the checkpoints.
		Obj("LargadaPointCenter").At(60, 0, 0);
		// The grid's centre slot is at x = 60, with side slots 5 m to either side in z, all behind
		// the first checkpoint at x = 100; this spawn point is 10 m further back.
		Obj("SpawnPoint").At(50, 0, 0);
		Obj("LargadaPointLeft").At(60, 0, -5);
		Obj("LargadaPointRight").At(60, 0, 5);
		Obj("StopColliderPoint").At(80, 0, 30);
		Obj("SemaforoLeftPoint").At(90, 5, -10);
		Obj("SemaforoCenterPoint").At(90, 5, 0);
		// The Zarate light takes SemaforoLeftPoint's position.
		if (circuit == "Zarate") TrafficLight(Obj("Semaforo").At(90, 5, -10));
		// Index 0 is unused, so checkpoint n sits at checks[n].
		var checks = new GameObject[18];
		for (int n = 1; n <= 17; n++)
		{
			// For n = 3: spawnpoint3 is at x = 320 and Chek3 at x = 300, with a 10 x 10 x 20
			// trigger.
			Obj("spawnpoint" + n).At(100 * n + 20, 0, 0);
			checks[n] = Obj("Chek" + n).At(100 * n, 0, 0).With<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(10, 10, 20); }).With<NoCollidable>();
		}
		// A second pass is needed because each checkpoint points to the next one, which the first
		// pass may not have made yet.
		for (int n = 1; n <= 17; n++)
		{
			// n % 17 + 1 gives the next index and wraps: n = 5 gives 6, and n = 17 gives 1.
			GameObject next = checks[n % 17 + 1], point = GameObject.Find("spawnpoint" + n), check = checks[n];
			// check, next and point are declared inside the loop body, so each lambda keeps this
			// pass's objects.
			check.Add<CheckTrigger>(c => { c.checkToActive = check.GetComponent<BoxCollider>(); c.checkDesirableToActive = next.GetComponent<BoxCollider>(); c.activateSP = point.transform; c.showDiff = true; });
		}

		// The HUD and the in-race panels.
		Transform hud = Panel("PanelHud").transform;
		Label("LabelPos", hud, "POS 1st");
		Label("LabelLap", hud);
		Sprite("SpriteTachL", hud, "tachL");
		Sprite("SpriteTachR", hud, "tachR");
		Button("ButtonPause", hud, "Pause", typeof(BotonPause));
		// PanelsManagerInGame.Main finds this button by the name acelerador, and its Start
		// disables the collider; ButtonPause and ButtonResume are found the same way.
		Button("acelerador", hud, "Throttle", typeof(BotonAcelerador));
		Button("handBrake", hud, "Handbrake", typeof(botonHandBrake));
		Transform gear = Button("shiftGear", hud, "Gear", typeof(botonPalancaCambio)).transform;
		Sprite("ShiftForward", gear, "shiftForward");
		Sprite("ShiftReverse", gear, "shiftReverse");
		Sound("GearShiftSound", hud);
		Button("ButtonNitro", hud, "Nitro", typeof(botonNitro));
		GameObject left = Button("ArrowLeft", hud, "Left");
		GameObject right = Button("ArrowRight", hud, "Right");
		left.Add<ArrowDirection>(a => a.sentido = -1);
		right.Add<ArrowDirection>(a => a.sentido = 1);
		// Each arrow is linked to the other only after both have their ArrowDirection.
		left.GetComponent<ArrowDirection>().otherArrow = right.GetComponent<ArrowDirection>();
		right.GetComponent<ArrowDirection>().otherArrow = left.GetComponent<ArrowDirection>();
		Obj("Volante GUI", hud, typeof(RotableGui), typeof(SteeringWheel));
		Label("LabelDiff", Panel("PanelDiff").transform);
		Label("LabelNoNitro", Panel("PanelNoNitro").transform, "Nitro not installed");
		Label("LabelSelectDir", Panel("PanelSelectDir").transform, "Get ready");
		Label("LabelTimeOut", Panel("PanelTimeOut").transform, "Time out");
		Transform pause = Panel("PanelPause").transform;
		// The popup sends its choice to the LevelManager object; Commands' select command sets its
		// selection.
		Obj("PopupListCamera", pause).Add<UIPopupList>(p => { p.items = new[] { "Chase Cam", "Roof Cam", "Hood Cam", "Heli Cam" }; p.eventReceiver = level; });
		Button("ButtonResume", pause, "Resume", typeof(BotonResume));

		Transform results = Panel("PanelResults").transform;
		foreach (string label in new[] { "LabelResult", "LabelBestTimePlayer", "LabelBestTimeRival", "LabelCurrentRecord", "LabelPlayerNewRecord", "LabelRivalNewRecord" })
			Label(label, results, label.Contains("NewRecord") ? "New lap record!" : "").GetComponent<UILabel>().enabled = false;
		Sprite("SpriteStars", results, "Stars_0").GetComponent<UISprite>().enabled = false;
		Button("ButtonNext", results, "Next", typeof(botonNext));
		Transform reward = Panel("PanelReward").transform;
		foreach (string label in new[] { "LabelWinnedCoins", "LabelWinnedCoinsQty", "LabelNewTotalCoins", "LabelNewTotalCoinsQty", "LabelFinishedRaceXP", "LabelWinRaceXP", "LabelLapRecordXP", "LabelNewTotalXP" })
			Label(label, reward, label == "LabelWinnedCoins" ? "Coins won" : label == "LabelNewTotalCoins" ? "Total coins" : "").GetComponent<UILabel>().enabled = false;
		Sprite("coinsTotalSprite", reward, "coins").GetComponent<UISprite>().enabled = false;
		Sprite("coinsWinnedSprite", reward, "coins").GetComponent<UISprite>().enabled = false;
		Button<botonGenerico>("ButtonHome", reward, "Home", b => b.scene = "mainMenu");
		Button("ButtonRestart", reward, "Restart", typeof(BotonRestart));
		AdManager();
	}

	/// <summary>The four lamps, off until the countdown, and the two beeps.</summary>
	static GameObject TrafficLight(GameObject light)
	{
		foreach (string lamp in new[] { "frente002", "frente003", "frente004", "frente005" }) Obj(lamp, light.transform).Add<Renderer>(r => r.enabled = false);
		Sound("sonido1", light.transform);
		Sound("sonido2", light.transform);
		return light;
	}

	static void Prefabs()
	{
		// car copies i on each pass. A lambda that captured i itself would see the loop's one
		// shared variable, which is 5 once the loop ends, past the end of the arrays.
		for (int i = 0; i < PlayerCars.Length; i++)
		{
			int car = i;
			Engine.RegisterPrefab(() => PlayerCar(PlayerCars[car], MotorMax[car], MotorPeak[car], Brake[car]));
		}
		// The foreach variable is new on each pass, so each rival lambda keeps its own name.
		foreach (string rival in new[] { "500AI", "MiniCooperAI", "BMW135iAI", "FiestaAI" }) Engine.RegisterPrefab(() => Rival(rival));
		Engine.RegisterPrefab(() => TrafficLight(Obj("Semaforo")));
		Engine.RegisterPrefab(() => Obj("StopCollider", null, typeof(BoxCollider), typeof(NoCollidable)));
		// The car that the lobby's LoadMultiplayer spawns for a peer: its body, without the race's scripts.
		Engine.RegisterPrefab(() => Obj("MultiplayerCar", null, typeof(Rigidbody), typeof(BoxCollider), typeof(CarControl)));
	}

	/// <summary>
	/// Each player car is tagged Player, weighs 1200, and gets its motor and brake values from the
	/// arrays above through Prefabs.
	/// </summary>
	static GameObject PlayerCar(string name, float motorMax, float motorPeak, float brake)
	{
		GameObject car = Obj(name);
		car.tag = "Player";
		car.Add<Rigidbody>(r => r.mass = 1200);
		car.Add<BoxCollider>(b => b.size = new Vector3(2, 1.5f, 4));
		car.Add<CarControl>(c => { c.motorMax = motorMax; c.motorPerformancePeak = motorPeak; c.brakeForceFactor = brake; });
		car.Add<CarSound>();
		car.Add<CarDamage>();
		car.Add<CarSettings>();
		car.Add<AudioListener>();
		car.Add<checkSecurePlayer>();
		car.Add<TriggerRigidBody>();
		foreach (string wheel in new[] { "WheelFL", "WheelFR", "WheelRR", "WheelRL" }) Obj(wheel, car.transform, typeof(WheelCollider));
		// The damage trigger is 0.2 m wider, 0.1 m taller and 0.2 m longer than the 2 x 1.5 x 4
		// body box, so it reaches 0.1, 0.05 and 0.1 m past each face.
		Obj("DamageTrigger", car.transform).With<BoxCollider>(b => { b.isTrigger = true; b.size = new Vector3(2.2f, 1.6f, 4.2f); }).Add<ApplyDamage>();
		foreach (string effect in new[] { "smoke", "InnerCore", "OuterCore" }) Obj(effect, car.transform, typeof(ParticleEmitter));
		Obj("Lightsource", car.transform, typeof(Light));
		Obj("PlayerLight", car.transform, typeof(Light));
		Obj("BlobShadow", car.transform, typeof(Projector));
		Sound("NitroSound", car.transform).Add<NitroSound>();
		Sound("MotorIdle", car.transform).Add<MotorIdle>();
		// The four lamp objects are made inside the lambda and stored on LightsControl.
		car.Add<LightsControl>(l =>
		{
			l.stopLightR = Obj("StopLightR", car.transform).Add<Light>();
			l.stopLightL = Obj("StopLightL", car.transform).Add<Light>();
			l.reverseLightR = Obj("ReverseLightR", car.transform).Add<Light>();
			l.reverseLightL = Obj("ReverseLightL", car.transform).Add<Light>();
		});
		// rpmGuitext's two texts sit on the child objects RpmText and GearText.
		car.Add<rpmGuitext>(r => { r.rpmGUItext = Obj("RpmText", car.transform).Add<GUIText>(); r.gearGUItext = Obj("GearText", car.transform).Add<GUIText>(); });
		return car;
	}

	/// <summary>
	/// A rival has the same mass and body box as a player car, but no Player tag, CarControl or
	/// damage parts.
	/// </summary>
	static GameObject Rival(string name)
	{
		GameObject car = Obj(name);
		car.Add<Rigidbody>(r => r.mass = 1200);
		car.Add<BoxCollider>(b => b.size = new Vector3(2, 1.5f, 4));
		car.Add<checkSecureRival>();
		car.Add<TriggerRigidBody>();
		Obj("BlobShadowAI", car.transform, typeof(Projector));
		Obj("AILight", car.transform, typeof(Light));
		Sound("largadaRival", car.transform);
		return car;
	}
}
