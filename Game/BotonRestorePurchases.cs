/*
 * Asks Unibiller to restore earlier purchases when internet is available and closes the get-coins
 * panel. OpenPanelWait shows a wait panel for ten seconds, then goes back to the garage one second
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonRestorePurchases : MonoBehaviour {


	public UIPanel panelWait;
	public PanelsManager panelsManager;
	public botonBackGarage botonBackGarage;
	public CheckForInternet checkForInternet;


	public void  OnClick (){

		bool x = true;
		
		// Without internet the click does nothing, so no restore is attempted and the panel stays
		// open.
		if(checkForInternet.internetAvailable == x){
			
			Unibiller.restoreTransactions();
			
			panelsManager.ClosePanelGetCoins();

		}

	}

	public IEnumerator OpenPanelWait () {

		panelWait.enabled = true;
		
		yield return new WaitForSeconds(10);
		
		panelWait.enabled = false;
		
		yield return new WaitForSeconds(1);
		
		botonBackGarage.Back();

	}

	public void Main () {

		panelWait = (UIPanel)GameObject.Find("PanelWait").GetComponent(typeof(UIPanel));
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		botonBackGarage = (botonBackGarage)GameObject.Find("ButtonBack").GetComponent(typeof(botonBackGarage));
		checkForInternet = (CheckForInternet)GameObject.Find("Main Camera").GetComponent(typeof(CheckForInternet));


	}
}
