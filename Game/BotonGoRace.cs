/*
 * Moves the main menu from its buttons to the seasons panel behind a fade. OnClick starts
 * RetardedLink, which fades out, waits 0.6 seconds, swaps the panels while fading back in, and
 * later clears the flag. Main gets both collaborators from "Camera".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonGoRace : MonoBehaviour {

	public MainMenuControlx mainMenuControl;
	public PanelsManagerMainMenu panelsManagerMainMenu;
	
	
	public void OnClick() {
	
		StartCoroutine (RetardedLink());

	}
	
	public IEnumerator RetardedLink() {

		mainMenuControl.fadeIn = false;
		mainMenuControl.fadeOut = true;
		yield return new WaitForSeconds(0.6f);
		mainMenuControl.fadeIn = true;
		mainMenuControl.fadeOut = false;
		panelsManagerMainMenu.OpenPanelSeassons();
		panelsManagerMainMenu.ClosePanelButtons();
		
		yield return new WaitForSeconds(1);
		// One second after fadeIn was set, this leaves both fade flags false.
		mainMenuControl.fadeIn = false;
		
	}
	
	public void Main() {
	
	
		mainMenuControl = (MainMenuControlx) GameObject.Find("Camera").GetComponent(typeof(MainMenuControlx));
		panelsManagerMainMenu = (PanelsManagerMainMenu) GameObject.Find ("Camera").GetComponent(typeof(PanelsManagerMainMenu));
	}
}
