using UnityEngine;

[System.Serializable]
public class botonHandBrake : MonoBehaviour
{
	public float estadoHandBrake;
	public CarControl carControl;

	/// <summary>
	/// Pushed every frame after the throttle button has set the Space key's handbrake, so either
	/// one holds the car.
	/// </summary>
	public virtual void Update() => carControl.handbrakeInput = Mathf.Max(carControl.handbrakeInput, estadoHandBrake);

	/// <summary>
	/// Each press flips between 0 and 1, so the handbrake stays on until pressed again.
	/// </summary>
	public virtual void OnPress()
	{
		if(estadoHandBrake == 0)
			estadoHandBrake = 1;
		else
			estadoHandBrake = 0;
	}

	public virtual void Main() => carControl = ((CarControl)(GameObject.Find("Player").GetComponent(typeof(CarControl))));
}
