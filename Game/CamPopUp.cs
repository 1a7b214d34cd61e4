/*
 * Copies the camera popup's current choice into selection, once at Start and again on each
 * selection change, and prints the chosen name.
 */
using UnityEngine;

[System.Serializable]
public class CamPopUp : MonoBehaviour
{
	public string selection;
	public UIPopupList uIPopupList;
	
	public virtual void Start()
	{
		selection = uIPopupList.selection;
	}
	
	/// <summary>
	/// Only Chase Cam, Copkit Cam and Hood Cam are copied; any other popup value leaves selection
	/// unchanged.
	/// </summary>
	public virtual void OnSelectionChange()
	{
		if(uIPopupList.selection == "Chase Cam"){ print("Chase Cam"); 
			selection = uIPopupList.selection;
		}
		
		if(uIPopupList.selection == "Copkit Cam"){ print("Copkit Cam"); 
			selection = uIPopupList.selection;
		}
		
		if(uIPopupList.selection == "Hood Cam"){ print("Hood Cam"); 
			selection = uIPopupList.selection;
		}
	}
	
	public virtual void Main ()
	{
		uIPopupList = (UIPopupList)GameObject.Find("PopupListCamera").GetComponent(typeof(UIPopupList));
	}
}
