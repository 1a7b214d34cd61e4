/*
 * Drives the selectCar garage through its car arrows, purchase dialogs, coin store, networking
 * panel and back key. It checks the car details shown, the saved coins and ownership, and which
 * panels are open. Tests that need coins set them after the TestGame constructor and then load
 * selectCar, so the garage reads them. The other tests start from the fresh save, which has no
 * coins and only the starting car owned.
 */
using UnityEngine;
using Xunit;
using static TestGame;

public class GarageTests
{
	[Fact]
	public void TheGarageShowsTheSelectedCar()
	{
		new TestGame("selectCar").Run("wait 0.2");
		Assert.Equal("500 Albarth", Text("CarName"));
		// The power bar shows the car's power out of 1000, here 160.
		Assert.Equal(160 / 1000f, Get<UISlider>("powerBar").sliderValue, 3);
		Assert.Equal("Front", Text("Traction"));
		Assert.Equal("u$s 1,00", Text("CostLabel"));
		Assert.True(Clickable("ButtonTunning"));
		Assert.NotNull(GameObject.Find("BotonGoRaceCar"));
		Assert.Null(GameObject.Find("BotonBuyCar"));
		Assert.Null(GameObject.Find("bloqueado"));
	}

	[Fact]
	public void ArrowsStepThroughTheFiveCarsWhileEnabled()
	{
		// Left from the starting car shows the unowned 911GT3, so the buy button and the price
		// panel appear.
		var game = new TestGame("selectCar").Run("click ButtonArrowLeft", "wait 0.2");
		Assert.Equal("Corsche 9.11", Text("CarName"));
		Assert.NotNull(GameObject.Find("BotonBuyCar"));
		Assert.True(Open("PanelPrice"));
		game.Run("click ButtonArrowRight", "click ButtonArrowRight", "wait 0.2");
		Assert.Equal("Cuper Hot S", Text("CarName"));
		// With the buy dialog open the arrows do nothing, so the car shown does not change.
		game.Run("click BotonBuyCar", "click ButtonArrowRight", "wait 0.2");
		Assert.Equal("Cuper Hot S", Text("CarName"));
	}

	[Fact]
	public void BuyingACarTakesItsPriceFromTheCoins()
	{
		var game = new TestGame();
		PlayerPrefs.SetInt("coins", 10);
		// Right of the starting car is the MiniCooper, and 10 coins less its price leave 7.
		game.Run("load selectCar", "click ButtonArrowRight", "wait 0.2", "click BotonBuyCar");
		Assert.True(Open("PanelSure"));
		game.Run("click ButtonBuySure", "wait 0.2");
		Assert.Equal(7, PlayerPrefs.GetInt("coins"));
		Assert.Equal("yes", PlayerPrefs.GetString("MiniCooperOwned"));
		Assert.Equal("MiniCooper", PlayerPrefs.GetString("selectedCar"));
		Assert.True(Open("PanelPurchased"));
		// The purchased notice closes by itself within a second, and the car panel returns.
		game.Run("wait 1");
		Assert.False(Open("PanelPurchased"));
		Assert.True(Open("PanelCars"));
		Assert.Null(GameObject.Find("bloqueado"));
		Assert.NotNull(GameObject.Find("BotonGoRaceCar"));
	}

	[Fact]
	public void WithoutEnoughCoinsNothingIsBought()
	{
		var game = new TestGame("selectCar").Run("click ButtonArrowLeft", "wait 0.2", "click BotonBuyCar", "click ButtonBuySure");
		Assert.True(Open("PanelNotEnough"));
		Assert.Equal("no", PlayerPrefs.GetString("911GT3Owned"));
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		game.Run("click ButtonGetNotEnough");
		Assert.True(Open("PanelGetCoins"));
		// The store buttons change no coins here, and without a connection restore leaves the
		// panel open.
		game.Run("click Button4000coins", "click ButtonRestorePurchases");
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.True(Open("PanelGetCoins"));
		game.Run("click ButtonCloseGetCoins");
		Assert.False(Open("PanelGetCoins"));
		Assert.True(Open("PanelCars"));
	}

	[Fact]
	public void CancelClosesTheSurePanelBackToTheCar()
	{
		new TestGame("selectCar").Run("click ButtonArrowLeft", "wait 0.2", "click BotonBuyCar", "click ButtonBuyCancel");
		Assert.False(Open("PanelSure"));
		Assert.True(Open("Panel"));
		Assert.True(Clickable("ButtonArrowLeft"));
	}

	[Fact]
	public void RestoreClosesTheCoinsPanelOnlyWithAConnection()
	{
		var game = new TestGame("selectCar").Run("click ButtonArrowLeft", "wait 0.2", "click BotonBuyCar", "click ButtonBuySure", "click ButtonGetNotEnough");
		// Forcing internetAvailable lets restore close the panel and log that nothing was
		// restored.
		Get<CheckForInternet>("Main Camera").internetAvailable = true;
		game.Run("click ButtonRestorePurchases");
		Assert.False(Open("PanelGetCoins"));
		Assert.Contains(Debug.Lines, l => l.Contains("nothing restored"));
	}

	[Fact]
	public void TheConnectionCheckAsksTheSetAddress()
	{
		var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		listener.Start();
		// Reachable takes a host:port string, and a listener on a free loopback port makes it
		// true; a null address gives false.
		Assert.True(CheckForInternet.Reachable("localhost:" + ((System.Net.IPEndPoint)listener.LocalEndpoint).Port));
		listener.Stop();
		Assert.False(CheckForInternet.Reachable(null));
		// The garage runs its own check at load and saves no connection.
		new TestGame("selectCar");
		Assert.Equal("no", PlayerPrefs.GetString("internet"));
	}

	[Fact]
	public void NetworkingOpensAloneAndASecondClickBringsTheCarBack()
	{
		var game = new TestGame("selectCar").Run("click ButtonNetworking");
		Assert.True(Open("PanelNetworking"));
		Assert.False(Open("PanelCars"));
		// The second click brings back the car and header panels, which show the starting car.
		game.Run("click ButtonNetworking", "wait 1");
		Assert.Equal("selectCar", Application.loadedLevelName);
		Assert.False(Open("PanelNetworking"));
		Assert.True(Open("PanelCars"));
		Assert.True(Open("PanelHeader"));
		Assert.Equal("500 Albarth", Text("CarName"));
	}

	[Fact]
	public void TheRaceTakesTheOwnedCarTheGarageShows()
	{
		var game = new TestGame();
		PlayerPrefs.SetInt("coins", 10);
		game.Run("load selectCar", "click ButtonArrowRight", "wait 0.2", "click BotonBuyCar", "click ButtonBuySure", "wait 1");
		// The next car is unowned, so selectedCar stays MiniCooper.
		game.Run("click ButtonArrowRight", "wait 0.2");
		Assert.Equal("MiniCooper", PlayerPrefs.GetString("selectedCar"));
		// Two steps left return to the starting car. The race then spawns with motorMax 8, the
		// untuned value RaceTests expects for that car.
		game.Run("click ButtonArrowLeft", "click ButtonArrowLeft", "wait 0.2", "click BotonGoRaceCar", "wait 0.2", "click ButtonLevel1", "click ButtonRace", "wait 1");
		Assert.Equal(8, Get<CarControl>("Player").motorMax, 3);
	}

	[Fact]
	public void BackClosesTheTopDialogElseLeavesTheGarage()
	{
		// Escape closes the tuning panel first, and the quit button only leads out to mainMenu
		// when confirmed.
		var game = new TestGame("selectCar").Run("click ButtonTunning", "key Escape");
		Assert.False(Open("PanelTunning"));
		Assert.True(Open("PanelCars"));
		game.Run("click ButtonQuit");
		Assert.True(Open("PanelQuit"));
		Assert.False(Open("PanelCars"));
		game.Run("click ButtonQuitCancel", "wait 0.2");
		Assert.False(Open("PanelQuit"));
		Assert.True(Open("PanelCars"));
		game.Run("click ButtonQuit", "click ButtonQuitSure", "wait 0.5");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void AfterARaceTheGarageOpensTheSeasons()
	{
		var game = new TestGame();
		PlayerPrefs.SetString("SelectChallenge", "yes");
		// The SelectChallenge flag opens the seasons directly and is reset, so the next visit
		// shows the cars.
		game.Run("load selectCar", "wait 0.3");
		Assert.True(Open("PanelSeasson1"));
		Assert.False(Open("PanelCars"));
		Assert.Equal("no", PlayerPrefs.GetString("SelectChallenge"));
	}
}
