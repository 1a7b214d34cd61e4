/*
 * Every frame, lights the brake lamps while brake input is positive and the reverse lamps while
 * the gear lever reports reverse. Main finds the car control on this object and the lever named
 * shiftGear.
 */
using System;
using UnityEngine;

[Serializable]
public class LightsControl : MonoBehaviour
{
	public Light stopLightR;
	public Light stopLightL;
	public Light stopLightAppleR;
	public Light stopLightAppleL;
	public Light reverseLightR;
	public Light reverseLightL;
	public Light reverseLightAppleR;
	public Light reverseLightAppleL;
	public CarControl carControl;
	public botonPalancaCambio palancaCambio;

	public void Start()
	{
		stopLightR.enabled = false;
		stopLightL.enabled = false;
		reverseLightL.enabled = false;
		reverseLightR.enabled = false;
	}

	public void Update()
	{
		// Zero or negative brake input switches the brake lamps off.
		if (!(carControl.brakeInput <= 0))
		{
			stopLightR.enabled = true;
			stopLightL.enabled = true;
		}
		else
		{
			stopLightR.enabled = false;
			stopLightL.enabled = false;
		}
		if (palancaCambio.isReverse)
		{
			reverseLightL.enabled = true;
			reverseLightR.enabled = true;
		}
		else
		{
			reverseLightL.enabled = false;
			reverseLightR.enabled = false;
		}
	}

	public void Main()
	{
		carControl = GetComponent<CarControl>();
		palancaCambio = GameObject.Find("shiftGear").GetComponent<botonPalancaCambio>();
	}
}
