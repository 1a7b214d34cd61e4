/*
 * Shows the items panel in place of the missing-pistons panel, switched to pistons for the car
 * currently selected in the car camera.
 */
using UnityEngine;

[System.Serializable]
public class ButtonGetPistons : MonoBehaviour
{
	public PanelsManager panelsManager;
	public PanelItems panelItems;
	public SelectCarCamera selectCarCamera;
	
	public virtual void OnClick()
	{
		// Both item and selectedCar are set before Refresh, so the panel redraws with the new
		// values.
		panelItems.item = "pistons";
		panelItems.selectedCar = selectCarCamera.selectedCar;
		
		panelItems.Refresh();
		
		panelsManager.ClosePanelNotPistons();
		panelsManager.OpenPanelItems();
		
	}	//OnClick
	
	public virtual void Main ()
	{
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		panelItems = (PanelItems)GameObject.Find("PanelItems").GetComponent(typeof(PanelItems));
		selectCarCamera = (SelectCarCamera)GameObject.Find("Main Camera").GetComponent(typeof(SelectCarCamera));
	}
}
