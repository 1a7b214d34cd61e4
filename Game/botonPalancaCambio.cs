/*
 * Works as a gear-lever toggle: each click plays the shift sound and flips isReverse, and every
 * frame Update shows the forward or the reverse sprite to match.
 */
using UnityEngine;

[System.Serializable]
public class botonPalancaCambio : MonoBehaviour
{
	public bool isReverse;
	public UISprite uiSpriteForward;
	public UISprite uiSpriteReverse;
	public AudioSource sound;

	public virtual void Update()
	{
		if(!isReverse)
		{	
			uiSpriteForward.enabled = true;
			uiSpriteReverse.enabled = false;
		}
		else
		{
	
			uiSpriteForward.enabled = false;
			uiSpriteReverse.enabled = true;
		}
	}

	public virtual void OnClick()
	{
		sound.Play();
		if(!isReverse)
		{
			isReverse = true;
		}
		else
		{
			isReverse = false;	
		}
	}

	/// <summary>
	/// Update and OnClick use these references, so they must be assigned before use, either here or
	/// in the Inspector.
	/// </summary>
	public virtual void Main()
	{
		uiSpriteForward = ((UISprite)(GameObject.Find("ShiftForward").GetComponent(typeof(UISprite))));
		uiSpriteReverse = ((UISprite)(GameObject.Find("ShiftReverse").GetComponent(typeof(UISprite))));
		sound = ((AudioSource)(GameObject.Find("GearShiftSound").GetComponent(typeof(AudioSource))));
	}
}
