/*
 * Runs the level's cameras. Start shows only the intro camera, FixedUpdate shakes the chase camera
 * after a crash, and OnSelectionChange switches between the chase, roof, hood and heli views
 * picked in the camera popup. Each view choice also unpauses the game and restores sound, then
 * after a short wait shows the HUD, closes the pause panel and turns the follow scripts back on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CamaraManager : MonoBehaviour
{
	/// <summary>
	/// cam1, cam2 and cam3 are the chase, copkit and wheel cameras found in Main. Each view enables
	/// exactly one of them.
	/// </summary>
	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public Transform camCrashShake;
	public Camera camFinish;
	public Camera camStart;
	public Camera camAI;
	
	public UIPopupList uIPopupList;
	public AudioListener audioListenerCrash;
	public AudioListener audioListenerHeli;
	public MuteSound muteSound;
	public CamSmoothFollow camSmoothFollowPlayer;
	public CamSmoothFollow camSmoothFollowAI;
	public ApplyDamage applyDamage;
	public StatusManager statusManager;
	public PanelsManagerInGame panelsManagerInGame;
	
	
	
	
	public virtual void Start()
	{
		camStart.enabled = true;
		((AudioListener)camStart.GetComponent(typeof(AudioListener))).enabled = true;
		camFinish.enabled = false;
		cam1.enabled = false;
		cam2.enabled = false;
		cam3.enabled = false;
		// At level start only camStart and its listener are on; the crash listener on Player, the
		// three play cameras and the AI camera with its listener are off.
		audioListenerCrash.enabled = false;
		camAI.enabled = false;
		((AudioListener)camAI.GetComponent(typeof(AudioListener))).enabled =	false;
	}
	
	public virtual void FixedUpdate()
	{
	
		
		// Each step adds -1, 0 or 1 on every axis, so the shake moves camChase's transform directly.
		int shakeAmountX = Random.Range(-1, 2);
		int shakeAmountY = Random.Range(-1, 2);
		int shakeAmountZ = Random.Range(-1, 2);
		
		// Shaking needs all three conditions: isShaking set, health above 10, and the pause panel
		// disabled. At a health of exactly 10 the camera stays still.
		if(applyDamage.isShaking && statusManager.health > 10 && !panelsManagerInGame.panelPause.enabled)
		camCrashShake.position = camCrashShake.position + new Vector3(shakeAmountX, shakeAmountY, shakeAmountZ);
	}
	
	/// <summary>
	/// Each branch compares the popup text exactly, so a value other than the four names changes
	/// nothing.
	/// </summary>
	public virtual IEnumerator OnSelectionChange()
	{
		if(uIPopupList.selection == "Chase Cam")
		{
			// Chase sets its own follow values on the same component Heli Cam changes, so
			// switching back from heli resets them.
			camSmoothFollowPlayer.distance = 5.9f;
			camSmoothFollowPlayer.height = 2.29f;
			camSmoothFollowPlayer.targetHeightRatio = 0.72f;
			camSmoothFollowPlayer.heightDamping = 2;
			camSmoothFollowPlayer.rotationDamping = 3;
			camSmoothFollowPlayer.velocityDamping = 5;
			cam1.enabled = true;
			cam2.enabled = false;
			cam3.enabled = false;
			audioListenerHeli.enabled = true;
			// Time and sound are restored before the wait because WaitForSeconds runs on scaled
			// time and would not elapse at timeScale 0.
			Time.timeScale = 1;
			muteSound.NotMuted();
			
			yield return new WaitForSeconds(0.01f);
			panelsManagerInGame.OpenPanelHud();
			panelsManagerInGame.ClosePanelPause();
			
			camSmoothFollowPlayer.enabled = true;
			if(GameObject.Find("AI Driver")) camSmoothFollowAI.enabled = true;
			
			
			
			// Tagging the shown camera MainCamera and the others Untagged makes Camera.main return
			// the one in view.
			cam1.tag = "MainCamera";
			cam2.tag = "Untagged";
			cam3.tag = "Untagged";
		} //Chase Cam
		
		if(uIPopupList.selection == "Roof Cam")
		{
			cam1.enabled = false;
			cam2.enabled = true;
			cam3.enabled = false;
			audioListenerHeli.enabled = true;
			Time.timeScale = 1;
			muteSound.NotMuted();
			
			yield return new WaitForSeconds(0.01f);
			panelsManagerInGame.OpenPanelHud();
			panelsManagerInGame.ClosePanelPause();
			
			camSmoothFollowPlayer.enabled = true;
			if(GameObject.Find("AI Driver")) camSmoothFollowAI.enabled = true;
			
			cam1.tag = "Untagged";
			cam2.tag = "MainCamera";
			cam3.tag = "Untagged";
		} //Roof Cam
		
		if(uIPopupList.selection == "Hood Cam")
		{
			cam1.enabled = false;
			cam2.enabled = false;
			cam3.enabled = true;
			audioListenerHeli.enabled = true;
			Time.timeScale = 1;
			muteSound.NotMuted();
			
			yield return new WaitForSeconds(0.01f);
			panelsManagerInGame.OpenPanelHud();
			panelsManagerInGame.ClosePanelPause();
			
			camSmoothFollowPlayer.enabled = true;
			if(GameObject.Find("AI Driver")) camSmoothFollowAI.enabled = true;
			
			cam1.tag = "Untagged";
			cam2.tag = "Untagged";
			cam3.tag = "MainCamera";
		} //Hood Cam
		
		if(uIPopupList.selection == "Heli Cam")
		{
			// Heli reuses cam1 with a farther, higher follow setup and large height and rotation
			// damping, so it also keeps cam1's MainCamera tag.
			cam1.enabled = true;
			cam2.enabled = false;
			cam3.enabled = false;
			audioListenerHeli.enabled = true;
			
			camSmoothFollowPlayer.distance = 17.8f;
			camSmoothFollowPlayer.height = 11.6f;
			camSmoothFollowPlayer.targetHeightRatio = 0.51f;
			camSmoothFollowPlayer.heightDamping = 118.6f;
			camSmoothFollowPlayer.rotationDamping = 141.8f;
			camSmoothFollowPlayer.velocityDamping = 1;
			Time.timeScale = 1;
			muteSound.NotMuted();
			
			yield return new WaitForSeconds(0.01f);
			panelsManagerInGame.OpenPanelHud();
			panelsManagerInGame.ClosePanelPause();

			camSmoothFollowPlayer.enabled = true;
			if(GameObject.Find("AI Driver")) camSmoothFollowAI.enabled = true;
			
			cam1.tag = "MainCamera";
			cam2.tag = "Untagged";
			cam3.tag = "Untagged";
		} //Heli Cam
		
	} //OnSelectionChange
	
	public virtual void Main ()
	{
		cam1 = GameObject.Find("camChase").camera;
		cam2 = GameObject.Find("camCopkit").camera;
		cam3 = GameObject.Find("CamWheel").camera;
		camCrashShake = cam1.transform;
		camFinish = GameObject.Find("CameraFinish").camera;
		camStart = GameObject.Find("CameraStart").camera;
		camAI = (Camera)GameObject.Find("CameraAI").GetComponent(typeof(Camera));
		
		
		uIPopupList = (UIPopupList)GameObject.Find("PopupListCamera").GetComponent(typeof(UIPopupList));
		audioListenerCrash = (AudioListener)GameObject.Find("Player").GetComponent(typeof(AudioListener));
		audioListenerHeli = (AudioListener)GameObject.Find("AudioListenerHeli").GetComponent(typeof(AudioListener));
		muteSound = (MuteSound)GameObject.Find("LevelManager").GetComponent(typeof(MuteSound));
		camSmoothFollowPlayer = (CamSmoothFollow)GameObject.Find("camChase").GetComponent(typeof(CamSmoothFollow));
		camSmoothFollowAI = (CamSmoothFollow)GameObject.Find("CameraAI").GetComponent(typeof(CamSmoothFollow));
		// ApplyDamage is looked up in the children of the object tagged Player, while the crash
		// listener comes from the object named Player.
		applyDamage = (ApplyDamage)GameObject.FindWithTag("Player").GetComponentInChildren(typeof(ApplyDamage));
		// These two come from this object, so the component must sit on the same object as
		// StatusManager and PanelsManagerInGame.
		statusManager = (StatusManager)GetComponent(typeof(StatusManager));
		panelsManagerInGame = (PanelsManagerInGame)GetComponent(typeof(PanelsManagerInGame));
	}
	
	
}
