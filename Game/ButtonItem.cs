using UnityEngine;

/// <summary>
/// A part button of the tuning list: opens the items panel for its part, as ButtonGetPistons does
/// for pistons. item is the name that PanelItems.Refresh tests ("nitro", "turbo", ...).
/// </summary>
[System.Serializable]
public class ButtonItem : MonoBehaviour
{
	public string item;
	public PanelsManager panelsManager;
	public PanelItems panelItems;
	public SelectCarCamera selectCarCamera;

	public virtual void OnClick()
	{
		panelItems.item = item;
		panelItems.selectedCar = selectCarCamera.selectedCar;
		panelItems.Refresh();
		panelsManager.ClosePanelTunning();
		panelsManager.OpenPanelItems();
	}

	public virtual void Main()
	{
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		panelItems = (PanelItems)GameObject.Find("PanelItems").GetComponent(typeof(PanelItems));
		selectCarCamera = (SelectCarCamera)GameObject.Find("Main Camera").GetComponent(typeof(SelectCarCamera));
	}
}
