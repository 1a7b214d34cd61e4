/*
 * Eases the intro camera toward the position and rotation of CamStartFinalLocation on every
 * physics step.
 */
using UnityEngine;

[System.Serializable]
public class CameraIntroMovement : MonoBehaviour
{
	public Camera camStart;
	public Transform camStartFinalLocation;
	
	public virtual void FixedUpdate ()
	{
		float f = 0;
		
		// f starts at 0 on each call, so every step blends by 0.02. A gap of 10 units becomes 9.8,
		// then 9.604, shrinking by 2% each step without an exact arrival.
		if(!(f >= 5)) f += 0.02f;
		
		camStart.transform.position = Vector3.Lerp(camStart.transform.position, camStartFinalLocation.position, f);
		camStart.transform.rotation = Quaternion.Lerp(camStart.transform.rotation, camStartFinalLocation.rotation, f);
	}
	
	public virtual void Main ()
	{
		camStart = (Camera)GameObject.Find("CameraStart").GetComponent(typeof(Camera));
		camStartFinalLocation = (Transform)GameObject.Find("CamStartFinalLocation").GetComponent(typeof(Transform));
	}
}
