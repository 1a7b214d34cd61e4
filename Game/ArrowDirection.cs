/*
 * Steers the car from an on-screen arrow button: a press toggles it, and while active the steering
 * ramps up toward a sensitivity-based limit.
 */
using UnityEngine;

[System.Serializable]
public class ArrowDirection : MonoBehaviour 
{
	public CarControl carControl;
	
	public ArrowDirection otherArrow;
	public float sensivity;
	public float turn;
	public float giroReal;
	public int estadoDirection;
	
	
	public int sentido;
	
	public virtual void Start () {
		
		sensivity = PlayerPrefs.GetFloat("Sensivity");
		
		// Other stored values leave turn at 0.
		if (sensivity == 1)
		turn = 1;
		else if (sensivity == 0.8f)
		turn = 0.9f;
		else if (sensivity == 0.6f)
		turn = 0.79f;
		else if (sensivity == 0.4f)
		turn = 0.68f;
		else if (sensivity == 0.2f)
		turn = 0.55f;
		else if (sensivity == 0)
		turn = 0.4f;
	}
	
	public virtual void OnPress()
	{
		if (estadoDirection == 0)
		estadoDirection = 1;
		else
		estadoDirection = 0;
	}
			
	public virtual void FixedUpdate()
	{
		if (estadoDirection == 1)
		{
			// Grows about 1 per second, so a 0.9 limit takes roughly 0.9 s.
			if (!(giroReal >= turn))
			giroReal += 1 * Time.deltaTime;
		
			carControl.steerInput = giroReal * sentido;
		}
	
		else if (estadoDirection == 0 && otherArrow.estadoDirection == 0)
		{
			// Reset only when both arrows are off.
			giroReal = 0;
			carControl.steerInput = giroReal * sentido;
		}
	}
	
	public virtual void Main (){
		carControl = GameObject.Find("Player").GetComponent<CarControl>();
	}
}
