/*
 * Each frame switches smoke and fire effects from the motorMax of a CarControl. At 3 or below
 * smoke emits, and at 1.5 or below both fire emitters and the fire light also come on, so motorMax
 * 2 gives smoke alone. Start turns all four effects off first.
 */
using UnityEngine;

public class smokeController : MonoBehaviour 
{
	public GameObject smoke;
	public GameObject fireIn;
	public Light fireLight;
	public GameObject fireOut;

	public 	CarControl smokeCarControl;
	public 	CarControl fireCarControl;
	
	public void Start () 
	{
		smoke.particleEmitter.emit = false;
		fireIn.particleEmitter.emit = false;
		fireLight.enabled = false;
		fireOut.particleEmitter.emit = false;
	}
	
	public void Update () 
	{
		if(smokeCarControl.motorMax <= 3)
		{
			smoke.particleEmitter.emit = true;
		}
		else smoke.particleEmitter.emit = false;
		
		if(smokeCarControl.motorMax <= 1.5f)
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
		// Both fields refer to the same CarControl; only smokeCarControl is read in Update.
		smokeCarControl = (CarControl)GetComponent(typeof(CarControl));
		fireCarControl = (CarControl)GetComponent(typeof(CarControl));
	}
}
