/*
 * Opens the address held in url when the button is clicked.
 */
using UnityEngine;

[System.Serializable]
public class BotonWebLink : MonoBehaviour
{
	public string url;
	
	public virtual void OnClick()
	{
		Application.OpenURL(url);		
	}	//OnClick
	
	public virtual void Main() {
		
	}
}
