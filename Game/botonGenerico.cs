/*
 * Loads the scene whose name is stored in scene, either on click or through LoadLevel.
 */
using UnityEngine;

[System.Serializable]
public class botonGenerico : MonoBehaviour
{
	public string scene;

	public virtual void OnClick() => Application.LoadLevel(scene);

	public virtual void LoadLevel() => Application.LoadLevel(scene);

	public virtual void Main()
	{
	}
}
