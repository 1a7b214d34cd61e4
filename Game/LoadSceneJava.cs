/*
 * On click, shows the loading panel and then loads the scene, or, when the internet pref is "yes",
 * shows a full-screen ad marked "game" instead. LoadLevel loads the scene directly.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadSceneJava : MonoBehaviour
{
	public string scene;
	public UIPanel panelLoading;
	public RevMobSampleAppJavaScript revMobSampleAppJavaScript;

	public void OnClick()
	{
		panelLoading.enabled = true;
		if (PlayerPrefs.GetString("internet") == "yes")
		{
			revMobSampleAppJavaScript.loadWhat = "game";
			revMobSampleAppJavaScript.ShowFullScreen();
		}
		else
		{
			Application.LoadLevel(scene);
		}
	}

	public void LoadLevel()
	{
		Application.LoadLevel(scene);
	}

	public void Main()
	{
		panelLoading = GameObject.Find("PanelLoading").GetComponent<UIPanel>();
		revMobSampleAppJavaScript = GameObject.Find("RevMobGO").GetComponent<RevMobSampleAppJavaScript>();
	}
}
