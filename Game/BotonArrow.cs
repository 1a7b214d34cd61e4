using UnityEngine;

/// <summary>
/// Browse arrow of the garage: steps the shown car through the five cars, in the order that
/// cargaPlayerPref seeds them, and refreshes the car data. step is -1 on the left arrow and 1 on
/// the right one.
/// </summary>
[System.Serializable]
public class BotonArrow : MonoBehaviour
{
	public static readonly string[] cars = { "500abarth", "MiniCooper", "BMW135i", "Fiesta", "911GT3" };
	public int step = 1;
	public SelectCarCamera selectCarCamera;
	public CarsData carsData;

	public virtual void OnClick()
	{
		int index = System.Array.IndexOf(cars, selectCarCamera.selectedCar);
		selectCarCamera.selectedCar = cars[(index + step + cars.Length) % cars.Length];
		// An owned car, the only kind that shows Go race, becomes the one the race loads.
		if (PlayerPrefs.GetString(selectCarCamera.selectedCar + "Owned") == "yes")
		{
			PlayerPrefs.SetString("selectedCar", selectCarCamera.selectedCar);
			PlayerPrefs.Save();
		}
		StartCoroutine(carsData.Refresh());
	}

	public virtual void Main()
	{
		selectCarCamera = (SelectCarCamera)GameObject.Find("Main Camera").GetComponent(typeof(SelectCarCamera));
		carsData = (CarsData)GameObject.Find("Main Camera").GetComponent(typeof(CarsData));
	}
}
