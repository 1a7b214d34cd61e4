/*
 * Closes the quit prompt and brings back the main buttons; Main finds the panel manager on the
 * object named "Camera".
 */
using UnityEngine;

[System.Serializable]
public class BotonCancelQuitMainMenu : MonoBehaviour {
	
	public PanelsManagerMainMenu panelsManagerMainMenu;
	
	
	
	public void OnClick () {
	
		panelsManagerMainMenu.OpenPanelButtons();
		panelsManagerMainMenu.ClosePanelQuit();
	
	}
	
	public void Main() {

		panelsManagerMainMenu = (PanelsManagerMainMenu) GameObject.Find("Camera").GetComponent(typeof(PanelsManagerMainMenu));
	
	}

}
