/*
 * Opens the tuning screen for the car shown in the car camera. It stores the selection in
 * PlayerPrefs, closes the car buttons and panels, and refreshes the camera view before opening the
 * tuning panel.
 */
using UnityEngine;

[System.Serializable]
public class BotonTunning : MonoBehaviour
{
	public PanelsManager panelsManager;
	public SelectCarCamera selectCarCamera;
	public CarsData carsData;
	
	public virtual void OnClick()
	{
		// Saved under selectedCar and written out by Save, so the choice is kept when the scene
		// changes.
		PlayerPrefs.SetString("selectedCar", selectCarCamera.selectedCar);
		PlayerPrefs.Save();
		

		panelsManager.CloseBotonGoRaceCar();
		panelsManager.CloseBotonBuyCar();
		
		selectCarCamera.Refresh();

		panelsManager.ClosePanelCars();
		panelsManager.ClosePanel();
		
		
		panelsManager.OpenPanelTunning();
		
	}	//OnClick
	
	public virtual void Main ()
	{
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		selectCarCamera = (SelectCarCamera)GameObject.Find("Main Camera").GetComponent(typeof(SelectCarCamera));
		carsData = (CarsData)GameObject.Find("Main Camera").GetComponent(typeof(CarsData));
	}
}
