using UnityEngine;

[System.Serializable]
public class MotorIdle : MonoBehaviour
{
	public virtual void FixedUpdate () 
	{
		IdleSound();
	}
	
	public virtual void IdleSound ()
	{
		// Idle pitch is 0.8; full forward or reverse on the axis raises it to 1.8.
		audio.pitch = Mathf.Abs(Input.GetAxis("Vertical")) + 0.8f;
	}
	
	public virtual void Main () {}
}
