using UnityEngine;

[System.Serializable]
public class botonNitro : MonoBehaviour
{
	public bool estadoNitro;
	/// <summary>
	/// Set when the tank runs out under the button; its boost stays off until it is pressed again.
	/// </summary>
	public bool nitroAgotado;
	public StatusManager statusManager;
	public PanelsManagerInGame panelsManagerInGame;

	public virtual void Update()
	{
		// Boost needs the button on, more than 1 unit of nitro and nitro installed.
		// With the button off the boost is left to the N key (NitroOn).
		if(estadoNitro && !nitroAgotado && !(statusManager.nitro <= 1) && statusManager.isNitroInstalled)
			statusManager.isBoosting = true;
		else if(estadoNitro)
		{
			statusManager.isBoosting = false;
			nitroAgotado = statusManager.isNitroInstalled;
		}
		// While the button stays on without nitro installed, the notice is reopened once it closes.
		if(estadoNitro && !statusManager.isNitroInstalled && !panelsManagerInGame.panelNoNitro.enabled)
			StartCoroutine(panelsManagerInGame.OpenPanelNoNitro());
		// Any nitro at or below 1 cancels boosting even if it was set above.
		if(!(statusManager.nitro > 1))
			statusManager.isBoosting = false;
	}

	public virtual void OnPress()
	{
		// Presses toggle, so boosting continues until pressed again or nitro runs out.
		if(!estadoNitro)
		{
			estadoNitro = true;
			nitroAgotado = false;
		}
		else
		{
			estadoNitro = false;
			statusManager.isBoosting = false;
		}
	}

	public virtual void Main()
	{
		statusManager = ((StatusManager)(GameObject.Find("LevelManager").GetComponent(typeof(StatusManager))));
		panelsManagerInGame = ((PanelsManagerInGame)(GameObject.Find("LevelManager").GetComponent(typeof(PanelsManagerInGame))));
	}
}
