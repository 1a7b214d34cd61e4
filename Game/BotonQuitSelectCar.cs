using UnityEngine;

[System.Serializable]
public class BotonQuitSelectCar : MonoBehaviour {

	public PanelsManager panelsManager;

	public void  OnClick () {

		bool x = true;

		if(panelsManager.panelTunning.enabled == x){
			
			panelsManager.ClosePanelTunning();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		
		else if(panelsManager.panelGetCoins.enabled == x){
			
			
			panelsManager.ClosePanelGetCoins();
			panelsManager.OpenPanelQuit();

			
			
			
		}
		
		else if(panelsManager.panelNetworking.enabled == x){
			
	
			panelsManager.ClosePanelNetworking();
			panelsManager.OpenPanelQuit();

			
		}
		else if(panelsManager.panelGoRace.enabled == x){
			
			
			panelsManager.ClosePanelGoRace();
			panelsManager.OpenPanelQuit();
			
		}
		else if(panelsManager.panelSeasson1.enabled == x){
			
			
			panelsManager.ClosePanelSeassons();
			panelsManager.OpenPanelQuit();
			
		}
		
		else if(panelsManager.panelWait.enabled == x){
			
	
			
		}
		
		else if(panelsManager.panelItems.enabled == x){
			
			
			panelsManager.ClosePanelItems();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			panelsManager.ClosePanelStage1();
			panelsManager.ClosePanelStage2();
			panelsManager.ClosePanelStage3();
			
		}
		
		
		else if(panelsManager.panelSureTunning.enabled == x){
			
			
			panelsManager.ClosePanelSureTunning();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		
		
		
		else if(panelsManager.panelCredits.enabled == x){
			
			
			panelsManager.ClosePanelCredits();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		
		
		else if(panelsManager.panelNeedStage.enabled == x){
			
			
			panelsManager.ClosePanelNeedStage();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		
		else if(panelsManager.panelNotPistons.enabled == x){
			
			
			panelsManager.ClosePanelNotPistons();
			panelsManager.OpenPanelQuit();
			panelsManager.ClosePanel();
			
		}
		else { 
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

		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));


	}
}
