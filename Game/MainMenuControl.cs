/*
 * When the menu starts with SelectChallenge set to "yes", waits 0.1 s and clears and saves the
 * flag so it acts only once. It then closes the car, price and buy panels and opens the seasons
 * panel.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainMenuControl : MonoBehaviour
{
	public PanelsManager panelsManager;

	public void Start()
	{
		if (PlayerPrefs.GetString("SelectChallenge") == "yes")
		{
			StartCoroutine(StartSessions());
		}
	}

	public IEnumerator StartSessions()
	{
		yield return new WaitForSeconds(0.1f);
		PlayerPrefs.SetString("SelectChallenge", "no");
		PlayerPrefs.Save();
		panelsManager.ClosePanelCars();
		panelsManager.ClosePanel();
		panelsManager.ClosePanelPrice();
		panelsManager.CloseBotonBuyCar();
		panelsManager.CloseBotonGoRaceCar();
		panelsManager.OpenPanelSeassons();
	}

	public void Main()
	{
		panelsManager = GetComponent<PanelsManager>();
	}
}
