/*
 * Restarts the current scene after resetting timeScale, which a pause leaves at 0.
 */
using UnityEngine;

[System.Serializable]
public class BotonRestart : MonoBehaviour {

	

	
	public void OnPress  () {
		
		Time.timeScale = 1;
		
		Application.LoadLevel(Application.loadedLevel);

	}

	public void Main () {
	
	
	}
}
