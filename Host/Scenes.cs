// The scene list in build order, each scene built in code as the engine would load it, and the
// prefabs that Resources.Load gives.
using System;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	public static readonly string[] Names = { "boot", "mainMenu", "selectCar", "pruebaterreno3ds", "zarate" };

	public static void Register()
	{
		if (Engine.SceneNames.Count > 0) return;
		Engine.SceneNames.AddRange(Names);
		Action[] builders = { Boot, MainMenu, Garage, () => Race("JRTen"), () => Race("Zarate") };
		for (int i = 0; i < Names.Length; i++) Engine.Builders[Names[i]] = builders[i];
		Prefabs();
	}

	/// <summary>Every scene holds the ad manager; only the first one survives the scene loads.</summary>
	static void AdManager()
	{
		Obj("ZenreRaSDKManager").Add<ZenreRaSDKManager>(m => m.productID = "racing-game");
		Obj("ZenreRaSDKScreen", null, typeof(ZenreRaSDKScreenScript));
	}

	static void Boot()
	{
		Camera("Main Camera", null, true).tag = "MainCamera";
		Obj("cargaPlayerPref", null, typeof(cargaPlayerPref));
		AdManager();
	}
}
