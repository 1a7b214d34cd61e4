/*
 * Passes a button click on to LinkRevMob on the component attached to RevMobGO, which Main looks
 * up by name.
 */
using UnityEngine;

[System.Serializable]
public class ButtonGames : MonoBehaviour
{
	public RevMobSampleAppJavaScript revMobSampleAppJavaScript;
	
	public virtual void OnClick()
	{
		revMobSampleAppJavaScript.LinkRevMob();
	}	//OnClick
	
	public virtual void Main ()
	{
		revMobSampleAppJavaScript = (RevMobSampleAppJavaScript)GameObject.Find("RevMobGO").GetComponent(typeof(RevMobSampleAppJavaScript));
	}
	
	
}
