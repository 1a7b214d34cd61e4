/*
 * Closes the missing-pistons and need-stage panels and returns to the items panel, refreshing its
 * contents before it is shown. Main finds both components by object name.
 */
using UnityEngine;

[System.Serializable]
public class ButtonCloseNotPistons : MonoBehaviour
{
	public PanelsManager panelsManager;
	public PanelItems panelItems;
	
	public virtual void OnClick()
	{
		panelsManager.ClosePanelNotPistons();
		panelsManager.ClosePanelNeedStage();
		
		panelItems.Refresh();
		
		panelsManager.OpenPanelItems();
		
	}	//OnClick
	
	public virtual void Main ()
	{
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		panelItems = (PanelItems)GameObject.Find("PanelItems").GetComponent(typeof(PanelItems));
	}
}
