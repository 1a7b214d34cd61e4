using UnityEngine;

/// <summary>
/// Buy button of one tuning stage. PanelItems.Refresh sets the car, stage, price and lock it
/// stands for: "ok" hands the stage to the confirm button, "pistons" asks for pistons first, and
/// a stage lock ("stage1") asks for the earlier stage first.
/// </summary>
[System.Serializable]
public class BotonBuyTunning : MonoBehaviour
{
	public string selectedCar;
	public int stageID;
	public int cost;
	public string locked;
	public PanelsManager panelsManager;
	public BotonBuyConfirmTunning botonBuyConfirmTunning;

	public virtual void OnClick()
	{
		panelsManager.ClosePanelItems();
		panelsManager.ClosePanelStage1();
		panelsManager.ClosePanelStage2();
		panelsManager.ClosePanelStage3();
		if (locked == "ok")
		{
			botonBuyConfirmTunning.selectedCar = selectedCar;
			botonBuyConfirmTunning.stage = stageID;
			botonBuyConfirmTunning.cost = cost;
			panelsManager.OpenPanelSureTunning();
		}
		else if (locked == "pistons")
			panelsManager.OpenPanelNotPistons();
		else
			panelsManager.OpenPanelNeedStage();
	}

	public virtual void Main()
	{
		panelsManager = (PanelsManager)GameObject.Find("Main Camera").GetComponent(typeof(PanelsManager));
		botonBuyConfirmTunning = (BotonBuyConfirmTunning)GameObject.Find("ButtonBuyTunningSure").GetComponent(typeof(BotonBuyConfirmTunning));
	}
}
