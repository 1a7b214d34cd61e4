/*
 * Turns mouse or touch input on an on-screen wheel into a steering angle in degrees, with the
 * wheel's position and size taken from a RotableGui. Each Update first eases or resets the angle
 * according to the lock state in rotableGUIScript.trabado, then overwrites it from any press or
 * touch inside the wheel's screen area. rotableGUIScript must be assigned, by the inspector or by
 * Main, before Update runs.
 */
using UnityEngine;

[System.Serializable]
public class SteeringWheel : MonoBehaviour
{
	public RotableGui rotableGUIScript;
	public float angle;
	public Vector2 pivotPoint;
	public Touch finger;
	
	public SteeringWheel ()
	{
		// Only a starting value, because Update replaces pivotPoint from rotableGUIScript every
		// frame.
		pivotPoint = new Vector2(80,80);
	}
	
	public virtual void Update()
	{
		pivotPoint.x = rotableGUIScript.relativePosition.x;
		// The y component is negated before it is compared with screen positions, whose origin is
		// the bottom-left corner with y growing upward.
		pivotPoint.y = -rotableGUIScript.relativePosition.y;
		
		if (string.IsNullOrEmpty(rotableGUIScript.trabado))
		{
			// With no lock the angle eases toward zero; Mathf.Lerp clamps t to 1, so at 50 fps t
			// is 0.2 and an angle of 100 becomes 80.
			angle=Mathf.Lerp (angle,0,10*Time.deltaTime);
		}
		
		else if (rotableGUIScript.trabado=="derecha")
		{
			// Locked to the right, the angle is recomputed from -180 every frame rather than from
			// its previous value, so at t 0.2 it is -144.
			angle=Mathf.Lerp (-180,0,10*Time.deltaTime);
		}
		
		else if (rotableGUIScript.trabado=="izquierda")
		{
			// The left lock mirrors this from +180, giving 144 at the same frame rate.
			angle=Mathf.Lerp (180,0,10*Time.deltaTime);
		}
		
		// Desktop and editor builds read the mouse; Android and iPhone builds read touches
		// instead.
		if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
		{
			if (Input.GetMouseButton(0) || Input.GetMouseButton(1) || Input.GetMouseButton(2))
			{
				if (Input.mousePosition.x>0)
				{
					// Input only counts inside a box running from the screen's bottom-left corner
					// to 1.3 times the wheel size on each axis.
					if (Input.mousePosition.x<rotableGUIScript.size.x*1.3f)
					{
						if (Input.mousePosition.y>0)
						{
							if (Input.mousePosition.y<rotableGUIScript.size.y*1.3f)
							{
								// Turns left when the pointer is left of the pivot
								if (Input.mousePosition.x < pivotPoint.x)
								{
									// Vector2.Angle against straight up is unsigned, 0 to 180, so
									// the side of the pivot supplies the sign: a pointer 50 px
									// straight left of the pivot gives -90.
									angle=-Vector2.Angle(new Vector2(0,1), Input.mousePosition - new Vector3(pivotPoint.x,pivotPoint.y,0));
								}
								// Turns right otherwise
								else
								{
									angle=Vector2.Angle(new Vector2(0,1), Input.mousePosition - new Vector3(pivotPoint.x,pivotPoint.y,0));
								}
							}
						}
					}
				}
			}
		}
		
		else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// Touches are checked in order and each one inside the box sets the angle, so when
			// several qualify the last one wins.
			foreach (Touch touch in Input.touches)
			{
				if (touch.position.x>0)
				{
					if (touch.position.x<rotableGUIScript.size.x*1.3f)
					{
						if (touch.position.y>0)
						{
							if (touch.position.y<rotableGUIScript.size.y*1.3f)
							{
								// Turns left when the touch is left of the pivot
								if (touch.position.x < pivotPoint.x)
								{
									angle=-Vector2.Angle(new Vector2(0,1), touch.position - new Vector2(pivotPoint.x,pivotPoint.y));
								}
								// Turns right otherwise
								else
								{
									angle=Vector2.Angle(new Vector2(0,1), touch.position - new Vector2(pivotPoint.x,pivotPoint.y));
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Looks up the RotableGui on this same object; Update dereferences it, so this must run first
	/// unless the field is set in the inspector.
	/// </summary>
	public virtual void Main() {
		rotableGUIScript = (RotableGui) GetComponent(typeof(RotableGui));
	}
}
