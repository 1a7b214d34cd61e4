/*
 * On load, destroys the scene object named CatoLoop if one exists.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyMusic : MonoBehaviour
{
	public virtual void Awake()
	{
		GameObject catoLoop = GameObject.Find("CatoLoop");
		if (catoLoop)
		{
			UnityEngine.Object.Destroy(catoLoop);
		}
	}
	
	public virtual void Main()
	{
	}
}
