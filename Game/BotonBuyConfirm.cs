/*
 * Handles the buy confirmation for the selected car. Refresh copies the price and coin count, and
 * OnClick compares them, then either saves the purchase to PlayerPrefs or shows the not-enough
 * panel. Main looks up the collaborators on "Main Camera" and the "bloqueado" object, so it must
 * run first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonBuyConfirm : MonoBehaviour {

	public CarsData carsData;
	public SelectCarCamera selectCarCamera;
	public PanelsManager panelsManager;

	public int cost;
	public int coins;

	public GameObject blocked;

	/// <summary>
	/// This is an iterator, so its body runs only when started as a coroutine, and it uses cost and
	/// coins as Refresh last set them.
	/// </summary>
	public IEnumerator OnClick() {

		if ( cost <= coins ) {
		
			// Example: cost 6 and coins 10 stores 4; equal values still buy and store 0.
			PlayerPrefs.SetInt("coins", (coins - cost));
			
			PlayerPrefs.SetString(carsData.selectedCar + "Owned", "yes");
			PlayerPrefs.SetString("selectedCar", carsData.selectedCar);	
			PlayerPrefs.Save();

			selectCarCamera.Refresh();

			panelsManager.ClosePanelSure();
			panelsManager.OpenPanelPurchased();

		
			yield return new WaitForSeconds(0.8f);
			selectCarCamera.Refresh();

			// This is not awaited, so the panel changes below run straight away.
			StartCoroutine(carsData.Refresh());

			panelsManager.ClosePanelPurchased();
			panelsManager.OpenPanelPrice();
			panelsManager.OpenPanelCars();
			panelsManager.OpenPanel();
			panelsManager.OpenPanelHeader();

			blocked.SetActive(false);



		} else {
			
			panelsManager.ClosePanelSure();
			panelsManager.OpenPanelNotEnough();
		
		}
	
	}
	
	public void Refresh() {
	
		// The stored price is text such as "u$s 6" or "u$s 1,00"; its number is the cost.
		cost = (int) float.Parse(carsData.cost.Replace("u$s", "").Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
		coins = selectCarCamera.coins;
	
	}
	
	public void Main() {

		carsData = (CarsData) GameObject.Find("Main Camera").GetComponent(typeof(CarsData));
		selectCarCamera = (SelectCarCamera) GameObject.Find("Main Camera").GetComponent(typeof(SelectCarCamera));
		panelsManager = (PanelsManager) GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		blocked = GameObject.Find ("bloqueado");
		
	}
	
	
	

}
