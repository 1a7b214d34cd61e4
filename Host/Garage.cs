// The garage scene ("selectCar"): browse and buy cars, tune them, pick a challenge, the lobby.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Each entry is a button name and an item joined by a colon: the name also serves as the
	/// caption, and the item goes to ButtonItem.item. Sorted as strings, the names keep the list's
	/// order, because "8Suspension" sorts before "90Springs".
	/// </summary>
	static readonly string[] Parts = { "1Nitro:nitro", "2Turbo:turbo", "3ECU:ecu", "4Camshaft:camshaft", "5Exhaust:exhaust", "6Pistons:pistons",
		"7Flywheel:flywheel", "8Suspension:suspension", "90Springs:springs", "91Brakes:brakes", "92Tires:tires", "93Traction:traction",
		"94Shield:shield", "95Lighten:lighten", "96ABS:abs", "97ESP:esp", "98TC:tc" };

	/// <summary>
	/// One camera object carries the garage's controllers, and most buttons send their messages to
	/// it.
	/// </summary>
	static void Garage()
	{
		GameObject camera = Camera("Main Camera", null, true);
		camera.tag = "MainCamera";
		camera.Add<SelectCarCamera>();
		camera.Add<PanelsManager>();
		// CarsData's four max fields are set as the component is added.
		camera.Add<CarsData>(c => { c.maxPower = 1000; c.maxVelMax = 20; c.maxAccel = 11; c.maxBrake = 55; });
		camera.Add<CheckForInternet>();
		camera.Add<LevelsControl>();
		camera.Add<ChallengesControl>();
		camera.Add<MainMenuControl>();

		Transform header = Panel("PanelHeader").transform;
		// Kept so the cancel buttons below can send it OnClick and so act like Back.
		GameObject back = Button("ButtonBack", header, "Back", typeof(botonBackGarage));
		Button("ButtonQuit", header, "Quit", typeof(BotonQuitSelectCar));
		Button("ButtonNetworking", header, "Networking", typeof(BotonNetworking));

		Transform panel = Panel("Panel").transform;
		// The two arrows differ only in step: -1 on the left, +1 on the right.
		Button<BotonArrow>("ButtonArrowLeft", panel, "<", a => a.step = -1);
		Button<BotonArrow>("ButtonArrowRight", panel, ">", a => a.step = 1);
		Transform cars = Panel("PanelCars").transform;
		Label("CarName", cars);
		foreach (string bar in new[] { "powerBar", "VelMaxBar", "AccelBar", "BrakeBar" }) Obj(bar, cars, typeof(UISlider));
		foreach (string aid in new[] { "Traction", "ABS", "ESP", "TC", "Nitro" }) Label(aid, cars);
		Button("ButtonTunning", cars, "Tuning", typeof(BotonTunning));
		Sprite("tool", cars, "tool");
		Sprite("bloqueado", cars, "lock");
		Button("ButtonSelect", cars, "Select");
		Button("ButtonBuy", cars, "Buy");
		GameObject buyCar = Button("BotonBuyCar", cars, "Buy car");
		Button("BotonGoRaceCar", cars, "Go race").Sends(camera, "StartSessions");
		Label("CostLabel", Panel("PanelPrice").transform);

		GameObject sure = Panel("PanelSure");
		Button("ButtonBuyCancel", sure.transform, "Cancel").Sends(back, "OnClick");
		GameObject buySure = Button("ButtonBuySure", sure.transform, "Buy", typeof(BotonBuyConfirm));
		// The buy button asks the confirm button to read the price and coins first, then opens the sure panel.
		buyCar.Sends(buySure, "Refresh").Sends(camera, "ClosePanel").Sends(camera, "ClosePanelCars").Sends(camera, "OpenPanelSure");
		Panel("PanelPurchased").Off();
		GameObject notEnough = Panel("PanelNotEnough");
		Button("ButtonCancelNotEnough", notEnough.transform, "Cancel").Sends(back, "OnClick");
		// Get coins swaps the not-enough panel for the coin packs.
		Button("ButtonGetNotEnough", notEnough.transform, "Get coins").Sends(camera, "ClosePanelNotEnough").Sends(camera, "OpenPanelGetCoins");
		GameObject quit = Panel("PanelQuit");
		Button("ButtonQuitCancel", quit.transform, "Cancel").Sends(back, "OnClick");
		// Leaving sends RetardedLink to the Back button, not OnClick.
		Button("ButtonQuitSure", quit.transform, "Leave").Sends(back, "RetardedLink");

		Transform tuning = Panel("PanelTunning").transform;
		Obj("FiltroCameraTunning", tuning, typeof(UIDragPanelContents));
		Transform clipped = Panel("PanelClipped", tuning).transform;
		// The foreach variable is new on each pass, so each button's lambda keeps its own part;
		// the entry "94Shield:shield" makes button 94Shield with item shield.
		foreach (string part in Parts) Button<ButtonItem>(part.Split(':')[0], clipped, part.Split(':')[0], b => b.item = part.Split(':')[1]);

		GameObject items = Panel("PanelItems");
		// PanelItems gets one price field per part and stage; parts such as pistons or flywheel
		// get only a stage 1 value here.
		items.Add<PanelItems>(p =>
		{
			p.nitroStage1Price = 2000; p.nitroStage2Price = 4000; p.nitroStage3Price = 6000;
			p.turboStage1Price = 3000; p.turboStage2Price = 6000; p.turboStage3Price = 9000;
			p.pistonsStage1Price = 2500; p.flywheelStage1Price = 1500; p.ecuStage1Price = 2000;
			p.exhaustStage1Price = 1000; p.exhaustStage2Price = 2000; p.exhaustStage3Price = 3000;
			p.tiresStage1Price = 1000; p.tiresStage2Price = 2000; p.tractionStage1Price = 5000;
			p.shieldStage1Price = 1000; p.shieldStage2Price = 2000; p.shieldStage3Price = 3000;
			p.lighteningStage1Price = 1000; p.lighteningStage2Price = 2000; p.lighteningStage3Price = 3000;
			p.suspensionHeightStage1Price = 800; p.supensionStiffnessStage1Price = 800;
			p.brakesStage1Price = 1000; p.brakesStage2Price = 2000; p.camshaftStage1Price = 2000; p.camshaftStage2Price = 4000;
			p.absStage1Price = 1500; p.espStage1Price = 1500; p.tcStage1Price = 1500;
		});
		Sprite("SpriteItem", items.transform);
		Label("LabelDescription", items.transform);
		Label("LabelImprovement1", items.transform);
		Label("LabelImprovement2", items.transform).Add<UIAnchor>();
		Label("LabelImprovement3", items.transform);
		Obj("filtroCamera1", items.transform, typeof(UIAnchor));
		Obj("filtroCamera2", items.transform, typeof(UIAnchor));
		// The three stage panels share one layout and differ only by suffix. Only stage 2 gets the
		// On/Off button, and each panel is switched off once it is built.
		for (int stage = 1; stage <= 3; stage++)
		{
			Transform panelStage = Panel("PanelStage" + stage, items.transform).transform;
			foreach (string label in new[] { "LabelTitulo", "LabelStatus", "LabelCost" }) Label(label + stage, panelStage);
			Label("LabelPrice" + stage, panelStage, "Price");
			Sprite("StatusLogo" + stage, panelStage);
			Sprite("CoinPrice" + stage, panelStage, "coin");
			Button("ButtonBuyStage" + stage, panelStage, "Buy", typeof(BotonBuyTunning));
			if (stage == 2) Button("ButtonON", panelStage, "On/Off", typeof(BotonON));
			panelStage.gameObject.Off();
		}
		items.Off();
		GameObject sureTuning = Panel("PanelSureTunning");
		Button("ButtonBuyTunningSure", sureTuning.transform, "Buy", typeof(BotonBuyConfirmTunning));
		Button("ButtonBuyTunningCancel", sureTuning.transform, "Cancel").Sends(back, "OnClick");
		sureTuning.Off();
		GameObject notPistons = Panel("PanelNotPistons");
		Button("ButtonCloseNotPistons", notPistons.transform, "Close", typeof(ButtonCloseNotPistons));
		Button("ButtonGetPistons", notPistons.transform, "Get pistons", typeof(ButtonGetPistons));
		notPistons.Off();
		GameObject needStage = Panel("PanelNeedStage");
		// The need-stage panel reuses the not-pistons close behaviour.
		Button("ButtonCloseNeedStage", needStage.transform, "Close", typeof(ButtonCloseNotPistons));
		needStage.Off();

		// The coin packs are purchases of the billing service, which answers unpaid.
		GameObject getCoins = Panel("PanelGetCoins");
		// Gives names such as Button4000coins and captions such as "4000 coins".
		foreach (int pack in new[] { 4000, 10000, 17000, 25000, 50000, 100000 }) Button("Button" + pack + "coins", getCoins.transform, pack + " coins");
		Button("ButtonCloseGetCoins", getCoins.transform, "Close").Sends(back, "OnClick");
		getCoins.Off();
		Button("ButtonRestorePurchases", getCoins.transform, "Restore purchases", typeof(BotonRestorePurchases));
		Panel("PanelWait").Off();

		// Three seasons of eight levels each: season s holds levels 8s - 7 to 8s, which gives 1 to
		// 8, 9 to 16 and 17 to 24.
		for (int season = 1; season <= 3; season++)
		{
			GameObject panelSeason = Panel("PanelSeasson" + season);
			for (int level = season * 8 - 7; level <= season * 8; level++)
			{
				GameObject button = Button("ButtonLevel" + level, panelSeason.transform, "");
				// Each level button starts locked: its label is hidden, its background is set to
				// LevelButtonLocked, and a Stars_0 sprite is added under it and handed to
				// BotonLevel.
				button.Add<BotonLevel>(b =>
				{
					b.levelNumber = level;
					b.botonSprite = button.GetComponentInChildren<UISprite>();
					b.botonLabel = button.GetComponentInChildren<UILabel>();
					b.botonLabel.enabled = false;
					b.botonSprite.spriteName = "LevelButtonLocked";
					b.statusLevelSprite = Sprite("Stars", button.transform, "Stars_0").GetComponent<UISprite>();
				});
			}
			// Only the first season panel gets an unlock-all button.
			if (season == 1) Button("ButtonUnlockAllLevels", panelSeason.transform, "Unlock all levels");
			panelSeason.Off();
		}
		GameObject goRace = Panel("PanelGoRace");
		Sprite("CircuitoSprite", goRace.transform);
		foreach (string label in new[] { "LabelChallengeNro", "LabelCircuit", "LabelRaceType", "LabelLaps", "LabelGoal", "LabelOpponent", "LabelReward" }) Label(label, goRace.transform);
		// Race loads pruebaterreno3ds, the scene that Race builds for the JRTen circuit.
		Button<LoadSceneJava>("ButtonRace", goRace.transform, "Race", l => l.scene = "pruebaterreno3ds");
		goRace.Off();
		Panel("PanelLoading").Off();
		GameObject credits = Panel("PanelCredits");
		foreach (string studio in new[] { "Cytelio", "Ixberel", "Jallabex" })
			Button<BotonWebLink>("ButtonWeb" + studio, credits.transform, studio, b => b.url = "http://www." + studio.ToLowerInvariant() + ".com");
		credits.Off();

		GameObject lobby = Panel("PanelNetworking");
		GameObject create = Button("ButtonCreateGame", lobby.transform, "Create game", typeof(CreateMasterServer));
		// Submitting either field calls a method on the Create game button, OnSubmitName or
		// OnSubmitComments.
		Obj("InputGameName", lobby.transform).Add<UIInput>(i => { i.eventReceiver = create; i.functionName = "OnSubmitName"; });
		Obj("InputGameComments", lobby.transform).Add<UIInput>(i => { i.eventReceiver = create; i.functionName = "OnSubmitComments"; });
		Obj("HostList", lobby.transform, typeof(ConnectToHost));
		// The spawn sits one metre above the origin and takes its player from
		// Engine.Prefabs["MultiplayerCar"], the bare car that Prefabs registers.
		Obj("MultiplayerSpawn", lobby.transform).At(0, 1, 0).Add<LoadMultiplayer>(l => l.playerPrefab = Engine.Prefabs["MultiplayerCar"].transform);
		// The lobby is hidden by its UIPanel alone, which Commands.Show treats as hiding
		// everything under it.
		lobby.GetComponent<UIPanel>().enabled = false;

		Obj("RevMobGO", null, typeof(RevMobSampleAppJavaScript));
		AdManager();
	}
}
