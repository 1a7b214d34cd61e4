using UnityEngine;
using System.Collections;

[System.Serializable]
public class ApplyDamage : MonoBehaviour
{
	public float fragilidad = 5;
	public bool isShaking = false;
	public StatusManager statusManager;
	public CarControl carControl;
	public LevelManager levelManager;
	public GameObject smoke;
	public GameObject fireIn;
	public Light fireLight;
	public GameObject fireOut;
	
	public virtual void Start (){
		isShaking = false;
		smoke.particleEmitter.emit = false;
		fireIn.particleEmitter.emit = false;
		fireLight.enabled = false;
		fireOut.particleEmitter.emit = false;
	}
	
	public virtual void OnTriggerEnter (Collider collider)
	{		
		NoCollidable noCollidable = null;
		// Colliders carrying NoCollidable cost no health but still reach the death check below.
		noCollidable = collider.GetComponent<NoCollidable>();
		if (levelManager.isRaceFinish == false){
			if (statusManager.health > 1 && noCollidable == null){
			statusManager.health -= fragilidad;
			// Each hit adds 5% braking force and removes 7% motor power; after three hits the
			// motor keeps 0.93^3, about 0.80.
			carControl.brakeForceFactor *= 1.05f;
			
			//Efecto de perdida de potencia en el calculo
    		statusManager.motorMaxActual *=  0.93f;			
			statusManager.motorPerformancePeakActual *=  0.93f;
			
			//Llamar a la rutina de vibracion	
			StartCoroutine(shake());
			
			//Efectos graficos de health muy bajo
			if (statusManager.health < 50) smoke.particleEmitter.emit = true;
			// Smoke starts below 50 health, fire and its light below 10; nothing here switches
			// them back off.
			if (statusManager.health < 10) {
				fireIn.particleEmitter.emit = true;
				fireOut.particleEmitter.emit = true;
				fireLight.enabled = true;
			}
			}
			//return running health to 1% if it is less than that
			if (statusManager.health <= 0) statusManager.health = 1;
			//Destroy Car and call Coroutine for race end "You Lose!"		
			if (statusManager.health <= 1){
				statusManager.isAlive = false;
				StartCoroutine(statusManager.Die());
			}
		}
	}	
	
	//Rutina para vibracion (Shake)
	public virtual IEnumerator shake ()
	{	
		isShaking = true;
		// isShaking stays raised for 1.5 seconds from the hit.
		yield return new WaitForSeconds (1.5f);
		isShaking = false;
	}
	
	
	
		public virtual void Main () {
		statusManager = GameObject.Find("LevelManager").GetComponent<StatusManager>();
		carControl = GameObject.FindWithTag("Player").GetComponent<CarControl>();
		levelManager = GameObject.Find("LevelManager").GetComponent<LevelManager>();
		smoke = GameObject.Find("smoke");
		fireIn = GameObject.Find("InnerCore");
		fireLight = GameObject.Find("Lightsource").GetComponent<Light>();
		fireOut = GameObject.Find("OuterCore");
	}
}
