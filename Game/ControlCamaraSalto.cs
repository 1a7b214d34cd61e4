/*
 * Any entering collider turns on a static camera and runs time at 0.3; the 0.6 second scaled wait
 * lasts about 2 real seconds before both are restored.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ControlCamaraSalto : MonoBehaviour
{
	public Camera camStatic1;

	public virtual IEnumerator OnTriggerEnter(Collider collider)
	{
		camStatic1.enabled = true;
		Time.timeScale = 0.3f;
		yield return new WaitForSeconds(0.6f);
		camStatic1.enabled = false;
		Time.timeScale = 1;
	}

	public virtual void Main()
	{
	}
}
