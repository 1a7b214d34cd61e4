using UnityEngine;

/// <summary>
/// The level camera of another version of the game, which botonTouch reads; no scene of this
/// version holds it.
/// </summary>
[System.Serializable]
public class SelectLevelCamera : MonoBehaviour
{
	public int levelNumber;
	public string selectedRival;
}
