// The main menu scene.
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// Builds the main menu: a camera with the menu controllers, the header, the status panel, four
	/// main buttons, the season and quit panels, the credits, and music.
	/// </summary>
	static void MainMenu()
	{
		GameObject camera = Camera("Camera", null, true);
		camera.tag = "MainCamera";
		camera.Add<PanelsManagerMainMenu>();
		// The resting heights of the header and buttons.
		camera.Add<MainMenuControlx>(m => { m.alturaGoRace = -0.23f; m.alturaMultiplayer = -0.168f; m.alturaGarage = 0.168f; m.alturaCredits = 0.23f; });
		Obj("Directional light", null, typeof(Light));

		Transform header = Panel("PanelHeader").transform;
		Obj("HeaderTop", header, typeof(UIAnchor));
		Obj("HeaderBottom", header, typeof(UIAnchor));
		// Back and Quit each carry their own script; Quit's cancel button uses
		// BotonCancelQuitMainMenu.
		Button("ButtonBack", header, "Back", typeof(botonBack));
		Button("ButtonQuit", header, "Quit", typeof(BotonQuitMainMenu));
		// The music button holds both the musicOn and musicOff sprites as children.
		Transform music = Button("ButtonMusic", header, "Music", typeof(botonMusic)).transform;
		Sprite("musicOn", music, "musicOn");
		Sprite("musicOff", music, "musicOff");
		Button("ButtonGames", header, "More games", typeof(ButtonGames), typeof(BlinkMoreGames));
		Button<LinkCartel>("ButtonCartel", header, "Billboard", l => l.googleLink = "https://play.google.com/store/apps/developer?id=racing");

		Transform status = Panel("PanelStatus").transform;
		Label("QtyCoins", status);
		Label("QtyXp", status);
		// One small sprite per car, with both its name and its sprite being "mini" plus the car.
		foreach (string car in new[] { "500abarth", "MiniCooper", "BMW135i", "Fiesta" }) Sprite("mini" + car, status, "mini" + car);
		Panel("PanelWhite");

		Transform buttons = Panel("PanelButtons").transform;
		// Its anchor x of -0.23 matches the camera's alturaGoRace.
		Button("ButtonGoRace", buttons, "Go race", typeof(BotonGoRace)).Add<UIAnchor>(a => a.relativeOffset = new Vector2(-0.23f, 0.16f));
		// Loads selectCar, the scene that Garage builds.
		Button<BotonGarage>("ButtonGarage", buttons, "Garage", b => b.scene = "selectCar");
		Button("ButtonMultiplayer", buttons, "Multiplayer", typeof(BotonMultiplayer));
		Button("ButtonCredits", buttons, "Credits", typeof(BotonCredits));

		for (int season = 1; season <= 3; season++)
		{
			Transform panel = Panel("PanelSeasson" + season).transform;
			// Level buttons 1 to 24, each captioned with its number, eight per season panel.
			for (int level = season * 8 - 7; level <= season * 8; level++) Button("ButtonLevel" + level, panel, level.ToString());
		}
		// The season panels and PanelNeedSeasson are left on here, unlike the go-race, quit and
		// credits panels.
		Button("ButtonClose", Panel("PanelNeedSeasson").transform, "Close");
		GameObject goRace = Panel("PanelGoRace");
		Button("ButtonRace", goRace.transform, "Race");
		goRace.Off();

		GameObject quit = Panel("PanelQuit");
		Button("ButtonQuitCancel", quit.transform, "Cancel", typeof(BotonCancelQuitMainMenu));
		Button("ButtonQuitSure", quit.transform, "Quit");
		quit.Off();

		GameObject credits = Panel("PanelCredits");
		Label("LabelCreditsText", credits.transform, "A racing game");
		Label("LabelMultiplayerText", credits.transform, "Multiplayer: host or join a game from the garage's networking panel");
		foreach (string studio in new[] { "Cytelio", "Ixberel", "Jallabex" })
			Button<BotonWebLink>("ButtonWeb" + studio, credits.transform, studio, b => b.url = "http://www." + studio.ToLowerInvariant() + ".com");
		credits.Off();

		// The music source and its player script share one object.
		Obj("CatoLoop", null, typeof(AudioSource), typeof(musicPLay));
		Obj("RevMobGO", null, typeof(RevMobSampleAppJavaScript));
		AdManager();
	}
}
