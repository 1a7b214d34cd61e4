using UnityEngine;

/// <summary>
/// Holds the car that the garage shows and the player's coins. Refresh reads both back from the
/// saved values, after a purchase or a change of car has saved them.
/// </summary>
[System.Serializable]
public class SelectCarCamera : MonoBehaviour
{
	public string selectedCar;
	public int coins;
	public bool fadeIn;
	public bool fadeOut;

	public virtual void Refresh()
	{
		selectedCar = PlayerPrefs.GetString("selectedCar");
		coins = PlayerPrefs.GetInt("coins");
	}

	/// <summary>
	/// Runs before the other garage scripts' Main, which copy selectedCar from here.
	/// </summary>
	public virtual void Main()
	{
		Refresh();
	}
}
