/*
 * Prints a fixed message to the console when clicked.
 */
using UnityEngine;

[System.Serializable]
public class BotonPrueba : MonoBehaviour {
	public virtual void OnClick() 
	{		
		print("cogote");
	}

	public virtual void Main () {}
}
