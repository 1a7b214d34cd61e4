/*
 * Shows and hides the race's UIPanels, and the BoxColliders of the buttons on them, by switching
 * their enabled flags. The fields come either from the inspector or from Main, which looks each
 * object up by name, and they must be set before Start runs. Start reads every field except
 * panelSelectDir: it hides everything else and turns the throttle's collider off. OpenPanelDiff
 * and OpenPanelNoNitro are coroutines that show a notice and hide it again after noticeTime
 * seconds.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Opens and closes the race's panels. acelerador is the throttle button's collider, which the
/// countdown enables.
/// </summary>
[System.Serializable]
public class PanelsManagerInGame : MonoBehaviour
{
	public UIPanel panelHud;
	public UIPanel panelPause;
	public UIPanel panelSelectDir;
	public UIPanel panelTimeOut;
	public UIPanel panelResults;
	public UIPanel panelReward;
	public UIPanel panelDiff;
	public UIPanel panelNoNitro;
	public BoxCollider acelerador;
	public BoxCollider buttonPause;
	public BoxCollider buttonResume;
	/// <summary>
	/// How long the gap and no-nitro notices stay on screen.
	/// </summary>
	public float noticeTime = 2;

	/// <summary>
	/// The pause button's collider follows the HUD, so a click or press reaches that button only
	/// while the HUD is open.
	/// </summary>
	public virtual void OpenPanelHud()
	{
		panelHud.enabled = true;
		buttonPause.enabled = true;
	}

	public virtual void ClosePanelHud()
	{
		panelHud.enabled = false;
		buttonPause.enabled = false;
	}

	/// <summary>
	/// The resume button is live only while the pause panel is.
	/// </summary>
	public virtual void OpenPanelPause()
	{
		panelPause.enabled = true;
		buttonResume.enabled = true;
	}

	public virtual void ClosePanelPause()
	{
		panelPause.enabled = false;
		buttonResume.enabled = false;
	}

	public virtual void ClosePanelSelectDir()
	{
		panelSelectDir.enabled = false;
	}

	public virtual void ClosePanelTimeOut()
	{
		panelTimeOut.enabled = false;
	}

	public virtual void OpenPanelResults()
	{
		panelResults.enabled = true;
	}

	/// <summary>
	/// The reward replaces the results.
	/// </summary>
	public virtual void OpenPanelReward()
	{
		panelResults.enabled = false;
		panelReward.enabled = true;
	}

	/// <summary>
	/// Both notice coroutines must be run through StartCoroutine, and WaitForSeconds counts scaled
	/// time. A second run that starts before the first ends is cut short: started at t = 0 and
	/// again at t = 1.5 with noticeTime 2, the panel hides at t = 2, not at 3.5.
	/// </summary>
	public virtual IEnumerator OpenPanelDiff()
	{
		panelDiff.enabled = true;
		yield return new WaitForSeconds(noticeTime);
		panelDiff.enabled = false;
	}

	public virtual IEnumerator OpenPanelNoNitro()
	{
		panelNoNitro.enabled = true;
		yield return new WaitForSeconds(noticeTime);
		panelNoNitro.enabled = false;
	}

	/// <summary>
	/// The race starts on the select-direction panel; the others open as the race goes.
	/// </summary>
	public virtual void Start()
	{
		ClosePanelHud();
		ClosePanelPause();
		ClosePanelTimeOut();
		panelResults.enabled = false;
		panelReward.enabled = false;
		panelDiff.enabled = false;
		panelNoNitro.enabled = false;
		// Taps on the throttle button reach nothing until something enables this collider again.
		acelerador.enabled = false;
	}

	public virtual void Main()
	{
		// GameObject.Find returns null when no active object has the name, and calling
		// GetComponent on that null throws.
		panelHud = (UIPanel)GameObject.Find("PanelHud").GetComponent(typeof(UIPanel));
		panelPause = (UIPanel)GameObject.Find("PanelPause").GetComponent(typeof(UIPanel));
		panelSelectDir = (UIPanel)GameObject.Find("PanelSelectDir").GetComponent(typeof(UIPanel));
		panelTimeOut = (UIPanel)GameObject.Find("PanelTimeOut").GetComponent(typeof(UIPanel));
		panelResults = (UIPanel)GameObject.Find("PanelResults").GetComponent(typeof(UIPanel));
		panelReward = (UIPanel)GameObject.Find("PanelReward").GetComponent(typeof(UIPanel));
		panelDiff = (UIPanel)GameObject.Find("PanelDiff").GetComponent(typeof(UIPanel));
		panelNoNitro = (UIPanel)GameObject.Find("PanelNoNitro").GetComponent(typeof(UIPanel));
		acelerador = (BoxCollider)GameObject.Find("acelerador").GetComponent(typeof(BoxCollider));
		buttonPause = (BoxCollider)GameObject.Find("ButtonPause").GetComponent(typeof(BoxCollider));
		buttonResume = (BoxCollider)GameObject.Find("ButtonResume").GetComponent(typeof(BoxCollider));
	}
}
