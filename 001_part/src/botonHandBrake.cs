using UnityEngine;

[System.Serializable]
public class botonHandBrake : MonoBehaviour
{
	public float estadoHandBrake;
	public CarControl carControl;

	/// <summary>
	/// Pushed every frame, so the car always holds the button's state.
	/// </summary>
	public virtual void Update() => carControl.handbrakeInput = estadoHandBrake;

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
