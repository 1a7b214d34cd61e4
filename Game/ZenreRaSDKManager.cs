/*
 * Keeps one persistent SDK manager across scene loads. On start it destroys itself if the product
 * ID is empty or another object already has the manager name; otherwise it takes that name, adds
 * and configures the SDK component, and initializes the Android activity. Each fixed update sends
 * the main camera to the named object, whose setCamera passes it to the shared static manager.
 */
using UnityEngine;

public class ZenreRaSDKManager : MonoBehaviour { 	// ZenreRa component
	public static ZenreRaSDK.ZenreRaManager mgr;
	public Camera mainCamera;

	public bool isDebugMode = false;
	
	public string productID = "PLEASE ENTER PRODUCT ID HERE";
	public string myFallbackURL = "http://www.zenrera.com";
	public bool showFallback = true;
	
	void Start() {
		if(string.IsNullOrEmpty(productID)) {
			Debug.Log("PRODUCT ID MISSING - DESTROY MANAGER AND SCREENS");
			Destroy(gameObject);
		}
		else {
			// Renamed first so the Find below cannot match this object itself.
			gameObject.name = "MGR2";
			if(GameObject.Find("ZenreRaSDK_MANAGER")) {
				Destroy(gameObject);	// destroy if exists already
			}
			else {		
				gameObject.name = "ZenreRaSDK_MANAGER";
				DontDestroyOnLoad(this);
				mgr = gameObject.AddComponent<ZenreRaSDK.ZenreRaManager>();
				if (productID.Length > 0) {
					mgr.setProductID(productID, myFallbackURL, "ANDROID", "All", showFallback);
					AndroidJavaClass tapActivity = new AndroidJavaClass("com.NEONFIVE.ZenreRaSDK.ZenreRaActivity");
					AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					// The Unity player's current activity is passed to the Java init call.
					AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
					tapActivity.CallStatic("ZenreRaInit", currentActivity, productID);
					mgr.setDebug(isDebugMode);
				}
			}
		}
	}

	void FixedUpdate() {
		setStaticCamera(Camera.mainCamera);
	}

	public void setCamera(Camera cam) {
		mainCamera = cam;
		if(mgr) {
			mgr.setCamera(cam);
		}
	}
	/// <summary>
	/// Does nothing when no named manager exists yet.
	/// </summary>
	public static void setStaticCamera(Camera cam) {
		GameObject go = GameObject.Find("ZenreRaSDK_MANAGER");
		if(go) {
			go.SendMessage("setCamera", cam, SendMessageOptions.DontRequireReceiver);
		}
	}
	public void setInputEnabled(bool enabled) {
		if(mgr) {
			mgr.setInputEnabled(enabled);
		}
	}
}
