/*
 * Moves the main menu from its buttons to the multiplayer panel behind a fade. RetardedLink,
 * started by OnClick, fades out for 0.6 seconds, swaps the panels while fading in, and clears the
 * flag a second later. Main fills both references from "Camera".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonMultiplayer : MonoBehaviour {
	
	public PanelsManagerMainMenu panelsManagerMainMenu;
	public MainMenuControlx mainMenuControl;
	
	
	public void OnClick() {

		StartCoroutine (RetardedLink());
		
	}
	
	public IEnumerator RetardedLink() {
	

		mainMenuControl.fadeIn = false;
		mainMenuControl.fadeOut = true;
		yield return new WaitForSeconds(0.6f);
		mainMenuControl.fadeIn = true;
		mainMenuControl.fadeOut = false;
		panelsManagerMainMenu.OpenPanelMultiplayer();
		panelsManagerMainMenu.ClosePanelButtons();
		
		yield return new WaitForSeconds(1);
		// Both fade flags end false here.
		mainMenuControl.fadeIn = false;
		
	}
	
	public void Main() {
	
		panelsManagerMainMenu = (PanelsManagerMainMenu) GameObject.Find("Camera").GetComponent(typeof(PanelsManagerMainMenu));
		mainMenuControl = (MainMenuControlx) GameObject.Find("Camera").GetComponent(typeof(MainMenuControlx));
		
	}
}
