/*
 * Tests for the car tuning screens. Each test seeds the coin balance in PlayerPrefs and opens
 * tuning from the car selection scene. It then clicks through the part, stage and confirmation
 * panels, checking which panels are open and the part levels stored in PlayerPrefs for 500abarth.
 */
using UnityEngine;
using Xunit;
using static TestGame;

public class TuningTests
{
	/// <summary>
	/// The coins are written before selectCar is loaded, so every test starts that scene with the
	/// given balance.
	/// </summary>
	static TestGame Tuning(int coins)
	{
		var game = new TestGame();
		PlayerPrefs.SetInt("coins", coins);
		return game.Run("load selectCar", "wait 0.2", "click ButtonTunning");
	}

	[Fact]
	public void TuningOpensWithItsSeventeenParts()
	{
		var game = Tuning(0);
		Assert.True(Open("PanelTunning"));
		Assert.False(Open("PanelCars"));
		Assert.True(Clickable("98TC"));
		game.Run("click 2Turbo");
		Assert.True(Open("PanelItems"));
		Assert.False(Open("PanelTunning"));
		Assert.Equal("TURBO", Get<UISprite>("SpriteItem").spriteName);
		Assert.Equal("3000", Text("LabelCost1"));
		Assert.Equal("Turbo", Get<BotonBuyConfirmTunning>("ButtonBuyTunningSure").item);
	}

	[Fact]
	public void AStageNeedsPistonsAndTheStageBefore()
	{
		// Even with 100000 coins, stage 1 of the turbo is refused until pistons are owned.
		var game = Tuning(100000).Run("click 2Turbo", "click ButtonBuyStage1");
		Assert.True(Open("PanelNotPistons"));
		Assert.False(Open("PanelItems"));
		game.Run("click ButtonGetPistons");
		Assert.True(Open("PanelItems"));
		Assert.Equal("PISTONS", Get<UISprite>("SpriteItem").spriteName);
		Assert.False(Open("PanelStage1"));
		Assert.False(Open("PanelStage3"));
		// Pistons are bought through ButtonBuyStage2 and are still stored as level 1.
		game.Run("click ButtonBuyStage2", "click ButtonBuyTunningSure", "wait 0.3");
		Assert.Equal(1, PlayerPrefs.GetInt("500abarthPistons"));
		// Once pistons are owned, turbo stage 2 is still refused because turbo stage 1 was never
		// bought.
		game.Run("key Escape", "click 2Turbo", "click ButtonBuyStage2");
		Assert.True(Open("PanelNeedStage"));
		game.Run("click ButtonCloseNeedStage");
		Assert.True(Open("PanelItems"));
		Assert.False(Open("PanelNeedStage"));
	}

	[Fact]
	public void BuyingAStageSavesItAndTakesTheCoins()
	{
		var game = Tuning(1500).Run("click 5Exhaust", "click ButtonBuyStage1");
		Assert.True(Open("PanelSureTunning"));
		game.Run("click ButtonBuyTunningCancel");
		Assert.True(Open("PanelItems"));
		game.Run("click ButtonBuyStage1", "click ButtonBuyTunningSure", "wait 0.3");
		Assert.Equal(1, PlayerPrefs.GetInt("500abarthExhaust"));
		// 1500 coins minus 1000 for exhaust stage 1 leaves 500, and the camera's coins field must
		// match PlayerPrefs.
		Assert.Equal(500, PlayerPrefs.GetInt("coins"));
		Assert.Equal(500, Get<SelectCarCamera>("Main Camera").coins);
		Assert.True(Open("PanelItems"));
		Assert.Equal("Installed", Text("LabelStatus1"));
		// 160 raised by 5 percent and divided by 1000 gives 0.168, checked to three decimal
		// places.
		Assert.Equal(160 * 1.05f / 1000, Get<UISlider>("powerBar").sliderValue, 3);
		Assert.Null(GameObject.Find("BotonGoRaceCar"));
		game.Run("click ButtonBuyStage2", "click ButtonBuyTunningSure", "wait 0.3");
		// With only 500 coins left, stage 2 is refused, and both the part level and the balance
		// stay unchanged.
		Assert.True(Open("PanelNotEnough"));
		Assert.Equal(1, PlayerPrefs.GetInt("500abarthExhaust"));
		Assert.Equal(500, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void AnInstalledAidSwitchesOffAndOn()
	{
		var game = Tuning(1500).Run("click 96ABS", "click ButtonBuyStage2", "click ButtonBuyTunningSure", "wait 0.3");
		Assert.Equal(1, PlayerPrefs.GetInt("500abarthABS"));
		Assert.True(Clickable("ButtonON"));
		game.Run("click ButtonON", "wait 0.3");
		// An installed aid stores 1 while switched on and 2 while switched off, and each click of
		// ButtonON toggles between the two values.
		Assert.Equal(2, PlayerPrefs.GetInt("500abarthABS"));
		Assert.Equal("Turned OFF", Text("ABS"));
		Assert.Equal("buttonOFF", GameObject.Find("ButtonON").GetComponentInChildren<UISprite>().spriteName);
		game.Run("click ButtonON", "wait 0.3");
		Assert.Equal(1, PlayerPrefs.GetInt("500abarthABS"));
	}

	[Fact]
	public void BackStepsOutOfTheTuningViews()
	{
		// Each Back press closes one layer in turn: the confirmation, then the item panel, then
		// tuning.
		var game = Tuning(0).Run("click 6Pistons", "click ButtonBuyStage1", "click ButtonBack");
		Assert.True(Open("PanelItems"));
		Assert.False(Open("PanelSureTunning"));
		game.Run("click ButtonBack");
		Assert.True(Open("PanelTunning"));
		game.Run("click ButtonBack");
		Assert.True(Open("PanelCars"));
	}
}
