/*
 * Writes an on or off setting for one driving aid of the selected car to PlayerPrefs when clicked,
 * then refreshes the car data and the item panel. The item string chooses the key suffix ("abs"
 * gives ABS, "esp" gives ESP, "tc" gives TC). The status string chooses the value: "on" stores 2
 * and "off" stores 1. Any other item or status does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonON : MonoBehaviour {

	public string item;
	public string status;
	/// <summary>
	/// Key prefix: with selectedCar "car2" and item "tc", the key written is "car2TC".
	/// </summary>
	public string selectedCar;
	
	public PanelItems panelItems;
	public CarsData carsData;
	public PanelsManager panelsManager;


	
	/// <summary>
	/// Every branch follows the same order. It stores and saves the value, starts carsData.Refresh,
	/// closes the race and buy buttons, and waits 0.2 seconds of scaled time. It then refreshes
	/// panelItems and closes the two buttons again, so they are closed after the item refresh too.
	/// </summary>
	public IEnumerator OnClick(){
		
		if(status == "on"){
			
			
			
			
			if(item == "abs"){
				
				PlayerPrefs.SetInt(selectedCar + "ABS", 2);
				// Save writes the change to disk straight away instead of waiting for the
				// application to quit.
				PlayerPrefs.Save();
				StartCoroutine (carsData.Refresh());
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				yield return new WaitForSeconds (0.2f);
				panelItems.Refresh();
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				
			}
			
			else if(item == "esp"){
				
				PlayerPrefs.SetInt(selectedCar + "ESP", 2);
				PlayerPrefs.Save();
				StartCoroutine (carsData.Refresh());
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				yield return new WaitForSeconds (0.2f);
				panelItems.Refresh();
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				
			}
			
			
			else if(item == "tc"){
				
				PlayerPrefs.SetInt(selectedCar + "TC", 2);
				PlayerPrefs.Save();
				StartCoroutine (carsData.Refresh());
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				yield return new WaitForSeconds (0.2f);
				panelItems.Refresh();
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				
			}
			
			
			
			
		}
		
		
		
		
		else if(status == "off"){
			
			
			if(item == "abs"){
				
				PlayerPrefs.SetInt(selectedCar + "ABS", 1);
				PlayerPrefs.Save();
				StartCoroutine (carsData.Refresh());
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				yield return new WaitForSeconds (0.2f);
				panelItems.Refresh();
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				
				
			}
			
			else if(item == "esp"){
				
				PlayerPrefs.SetInt(selectedCar + "ESP", 1);
				PlayerPrefs.Save();
				StartCoroutine (carsData.Refresh());
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				yield return new WaitForSeconds (0.2f);
				panelItems.Refresh();
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				
				
				
			}
			
			
			else if(item == "tc"){
				
				PlayerPrefs.SetInt(selectedCar + "TC", 1);
				PlayerPrefs.Save();
				StartCoroutine (carsData.Refresh());
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				yield return new WaitForSeconds (0.2f);
				panelItems.Refresh();
				panelsManager.CloseBotonGoRaceCar();
				panelsManager.CloseBotonBuyCar();
				
				
				
			}
			
			
			
			
			
		}




	}


	/// <summary>
	/// Finds PanelItems on the object named "PanelItems", and the other two components on "Main
	/// Camera".
	/// </summary>
	public void Main () {

		panelItems = (PanelItems)GameObject.Find("PanelItems").GetComponent(typeof(PanelItems));
		carsData = (CarsData)GameObject.Find("Main Camera").GetComponent(typeof(CarsData));
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));




	}
}
