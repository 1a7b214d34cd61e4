// Stand-in for the UI kit (UIPanel, UILabel, UISprite, UIAnchor, UISlider, UIPopupList, UIInput,
// UIDragPanelContents, UIButtonMessage): widgets that hold the values the scripts set. A popup
// list sends its change to its receiver, an input its submit message, a button message its
// function to its target. Nothing is drawn.
using UnityEngine;

public class UIPanel : Behaviour { public float alpha = 1; }
public class UILabel : Behaviour { public string text = ""; }
public class UISprite : Behaviour { public string spriteName = ""; }
public class UIAnchor : Behaviour { public Vector2 relativeOffset; }
public class UISlider : Behaviour { public float sliderValue; }
public class UIDragPanelContents : Behaviour { }

public class UIPopupList : Behaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";
	public string[] items = new string[0];
	string selectionValue = "";

	/// <summary>Setting the selection tells the receiver (this object when none is set).</summary>
	public string selection
	{
		get { return selectionValue; }
		set
		{
			selectionValue = value;
			(eventReceiver ? eventReceiver : gameObject).SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
		}
	}
}

public class UIInput : Behaviour
{
	public string text = "";
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";

	/// <summary>What the kit does on the return key: sends the submit message to the receiver.</summary>
	public void Submit() { (eventReceiver ? eventReceiver : gameObject).SendMessage(functionName, text, SendMessageOptions.DontRequireReceiver); }
}

/// <summary>Sends a message to a target when its button is clicked, as the kit's button message does.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick() { target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver); }
}
