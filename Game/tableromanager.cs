using UnityEngine;

public class tableromanager : MonoBehaviour 
{
	// planel de control del auto entregado al playe "el tablero de instrumentos"
	
	
	public GameObject shiftLightUp;
	public GameObject shiftLightDown;
	public Light lightRed;
	public Light lightYellow;
	
	public CarSound carSound;
	
	/// <summary>
	/// Takes CarSound from the same GameObject, so that object must also carry one.
	/// </summary>
	public void Main ()	{	carSound = (CarSound)GetComponent(typeof(CarSound));	}
	
}
