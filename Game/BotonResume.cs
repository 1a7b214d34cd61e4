/*
 * Resumes a paused level when clicked. Time and sound come back at once, then a coroutine swaps
 * the pause panel for the HUD and turns the heli audio listener and follow cameras back on. Main
 * fills the references by finding LevelManager and PopupListCamera by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BotonResume : MonoBehaviour
{
	public CamaraManager camaraManager;
	public PanelsManagerInGame panelsManagerInGame;
	public MuteSound muteSound;
	public UIPopupList uIPopupList;
	
	public virtual void OnClick ()
	{
		// Time is restored before the coroutine starts because WaitForSeconds counts scaled time,
		// and it would never finish while timeScale is 0.
		Time.timeScale = 1;
		
		
		StartCoroutine(Delay());
		muteSound.NotMuted();
		
	}	//OnClick
	
	public virtual IEnumerator Delay ()
	{
		yield return new WaitForSeconds(0.01f);
		
		panelsManagerInGame.OpenPanelHud();
		panelsManagerInGame.ClosePanelPause();
		
			camaraManager.audioListenerHeli.enabled = true;
			camaraManager.camSmoothFollowPlayer.enabled = true;
			if(GameObject.Find("AI Driver")) camaraManager.camSmoothFollowAI.enabled = true;
	}	//Delay
	
	public virtual void Main() {
		camaraManager = (CamaraManager)GameObject.Find("LevelManager").GetComponent(typeof(CamaraManager));
		panelsManagerInGame = (PanelsManagerInGame)GameObject.Find("LevelManager").GetComponent(typeof(PanelsManagerInGame));
		muteSound = (MuteSound)GameObject.Find("LevelManager").GetComponent(typeof(MuteSound));
		uIPopupList = (UIPopupList)GameObject.Find("PopupListCamera").GetComponent(typeof(UIPopupList));
	}
}
