/*
 * Opens the quit panel from whichever screen is showing, after closing that screen. The checks run
 * in a fixed order and only the first enabled panel is handled, so if two are enabled at once, the
 * later one in the chain stays open. While the wait panel is enabled, the click does nothing. When
 * none of the checked panels is enabled, the garage car view is treated as current and its panels
 * and buttons are closed.
 */
using UnityEngine;

[System.Serializable]
public class BotonQuitSelectCar : MonoBehaviour {

	public PanelsManager panelsManager;

	public void  OnClick () {


		if(panelsManager.panelTunning.enabled){
			
			panelsManager.ClosePanelTunning();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		
		else if(panelsManager.panelGetCoins.enabled){
			
			
			panelsManager.ClosePanelGetCoins();
			panelsManager.OpenPanelQuit();

			
			
			
		}
		
		else if(panelsManager.panelNetworking.enabled){
			
	
			panelsManager.ClosePanelNetworking();
			panelsManager.OpenPanelQuit();

			
		}
		else if(panelsManager.panelGoRace.enabled){
			
			
			panelsManager.ClosePanelGoRace();
			panelsManager.OpenPanelQuit();
			
		}
		else if(panelsManager.panelSeasson1.enabled){
			
			
			panelsManager.ClosePanelSeassons();
			panelsManager.OpenPanelQuit();
			
		}
		
		else if(panelsManager.panelWait.enabled){
			
	
			
		}
		
		else if(panelsManager.panelItems.enabled){
			
			
			// Unlike the other branches, this one also closes all three stage panels.
			panelsManager.ClosePanelItems();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			panelsManager.ClosePanelStage1();
			panelsManager.ClosePanelStage2();
			panelsManager.ClosePanelStage3();
			
		}
		
		
		else if(panelsManager.panelSureTunning.enabled){
			
			
			panelsManager.ClosePanelSureTunning();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		
		
		
		else if(panelsManager.panelCredits.enabled){
			
			
			panelsManager.ClosePanelCredits();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		
		
		else if(panelsManager.panelNeedStage.enabled){
			
			
			panelsManager.ClosePanelNeedStage();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		
		else if(panelsManager.panelNotPistons.enabled){
			
			
			panelsManager.ClosePanelNotPistons();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		else { 
			// Reached only when no checked panel is enabled. The quit panel opens first, then each
			// car-screen panel and both car buttons are closed.
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanelCars();
			panelsManager.ClosePanelNotEnough();
			panelsManager.ClosePanelPrice();
			panelsManager.ClosePanelPurchased();
			panelsManager.ClosePanelSure();
			panelsManager.ClosePanel();
			panelsManager.CloseBotonGoRaceCar();
			panelsManager.CloseBotonBuyCar();
		
		
		}
		

	}

	public void Main () {

		// Needs an object named "Main Camera" with a PanelsManager component, since every branch
		// calls into this reference.
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));


	}
}
