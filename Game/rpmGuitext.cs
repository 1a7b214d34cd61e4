/*
 * Each FixedUpdate copies engine RPM and current gear from CarSound into two GUIText labels. RPM
 * is rounded and zero-padded, so 850.7 shows "0851 RPM", and gears -1 and 0 show as R and N.
 */
using UnityEngine;

public class rpmGuitext : MonoBehaviour 
{	
	public GUIText rpmGUItext;
	public GUIText gearGUItext;
	
	public CarSound inputData;
	
	public float rpmFloat;
	public string rpmString;
	public int gear;
	public string gearString;
	
	public void Main ()	{	inputData = (CarSound)GetComponent(typeof(CarSound));	}
	
	public void FixedUpdate ()
	{
		rpmFloat = inputData.engineRPM;
		rpmString = rpmFloat.ToString("0000 RPM");
		rpmGUItext.text = rpmString;
		
		gear = inputData.currentGear;
		gearString = gear.ToString();
		
		if(gearString == "-1")
			gearString = "R";
		
		if(gearString == "0")
			gearString = "N";
		
		gearGUItext.text = gearString;
	}
}
