/*
 * Hands this object, after a 0.1-second delay, to the scene object named ZenreRaSDK_MANAGER
 * through an addScreen message, and destroys itself if that object is missing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class ZenreRaSDKScreenScript : MonoBehaviour  {


	GameObject myManager;
	
	void Start () {

		myManager = GameObject.Find("ZenreRaSDK_MANAGER");
		
		if (myManager == null)
		{
		Destroy(gameObject);
				return;
		}
		StartCoroutine(SendDataToMgr());	  
	}
	



	void Update () {


	}
	
	IEnumerator SendDataToMgr()
	{
	yield return new WaitForSeconds(0.1f);
	    // Checked again because the manager may have been destroyed during the wait.
	    if (!myManager) {
		Destroy(gameObject);
		} else {myManager.SendMessage("addScreen", gameObject, SendMessageOptions.DontRequireReceiver);}
	}

}
