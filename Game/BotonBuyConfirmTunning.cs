using UnityEngine;
using System.Collections;

/// <summary>
/// Confirms a tuning stage. PanelItems sets item, the suffix of the saved key; BotonBuyTunning
/// sets the car, the stage and its cost.
/// </summary>
[System.Serializable]
public class BotonBuyConfirmTunning : MonoBehaviour
{
	public string item;
	public string selectedCar;
	public int stage;
	public int cost;
	public PanelsManager panelsManager;
	public PanelItems panelItems;
	public CarsData carsData;
	public SelectCarCamera selectCarCamera;

	/// <summary>
	/// Buys only when the cost is within the saved coins; otherwise nothing is saved and the
	/// not-enough panel opens.
	/// </summary>
	public IEnumerator OnClick()
	{
		int coins = PlayerPrefs.GetInt("coins");
		panelsManager.ClosePanelSureTunning();
		if (cost <= coins)
		{
			PlayerPrefs.SetInt("coins", coins - cost);
			PlayerPrefs.SetInt(selectedCar + item, stage);
			PlayerPrefs.Save();
			selectCarCamera.Refresh();
			StartCoroutine(carsData.Refresh());
			// The items panel reads the levels that the car data refresh loads 0.1 s from now.
			yield return new WaitForSeconds(0.2f);
			panelItems.Refresh();
			panelsManager.CloseBotonGoRaceCar();
			panelsManager.CloseBotonBuyCar();
			panelsManager.OpenPanelItems();
		}
		else
			panelsManager.OpenPanelNotEnough();
	}

	public void Main()
	{
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		panelItems = (PanelItems)GameObject.Find("PanelItems").GetComponent(typeof(PanelItems));
		carsData = (CarsData)GameObject.Find("Main Camera").GetComponent(typeof(CarsData));
		selectCarCamera = (SelectCarCamera)GameObject.Find("Main Camera").GetComponent(typeof(SelectCarCamera));
	}
}
