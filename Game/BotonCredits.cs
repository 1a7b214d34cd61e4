using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonCredits : MonoBehaviour {

	public PanelsManagerMainMenu panelsManagerMainMenu;
	public MainMenuControlx mainMenuControl;

	public void OnClick() {
		StartCoroutine (RetardedLink());
	}

	/// <summary>
	/// The multiplayer button's steps: fade out for 0.6 s, swap to the credits behind the fade,
	/// then clear fade-in after one second.
	/// </summary>
	public IEnumerator RetardedLink() {
		mainMenuControl.fadeIn = false;
		mainMenuControl.fadeOut = true;
		yield return new WaitForSeconds(0.6f);
		mainMenuControl.fadeIn = true;
		mainMenuControl.fadeOut = false;
		panelsManagerMainMenu.OpenPanelCredits();
		panelsManagerMainMenu.ClosePanelButtons();
		yield return new WaitForSeconds(1);
		mainMenuControl.fadeIn = false;
	}

	public void Main() {
		panelsManagerMainMenu = (PanelsManagerMainMenu) GameObject.Find("Camera").GetComponent(typeof(PanelsManagerMainMenu));
		mainMenuControl = (MainMenuControlx) GameObject.Find("Camera").GetComponent(typeof(MainMenuControlx));
	}
}
