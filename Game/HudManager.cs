using System.Collections;
using UnityEngine;

/// <summary>
/// The race HUD's tachometer sprites, which the countdown shows, and the gap to the rival.
/// </summary>
[System.Serializable]
public class HudManager : MonoBehaviour
{
	public UISprite uISpriteTachL;
	public UISprite uISpriteTachR;
	public UILabel labelDiff;
	public LevelManager levelManager;

	public virtual void Start()
	{
		uISpriteTachL.enabled = false;
		uISpriteTachR.enabled = false;
	}

	/// <summary>
	/// Shows the gap, "-" when ahead and "+" when behind. LevelManager formats the new gap in its
	/// next Update, so the label is written one frame later.
	/// </summary>
	public virtual void RefreshDiff()
	{
		StartCoroutine(ShowDiff());
	}

	public virtual IEnumerator ShowDiff()
	{
		yield return null;
		labelDiff.text = (levelManager.position == 1 ? "-" : "+") + levelManager.timeDifferenceString;
	}

	public virtual void Main()
	{
		uISpriteTachL = (UISprite)GameObject.Find("SpriteTachL").GetComponent(typeof(UISprite));
		uISpriteTachR = (UISprite)GameObject.Find("SpriteTachR").GetComponent(typeof(UISprite));
		labelDiff = (UILabel)GameObject.Find("LabelDiff").GetComponent(typeof(UILabel));
		levelManager = (LevelManager)GetComponent(typeof(LevelManager));
	}
}
