/*
 * Opens the quit prompt from whichever menu panel is showing and closes that panel. The checks run
 * in the order credits, seasons, race, and the first enabled one wins. If none is enabled, the
 * main buttons are closed instead. Main finds the panel manager on "Camera".
 */
using UnityEngine;

[System.Serializable]
public class BotonQuitMainMenu : MonoBehaviour {
	
	public PanelsManagerMainMenu panelsManagerMainMenu;
	
	public void OnClick() {
	
	
		if (panelsManagerMainMenu.panelCredits.enabled == true) {
		
			panelsManagerMainMenu.ClosePanelCredits();
			panelsManagerMainMenu.OpenPanelQuit();
		
		} else if (panelsManagerMainMenu.panelSeasson1.enabled == true) {
		
			panelsManagerMainMenu.OpenPanelQuit();
			panelsManagerMainMenu.ClosePanelSeassons();
		
		} else if (panelsManagerMainMenu.panelGoRace.enabled == true) {
		
			panelsManagerMainMenu.OpenPanelQuit();
			panelsManagerMainMenu.ClosePanelGoRace();
		
		} else {
		
			panelsManagerMainMenu.OpenPanelQuit();
			panelsManagerMainMenu.ClosePanelButtons();
		
		}
	
	}
	
	public void Main() {

		panelsManagerMainMenu = (PanelsManagerMainMenu) GameObject.Find("Camera").GetComponent(typeof(PanelsManagerMainMenu));
	
	}

}
