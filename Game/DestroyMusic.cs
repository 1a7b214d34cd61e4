using System;
using UnityEngine;

[Serializable]
public class DestroyMusic : MonoBehaviour
{
	/// <summary>
	/// Removes the looping music object found by name, if present, when this scene loads.
	/// </summary>
	public virtual void Awake()
	{
		GameObject gameObject = GameObject.Find("CatoLoop");
		if ((bool)gameObject)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
