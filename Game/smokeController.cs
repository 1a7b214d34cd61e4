using UnityEngine;

public class smokeController : MonoBehaviour 
{
	public GameObject smoke;
	public GameObject fireIn;
	public Light fireLight;
	public GameObject fireOut;

	public 	CarControl isSmoking;
	public 	CarControl isOnFire;
	
	public void Start () 
	{
		smoke.particleEmitter.emit = false;
		fireIn.particleEmitter.emit = false;
		fireLight.enabled = false;
		fireOut.particleEmitter.emit = false;
	}
	
	public void Update () 
	{
		// Smoke appears once motorMax falls to 3 or below, and fire from 1.5 or below, so fire
		// always comes with smoke.
		if(isSmoking.motorMax <= 3)
		{
			smoke.particleEmitter.emit = true;
		}
		else smoke.particleEmitter.emit = false;
		
		if(isSmoking.motorMax <= 1.5f)
		{
			fireIn.particleEmitter.emit = true;
			fireOut.particleEmitter.emit = true;
			fireLight.enabled = true;
		}
		else
		{
			fireIn.particleEmitter.emit = false;
			fireOut.particleEmitter.emit = false;
			fireLight.enabled = false;
		}
		
	}
	
	public void Main ()
	{
		// Both fields refer to the same CarControl; only isSmoking is read in Update.
		isSmoking = (CarControl)GetComponent(typeof(CarControl));
		isOnFire = (CarControl)GetComponent(typeof(CarControl));
	}
}
