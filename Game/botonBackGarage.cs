/*
 * Implements the garage's back action, triggered either by the Escape key (polled in Update) or by
 * OnClick. Both run the same chain of checks, testing panels in a fixed priority order. Only the
 * first enabled panel found is closed, and the panels one level up are reopened in its place. When
 * none of the listed panels is open, a coroutine fades the SelectCarCamera out and loads the main
 * menu scene. Main fills the public references by looking up named scene objects.
 */
using UnityEngine;
using System;

[System.Serializable]
public class botonBackGarage : MonoBehaviour {
	/// <summary>
	/// Only its fadeIn and fadeOut flags are touched, in RetardedLink.
	/// </summary>
	public SelectCarCamera selectCarCamera;
	public PanelsManager panelsManager;
	public UIDragPanelContents filtroCameraTunning;
	public PanelItems panelItems;
	public BotonBuyConfirm botonBuyConfirm;
	public CarsData carsData;
	
	/// <summary>
	/// GetKeyDown is true only on the frame the key goes down, so holding Escape steps back once
	/// per press. The else-if order sets priority: if panelTunning and panelItems were both
	/// enabled, only the tunning branch would run.
	/// </summary>
	public virtual void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			if (panelsManager.panelTunning.enabled) {
					// Leaving tuning returns to the car list, with the buy button's component
					// switched off.
					panelsManager.ClosePanelTunning();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.buttonBuy.enabled = false;
                }else if (panelsManager.panelGetCoins.enabled) {
					panelsManager.ClosePanelGetCoins();
					// carsData.Refresh is started as a coroutine, so it may finish in later frames
					// while the panel calls below run at once. botonBuyConfirm.Refresh is called
					// both before and after the panels reopen.
					StartCoroutine(carsData.Refresh());
					botonBuyConfirm.Refresh();
					panelsManager.OpenPanelPrice();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.OpenPanelHeader();
					botonBuyConfirm.Refresh();
                } else if (panelsManager.panelNotEnough.enabled) {
					StartCoroutine(carsData.Refresh());
					botonBuyConfirm.Refresh();
					panelsManager.ClosePanelNotEnough();
					panelsManager.OpenPanelPrice();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.OpenPanelHeader();
					botonBuyConfirm.Refresh();
                } else if (panelsManager.panelItems.enabled) {
					// From the item list the user goes back to tuning, and all three stage panels
					// are closed so none stays over it.
					panelsManager.ClosePanelItems();
					panelsManager.OpenPanelTunning();
					panelsManager.ClosePanelStage1();
					panelsManager.ClosePanelStage2();
					panelsManager.ClosePanelStage3();
                } else if (panelsManager.panelSureTunning.enabled) {
					// The sure-tuning, not-pistons and need-stage dialogs all sit over the item
					// list, so each refreshes the items and reopens that list.
					panelItems.Refresh();
					panelsManager.ClosePanelSureTunning();
					panelsManager.OpenPanelItems();
                } else if (panelsManager.panelNotPistons.enabled) {
					panelItems.Refresh();
					panelsManager.ClosePanelNotPistons();
					panelsManager.OpenPanelItems();
                } else if (panelsManager.panelNeedStage.enabled) {
					panelItems.Refresh();
					panelsManager.ClosePanelNeedStage();
					panelsManager.OpenPanelItems();
                } else if (panelsManager.panelSure.enabled) {
					StartCoroutine(carsData.Refresh());
					panelsManager.ClosePanelSure();
					panelsManager.OpenPanelPrice();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.OpenPanelHeader();
					botonBuyConfirm.Refresh();
                } else if (panelsManager.panelQuit.enabled) {
					// Cancelling quit shows the car view again and closes every tuning-related
					// panel, rather than leaving the scene.
					StartCoroutine(carsData.Refresh());
					panelItems.Refresh();
					panelsManager.ClosePanelQuit();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.OpenPanelHeader();
					panelsManager.ClosePanelTunning();
					panelsManager.ClosePanelItems();
					panelsManager.ClosePanelStage1();
					panelsManager.ClosePanelStage2();
					panelsManager.ClosePanelStage3();
					botonBuyConfirm.Refresh();
				} else { StartCoroutine(RetardedLink()); }
		}
	}
	
	/// <summary>
	/// Mirrors Update branch for branch, so the on-screen button and Escape behave the same. A
	/// change to one chain must be copied to the other.
	/// </summary>
	public virtual void OnClick () {
		if (panelsManager.panelTunning.enabled) {
					panelsManager.ClosePanelTunning();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.buttonBuy.enabled = false;
                }else if (panelsManager.panelGetCoins.enabled) {
					panelsManager.ClosePanelGetCoins();
					StartCoroutine(carsData.Refresh());
					botonBuyConfirm.Refresh();
					panelsManager.OpenPanelPrice();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.OpenPanelHeader();
					botonBuyConfirm.Refresh();
                } else if (panelsManager.panelNotEnough.enabled) {
					StartCoroutine(carsData.Refresh());
					botonBuyConfirm.Refresh();
					panelsManager.ClosePanelNotEnough();
					panelsManager.OpenPanelPrice();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.OpenPanelHeader();
					botonBuyConfirm.Refresh();
                } else if (panelsManager.panelItems.enabled) {
					panelsManager.ClosePanelItems();
					panelsManager.OpenPanelTunning();
					panelsManager.ClosePanelStage1();
					panelsManager.ClosePanelStage2();
					panelsManager.ClosePanelStage3();
                } else if (panelsManager.panelSureTunning.enabled) {
					panelItems.Refresh();
					panelsManager.ClosePanelSureTunning();
					panelsManager.OpenPanelItems();
                } else if (panelsManager.panelNotPistons.enabled) {
					panelItems.Refresh();
					panelsManager.ClosePanelNotPistons();
					panelsManager.OpenPanelItems();
                } else if (panelsManager.panelNeedStage.enabled) {
					panelItems.Refresh();
					panelsManager.ClosePanelNeedStage();
					panelsManager.OpenPanelItems();
                } else if (panelsManager.panelSure.enabled) {
					StartCoroutine(carsData.Refresh());
					panelsManager.ClosePanelSure();
					panelsManager.OpenPanelPrice();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.OpenPanelHeader();
					botonBuyConfirm.Refresh();
                } else if (panelsManager.panelQuit.enabled) {
					StartCoroutine(carsData.Refresh());
					panelItems.Refresh();
					panelsManager.ClosePanelQuit();
					panelsManager.OpenPanelCars();
					panelsManager.OpenPanel();
					panelsManager.OpenPanelHeader();
					panelsManager.ClosePanelTunning();
					panelsManager.ClosePanelItems();
					panelsManager.ClosePanelStage1();
					panelsManager.ClosePanelStage2();
					panelsManager.ClosePanelStage3();
					botonBuyConfirm.Refresh();
				} else { StartCoroutine(RetardedLink()); }
	}
	
	/// <summary>
	/// The back step that other garage buttons take after closing their own panel: the car view
	/// comes back, as after the sure or not-enough dialogs, and the garage is never left.
	/// </summary>
	public virtual void Back () {
		// Does the same steps as the panelSure branch but closes nothing, so any dialog still open
		// stays open.
		StartCoroutine(carsData.Refresh());
		panelsManager.OpenPanelPrice();
		panelsManager.OpenPanelCars();
		panelsManager.OpenPanel();
		panelsManager.OpenPanelHeader();
		botonBuyConfirm.Refresh();
	}
	
	/// <summary>
	/// The fade flags are set first so the camera fades during the wait. WaitForSeconds uses scaled
	/// time, so with Time.timeScale at zero the scene load never happens. LoadLevel by name needs
	/// "mainMenu" in the build settings.
	/// </summary>
	public virtual System.Collections.IEnumerator RetardedLink(){
		selectCarCamera.fadeIn = false;
		selectCarCamera.fadeOut = true;
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("mainMenu");
	}
//initialisations
	public virtual void Main() {
		// GameObject.Find returns null when no active object has that name, and the GetComponent
		// call would then throw. Three of the references come from the same "Main Camera" object.
		selectCarCamera = ((SelectCarCamera)(GameObject.Find("Main Camera").GetComponent("SelectCarCamera")));
		panelsManager = ((PanelsManager)(GameObject.Find("Main Camera").GetComponent("PanelsManager")));
		filtroCameraTunning = ((UIDragPanelContents)(GameObject.Find("FiltroCameraTunning").GetComponent("UIDragPanelContents")));
		panelItems = ((PanelItems)(GameObject.Find("PanelItems").GetComponent("PanelItems")));
		botonBuyConfirm = ((BotonBuyConfirm)(GameObject.Find("ButtonBuySure").GetComponent("BotonBuyConfirm")));
		carsData = ((CarsData)(GameObject.Find("Main Camera").GetComponent("CarsData")));
	}
}
