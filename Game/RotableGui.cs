using UnityEngine;

/// <summary>
/// The on-screen steering wheel: where it sits and its size in pixels from the screen's
/// bottom-left corner, and trabado, a lock to one side ("derecha", "izquierda") or none ("").
/// </summary>
[System.Serializable]
public class RotableGui : MonoBehaviour
{
	public Vector2 relativePosition = new Vector2(80, -80);
	public Vector2 size = new Vector2(160, 160);
	public string trabado = "";
}
