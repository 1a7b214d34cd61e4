/*
 * Loads the saved XP and coin totals from PlayerPrefs, creating both keys at zero if missing.
 * After a race it adds the rewards read from LevelManager and saves the new totals, so Start must
 * run before CalcularReward.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinsAndXpManager : MonoBehaviour
{
	public LevelManager levelManager;

	public int currentXP;

	public int currentCoins;

	public int xPRaceCompleted = 10;

	public int xPRacewin;

	public int xPLapRecordLap;

	public int coinsWin;

	public int newCurrentXP;

	public int newCurrentCoins;

	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("xp"))
		{
			currentXP = PlayerPrefs.GetInt("xp");
		}
		else
		{
			currentXP = 0;
			PlayerPrefs.SetInt("xp", 0);
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.HasKey("coins"))
		{
			currentCoins = PlayerPrefs.GetInt("coins");
		}
		else
		{
			currentCoins = 0;
			PlayerPrefs.SetInt("coins", 0);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// currentXP and currentCoins are not updated here, so a second call recomputes from the loaded
	/// values instead of adding twice. Example: stored 40 XP and 100 coins, a win with rewardXp 50
	/// and rewardCoins 200, and a lap record give 40 + 10 + 50 + 100 = 200 XP and 300 coins.
	/// </summary>
	public virtual void CalcularReward()
	{
		if (levelManager.win)
		{
			xPRacewin = levelManager.rewardXp;
			coinsWin = levelManager.rewardCoins;
		}
		else
		{
			xPRacewin = 0;
			coinsWin = 0;
		}
		if (levelManager.newRecordPlayer)
		{
			xPLapRecordLap = 100;
		}
		else
		{
			xPLapRecordLap = 0;
		}
		newCurrentXP = currentXP + xPRaceCompleted + xPRacewin + xPLapRecordLap;
		newCurrentCoins = currentCoins + coinsWin;
		PlayerPrefs.SetInt("xp", newCurrentXP);
		PlayerPrefs.SetInt("coins", newCurrentCoins);
		PlayerPrefs.Save();
	}

	public virtual void Main()
	{
		levelManager = (LevelManager)GetComponent(typeof(LevelManager));
	}
}
