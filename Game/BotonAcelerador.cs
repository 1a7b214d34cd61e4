/*
 * Drives the car's throttle from a toggle button combined with the vertical axis, and the
 * handbrake from the space key.
 */
using UnityEngine;

[System.Serializable]
public class BotonAcelerador : MonoBehaviour 
{
	public int estadoAcelerador;
	public CarControl carControl;
	public botonPalancaCambio palancaCambio;
	
	public virtual void Update ()
	{
		// Button and axis add, giving up to 2 or -2.
		carControl.motorInput = estadoAcelerador + Input.GetAxis("Vertical");
		
		if (Input.GetKey(KeyCode.Space))
		carControl.handbrakeInput = 1;
		else
		carControl.handbrakeInput = 0;		
	}
	
	public virtual void OnPress()
	{
		
		// A press toggles between 0 and the direction set by the gear lever.
		if (estadoAcelerador == 0 && palancaCambio.isReverse == false){
		estadoAcelerador = 1;
		}
		else if (estadoAcelerador == 0 && palancaCambio.isReverse){
		estadoAcelerador = -1;
		}
		else{
		estadoAcelerador = 0;
		}
	}
	
	public virtual void Main (){
		carControl = GameObject.Find("Player").GetComponent<CarControl>();
		palancaCambio = GameObject.Find("shiftGear").GetComponent<botonPalancaCambio>();
	}
}
