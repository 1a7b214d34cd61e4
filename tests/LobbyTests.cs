/*
 * Hosts a networked game from the networking panel of the garage, then checks the server listing
 * drawn through GUI and the car spawned for a connecting peer.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class LobbyTests
{
	[Fact]
	public void AHostedGameIsListedAndAPeerSpawnsOnConnect()
	{
		var game = new TestGame("selectCar").Run("click ButtonNetworking", "type InputGameName Friday race", "type InputGameComments bring snacks",
			"click ButtonCreateGame", "wait 0.1");
		Assert.True(Network.isServer);
		Assert.Equal(new[] { "Friday race 1 / 2", "[127.0.0.1:25002 ]", "bring snacks", "[Connect]", "--" }, GUI.Drawn);
		game.Run("gui Connect");
		Assert.Contains("Using Nat punchthrough to connect to host", Debug.Lines);
		Assert.Single(Engine.Scene, g => g.name == "MultiplayerCar(Clone)" && g.transform.position == GameObject.Find("MultiplayerSpawn").transform.position);
	}

	[Fact]
	public void NothingSubmittedRegistersEmptyNames()
	{
		new TestGame("selectCar").Run("click ButtonCreateGame", "wait 0.1");
		// Empty name and comment fields still register, which leaves a blank name and a blank
		// comment line in the listing.
		Assert.Equal(new[] { " 1 / 2", "[127.0.0.1:25002 ]", "", "[Connect]", "--" }, GUI.Drawn);
	}
}
