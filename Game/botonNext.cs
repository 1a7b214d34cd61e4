/*
 * On press, computes the reward through CoinsAndXpManager, then starts FinishManager's
 * FinishReward coroutine on this object. Main finds both components on the LevelManager object.
 */
using UnityEngine;

[System.Serializable]
public class botonNext : MonoBehaviour
{
	public FinishManager finishManager;
	public CoinsAndXpManager coinsAndXpManager;

	public virtual void OnPress()
	{
		coinsAndXpManager.CalcularReward();
		StartCoroutine(finishManager.FinishReward());
	}

	public virtual void Main()
	{
		finishManager = ((FinishManager)(GameObject.Find("LevelManager").GetComponent(typeof(FinishManager))));
		coinsAndXpManager = ((CoinsAndXpManager)(GameObject.Find("LevelManager").GetComponent(typeof(CoinsAndXpManager))));
	}
}
