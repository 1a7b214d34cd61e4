// Stand-ins for the outside services: the ad glue (RevMobSampleAppJavaScript), billing (Unibiller,
// which answers unpaid and restores nothing), rewards (GiftizBinding) and the ad SDK
// (ZenreRaSDK.ZenreRaManager). None reaches a server; each records what it was asked.
using System.Collections.Generic;
using UnityEngine;

public class RevMobSampleAppJavaScript : MonoBehaviour
{
	public string loadWhat;
	/// <summary>No ad is shown: the ad closes at once and, for "game", the scene's loader runs.</summary>
	public void ShowFullScreen()
	{
		Debug.Log("ad: full-screen ad requested (none shown)");
		if (loadWhat == "game")
			foreach (GameObject go in FindObjectsOfType(typeof(GameObject))) go.SendMessage("LoadLevel", null, SendMessageOptions.DontRequireReceiver);
	}
	public void LinkRevMob() { Debug.Log("ad: more-games link requested"); }
}

public static class Unibiller
{
	/// <summary>Billing answers unpaid: there is nothing to restore.</summary>
	public static void restoreTransactions() { Debug.Log("billing: restore asked, nothing restored"); }
}

public static class GiftizBinding
{
	public static void missionComplete() { Debug.Log("rewards: mission complete"); }
}

namespace ZenreRaSDK
{
	public class ZenreRaManager : MonoBehaviour
	{
		public string productID;
		public bool debug;
		public Camera cam;
		public bool inputEnabled = true;
		public readonly List<GameObject> screens = new List<GameObject>();
		public void setProductID(string id, string fallbackUrl, string platform, string audience, bool showFallback) { productID = id; }
		public void setDebug(bool value) { debug = value; }
		public void setCamera(Camera value) { cam = value; }
		public void setInputEnabled(bool value) { inputEnabled = value; }
		public void addScreen(GameObject screen) { screens.Add(screen); }
	}
}
