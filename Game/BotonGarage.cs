/*
 * Loads the scene named in scene after a short fade: OnClick starts RetardedLink, which flips the
 * fade flags on the menu control found by Main, waits 0.3 seconds, then loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonGarage : MonoBehaviour {
	
	public MainMenuControlx mainMenuControl;
	public string scene;
	
	public void OnClick() {
	
		StartCoroutine (RetardedLink());

	}
	
	public IEnumerator RetardedLink() {
	
		mainMenuControl.fadeIn = false;
		mainMenuControl.fadeOut = true;
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(scene);
	
	
	}
	
	public void Main() {
	
	
		mainMenuControl = (MainMenuControlx) GameObject.Find ("Camera").GetComponent(typeof(MainMenuControlx));
	
		
	}
	
	
}
