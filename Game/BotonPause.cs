/*
 * Pauses the race on click. It shows the pause panel in place of the HUD, silences two audio
 * listeners and stops both follow cameras, then after 0.1 seconds mutes sound and sets
 * Time.timeScale to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonPause : MonoBehaviour {

	public PanelsManagerInGame panelsManagerInGame;
	public CamaraManager camaraManager;
	public MuteSound muteSound;
	public CamSmoothFollow camSmoothFollowPlayer;
	public CamSmoothFollow camSmoothFollowAI;
	public UIPopupList uIPopupList;

	public void OnClick () {

		panelsManagerInGame.OpenPanelPause();
		panelsManagerInGame.ClosePanelHud();

		camaraManager.audioListenerCrash.enabled = false;
		((AudioListener)camSmoothFollowAI.GetComponent(typeof(AudioListener))).enabled = false;



		camSmoothFollowPlayer.enabled = false;
		camSmoothFollowAI.enabled = false;
		
		// The 0.1 second wait runs on scaled time, which still flows here because timeScale is
		// only set to 0 after the wait ends.
		StartCoroutine(Delay());

	}

	public IEnumerator Delay () {

		yield return new WaitForSeconds(0.1f);

		muteSound.Mute();
		// timeScale stays 0 until other code, such as BotonRestart, sets it back.
		Time.timeScale = 0;
		
		
	}

	public void Main () {

		panelsManagerInGame = (PanelsManagerInGame)GameObject.Find("LevelManager").GetComponent(typeof(PanelsManagerInGame));
		camaraManager = (CamaraManager)GameObject.Find("LevelManager").GetComponent(typeof(CamaraManager));
		muteSound = (MuteSound)GameObject.Find("LevelManager").GetComponent(typeof(MuteSound));
		camSmoothFollowPlayer = (CamSmoothFollow)GameObject.Find("camChase").GetComponent(typeof(CamSmoothFollow));
		camSmoothFollowAI = (CamSmoothFollow)GameObject.Find("CameraAI").GetComponent(typeof(CamSmoothFollow));
		uIPopupList = (UIPopupList)GameObject.Find("PopupListCamera").GetComponent(typeof(UIPopupList));


	}
}
