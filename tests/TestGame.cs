// Plays the game through the start's own scenes and typed commands, on a fresh save.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TestGame
{
	public readonly StringWriter Output = new StringWriter();
	readonly Commands commands;

	/// <summary>A first launch: the boot scene seeds the save; then the given scene, if any, is loaded.</summary>
	public TestGame(string scene = null)
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		PlayerPrefs.FilePath = Path.GetTempFileName();
		Debug.Lines.Clear();
		Scenes.Register();
		commands = new Commands(Output);
		commands.Start();
		Run("wait 10");
		if (scene != null) Run("load " + scene);
	}

	public TestGame Run(params string[] lines)
	{
		foreach (string line in lines) commands.Run(line);
		return this;
	}

	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	public static string Text(string name) { return Get<UILabel>(name).text; }
	public static bool Open(string name) { return Get<UIPanel>(name).enabled; }
	public static bool Clickable(string name) { return Get<BoxCollider>(name).enabled; }
}
