/*
 * Runs the start countdown for the race type in levelManager.raceType. Start hands off to one of
 * four coroutines. Most of them place a stop collider, roll the player's car forward with
 * AcomodarLargada, swap the starting camera for the race camera and HUD, and then play a four-lamp
 * countdown with beeps. Throttle, handbrake, tachometer sprites and the player timer on
 * levelManager are switched on only at the last lamp of that countdown. Every coroutine reads the
 * public references, so inspector values or Main must fill them before Start runs.
 */
using System;
using UnityEngine;
using Boo.Lang;
using System.Collections;

[Serializable]
public class LargadaManager : MonoBehaviour
{
	/// <summary>
	/// Turned off when the race camera takes over, but only in 1vs1 and 1vs1Race; Main leaves it
	/// unset when the scene has no AILight object.
	/// </summary>
	public Light aILight;
	
	public Light playerLight;
	
	/// <summary>
	/// Played only by Semaforo1vs1, one second after the countdown begins.
	/// </summary>
	public AudioSource sonidoLargadaRival;
	
	public AudioSource beep1;
	
	public AudioSource beep2;
	
	/// <summary>
	/// The four lamps. Each countdown step shows the next renderer and hides the previous one, so
	/// one lamp is lit at a time and semaforo4 stays lit after the final beep.
	/// </summary>
	public GameObject semaforo1;
	
	public GameObject semaforo2;
	
	public GameObject semaforo3;
	
	public GameObject semaforo4;
	
	public GameObject semaforo;
	
	public CamaraManager camaraManager;
	
	public PanelsManagerInGame panelsManagerInGame;
	
	public LevelManager levelManager;
	
	public HudManager hudManager;
	
	public LoadCars loadCars;
	
	/// <summary>
	/// The player car's controller, taken from loadCars.player in Main and driven by
	/// AcomodarLargada.
	/// </summary>
	public CarControl carControl;
	
	/// <summary>
	/// The countdown starts with the race.
	/// </summary>
	public virtual void Start()
	{
		DetectLargada();
	}
	
	public virtual  void DetectLargada()
	{
		// The string comparisons put the constant first and so also cope with a null raceType. An
		// unmatched or null value starts no coroutine, and this class then never enables the
		// player's controls.
		if (("1vs1" == levelManager.raceType))
		{
			StartCoroutine(Semaforo1vs1());
		}
		else
		{
			if (("timeTrial" == levelManager.raceType))
			{
				StartCoroutine(SemaforoTimeTrial());
			}
			else
			{
				if (("1vs1Race" == levelManager.raceType))
				{
					StartCoroutine(Semaforo1vs1Race());
				}
				else
				{
					if (("multiplayer" == levelManager.raceType))
					{
						StartCoroutine(SemaforoMultiplayer());
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Runs two countdowns. The rival's lamps and rival timer come first: beeps at 3, 4, 5 and 6 s,
	/// so timeRivalStart is set at 6 s. The player's lamps come second: semaforo4 goes off at 7.5
	/// s, the car rolls from 8.5 s, the camera switches at 12.5 s, and the beeps fall at 14.3,
	/// 15.3, 16.3 and 17.3 s, when control is given.
	/// </summary>
	public virtual  IEnumerator Semaforo1vs1()
	{
		Transform stopColliderPoint = null;
		stopColliderPoint = GameObject.Find("StopColliderPoint").transform;
		GameObject stopCollider = null;
		// Loads the StopCollider prefab from a Resources folder and places it at the scene's
		// StopColliderPoint. Renaming it drops the "(Clone)" suffix Unity adds on Instantiate, so
		// the object carries the plain name.
		stopCollider = (Instantiate(Resources.Load("StopCollider"), stopColliderPoint.position, stopColliderPoint.rotation) as GameObject);
		stopCollider.name = "StopCollider";
		panelsManagerInGame.acelerador.enabled = true;
		yield return new WaitForSeconds(1);
		sonidoLargadaRival.Play();
		yield return new WaitForSeconds(2);
		beep1.audio.Play();
		semaforo1.renderer.enabled = true;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo2.renderer.enabled = true;
		semaforo1.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo3.renderer.enabled = true;
		semaforo2.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep2.audio.Play();
		semaforo4.renderer.enabled = true;
		semaforo3.renderer.enabled = false;
		// Starts the rival's clock on the rival's green, about eleven seconds before the player's.
		levelManager.timeRivalStart = true;
		yield return new WaitForSeconds(1.5f);
		// Clears the last lamp so the player's countdown starts with every lamp dark.
		semaforo4.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		// Started without yielding on it, so the car's two-second roll runs during the following
		// four-second wait.
		StartCoroutine(AcomodarLargada());
		yield return new WaitForSeconds(4);
		aILight.enabled = false;
		playerLight.enabled = false;
		camaraManager.camStart.enabled = false;
		(camaraManager.camStart.GetComponent(typeof(AudioListener)) as AudioListener).enabled = false;
		camaraManager.cam1.enabled = true;
		camaraManager.audioListenerHeli.enabled = true;
		panelsManagerInGame.OpenPanelHud();
		panelsManagerInGame.ClosePanelSelectDir();
		yield return new WaitForSeconds(1.8f);
		beep1.audio.Play();
		semaforo1.renderer.enabled = true;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo2.renderer.enabled = true;
		semaforo1.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo3.renderer.enabled = true;
		semaforo2.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep2.audio.Play();
		semaforo4.renderer.enabled = true;
		semaforo3.renderer.enabled = false;
		// The last lamp unlocks the player: inputs, tachometer sprites and the player timer all
		// switch on in the same frame.
		levelManager.acelerador.enabled = true;
		levelManager.handBrake.enabled = true;
		hudManager.uISpriteTachL.enabled = true;
		hudManager.uISpriteTachR.enabled = true;
		levelManager.timePlayerStart = true;
		yield return new WaitForSeconds(10);
	}
	
	/// <summary>
	/// A single countdown with no rival. The car rolls from 1 s to 3 s, the camera switches at 4 s,
	/// and the beeps fall at 5.8, 6.8, 7.8 and 8.8 s, when the controls unlock.
	/// </summary>
	public virtual  IEnumerator SemaforoTimeTrial()
	{
		Transform stopColliderPoint = null;
		stopColliderPoint = GameObject.Find("StopColliderPoint").transform;
		GameObject stopCollider = null;
		stopCollider = (Instantiate(Resources.Load("StopCollider"), stopColliderPoint.position, stopColliderPoint.rotation) as GameObject);
		stopCollider.name = "StopCollider";
		panelsManagerInGame.acelerador.enabled = true;
		yield return new WaitForSeconds(1);
		StartCoroutine(AcomodarLargada());
		yield return new WaitForSeconds(3);
		playerLight.enabled = false;
		camaraManager.camStart.enabled = false;
		(camaraManager.camStart.GetComponent(typeof(AudioListener)) as AudioListener).enabled = false;
		camaraManager.cam1.enabled = true;
		camaraManager.audioListenerHeli.enabled = true;
		panelsManagerInGame.OpenPanelHud();
		panelsManagerInGame.ClosePanelSelectDir();
		yield return new WaitForSeconds(1.8f);
		beep1.audio.Play();
		semaforo1.renderer.enabled = true;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo2.renderer.enabled = true;
		semaforo1.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo3.renderer.enabled = true;
		semaforo2.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep2.audio.Play();
		semaforo4.renderer.enabled = true;
		semaforo3.renderer.enabled = false;
		levelManager.acelerador.enabled = true;
		levelManager.handBrake.enabled = true;
		hudManager.uISpriteTachL.enabled = true;
		hudManager.uISpriteTachR.enabled = true;
		levelManager.timePlayerStart = true;
		yield return new WaitForSeconds(10);
	}
	
	/// <summary>
	/// Places no stop collider, does not roll the car and plays no rival sound. It hides semaforo4,
	/// switches the camera at 5 s, and after the countdown at 9.8 s starts both timers together.
	/// </summary>
	public virtual  IEnumerator Semaforo1vs1Race()
	{
		panelsManagerInGame.acelerador.enabled = true;
		yield return new WaitForSeconds(1);
		semaforo4.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		yield return new WaitForSeconds(3);
		aILight.enabled = false;
		playerLight.enabled = false;
		camaraManager.camStart.enabled = false;
		(camaraManager.camStart.GetComponent(typeof(AudioListener)) as AudioListener).enabled = false;
		camaraManager.cam1.enabled = true;
		camaraManager.audioListenerHeli.enabled = true;
		panelsManagerInGame.OpenPanelHud();
		panelsManagerInGame.ClosePanelSelectDir();
		yield return new WaitForSeconds(1.8f);
		beep1.audio.Play();
		semaforo1.renderer.enabled = true;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo2.renderer.enabled = true;
		semaforo1.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo3.renderer.enabled = true;
		semaforo2.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep2.audio.Play();
		semaforo4.renderer.enabled = true;
		semaforo3.renderer.enabled = false;
		levelManager.acelerador.enabled = true;
		levelManager.handBrake.enabled = true;
		hudManager.uISpriteTachL.enabled = true;
		hudManager.uISpriteTachR.enabled = true;
		levelManager.timePlayerStart = true;
		// Both timers start in the same frame, unlike 1vs1, where the rival starts first.
		levelManager.timeRivalStart = true;
	}
	
	/// <summary>
	/// Follows the same steps and timing as SemaforoTimeTrial.
	/// </summary>
	public virtual  IEnumerator SemaforoMultiplayer()
	{
		Transform stopColliderPoint = null;
		stopColliderPoint = GameObject.Find("StopColliderPoint").transform;
		GameObject stopCollider = null;
		stopCollider = (Instantiate(Resources.Load("StopCollider"), stopColliderPoint.position, stopColliderPoint.rotation) as GameObject);
		stopCollider.name = "StopCollider";
		panelsManagerInGame.acelerador.enabled = true;
		yield return new WaitForSeconds(1);
		StartCoroutine(AcomodarLargada());
		yield return new WaitForSeconds(3);
		playerLight.enabled = false;
		camaraManager.camStart.enabled = false;
		(camaraManager.camStart.GetComponent(typeof(AudioListener)) as AudioListener).enabled = false;
		camaraManager.cam1.enabled = true;
		camaraManager.audioListenerHeli.enabled = true;
		panelsManagerInGame.OpenPanelHud();
		panelsManagerInGame.ClosePanelSelectDir();
		yield return new WaitForSeconds(1.8f);
		beep1.audio.Play();
		semaforo1.renderer.enabled = true;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo2.renderer.enabled = true;
		semaforo1.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep1.audio.Play();
		semaforo3.renderer.enabled = true;
		semaforo2.renderer.enabled = false;
		yield return new WaitForSeconds(1);
		beep2.audio.Play();
		semaforo4.renderer.enabled = true;
		semaforo3.renderer.enabled = false;
		levelManager.acelerador.enabled = true;
		levelManager.handBrake.enabled = true;
		hudManager.uISpriteTachL.enabled = true;
		hudManager.uISpriteTachR.enabled = true;
		levelManager.timePlayerStart = true;
		yield return new WaitForSeconds(10);
	}
	
	/// <summary>
	/// Releases the handbrake and applies a quarter of motor input for two seconds, then cuts the
	/// motor, so the car creeps forward with no player input.
	/// </summary>
	public virtual  IEnumerator AcomodarLargada()
	{
		carControl.handbrakeInput = 0;
		carControl.motorInput = 0.25f;
		yield return new WaitForSeconds(2);
		carControl.motorInput = 0;
	}
	
	/// <summary>
	/// Fills every reference from scene objects and sibling components. Only the AILight and
	/// largadaRival lookups are checked for absence; each other named object must exist, or the
	/// GetComponent call on the null result throws.
	/// </summary>
	public virtual  void Main()
	{
		if (GameObject.Find("AILight"))
		{
			aILight = (GameObject.Find("AILight").GetComponent(typeof(Light)) as Light);
		}
		playerLight = (GameObject.Find("PlayerLight").GetComponent(typeof(Light)) as Light);
		if (GameObject.Find("largadaRival"))
		{
			sonidoLargadaRival = (GameObject.Find("largadaRival").GetComponent(typeof(AudioSource)) as AudioSource);
		}
		beep1 = (GameObject.Find("sonido1").GetComponent(typeof(AudioSource)) as AudioSource);
		beep2 = (GameObject.Find("sonido2").GetComponent(typeof(AudioSource)) as AudioSource);
		semaforo1 = GameObject.Find("frente002");
		semaforo2 = GameObject.Find("frente003");
		semaforo3 = GameObject.Find("frente004");
		semaforo4 = GameObject.Find("frente005");
		semaforo = GameObject.Find("Semaforo");
		// These managers are read from the same GameObject as this component.
		camaraManager = (GetComponent(typeof(CamaraManager)) as CamaraManager);
		panelsManagerInGame = (GetComponent(typeof(PanelsManagerInGame)) as PanelsManagerInGame);
		levelManager = (GetComponent(typeof(LevelManager)) as LevelManager);
		hudManager = (GetComponent(typeof(HudManager)) as HudManager);
		loadCars = (GetComponent(typeof(LoadCars)) as LoadCars);
		// Needs loadCars.player to be assigned already, since the car controller is read from that
		// object.
		carControl = (loadCars.player.GetComponent(typeof(CarControl)) as CarControl);
	}
}
