/*
 * Toggles the networking panel from a single button. When the panel is hidden, the click closes
 * the listed panels and car buttons and then shows it. When it is shown, the click hides it and
 * returns to the garage. Main fills both references by looking up the objects named "Main Camera"
 * and "ButtonBack".
 */
using UnityEngine;

[System.Serializable]
public class BotonNetworking : MonoBehaviour {

	public PanelsManager panelsManager;
	public botonBackGarage botonBackGarage;


	public void OnClick () {



		// The panel's enabled flag alone decides between opening and closing, so each click flips
		// it.
		if (!panelsManager.panelNetworking.enabled){
			
			
			
			panelsManager.CloseBotonGoRaceCar();
			
			panelsManager.CloseBotonBuyCar();
			
			panelsManager.ClosePanelCars();
			
			panelsManager.ClosePanel();
			
			panelsManager.ClosePanelPrice();
			
			panelsManager.ClosePanelNotEnough();
			
			panelsManager.ClosePanelGetCoins();
			
			panelsManager.ClosePanelSure();
			
			panelsManager.ClosePanelSureTunning();
			
			panelsManager.ClosePanelTunning();
			
			panelsManager.ClosePanelNotPistons();
			
			panelsManager.ClosePanelNeedStage();
			
			panelsManager.ClosePanelQuit();
			
			panelsManager.ClosePanelItems();
			
			panelsManager.ClosePanelSeassons();
			
			panelsManager.ClosePanelStage1();
			
			panelsManager.ClosePanelStage2();
			
			panelsManager.ClosePanelStage3();
			
			panelsManager.ClosePanelGoRace();
			
			panelsManager.ClosePanelCredits();
			
			// Opening comes after every close, so among these panels only the networking panel is
			// left shown.
			panelsManager.OpenPanelNetworking();
			
			
			
		}
		
		else {
			
			// Closing goes back through the garage back button so the garage view is restored, not
			// left empty.
			panelsManager.ClosePanelNetworking();
			
			botonBackGarage.Back();
			
		}




	}


	public void Main () {

		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		// Needs an object named "ButtonBack" with the botonBackGarage component, because Back is
		// called on it when the panel closes.
		botonBackGarage = (botonBackGarage)GameObject.Find("ButtonBack").GetComponent(typeof(botonBackGarage));
	
	}

}
