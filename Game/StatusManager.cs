using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The player's car state in the race: health, nitro and the motor values that damage and boosts
/// change. Nitro runs from 0 to 100: it empties over nitroWasteTime seconds while boosting and
/// fills over nitroChargeTime seconds while not.
/// </summary>
[Serializable]
public class StatusManager : MonoBehaviour
{
	public float health = 100;
	public float nitro = 100;
	public bool isBoosting;
	public bool isNitroInstalled;
	public float nitroWasteTime = 10;
	public float nitroChargeTime = 10;
	/// <summary>
	/// The car's motor without a boost; damage lowers these, and Update hands them to CarControl.
	/// </summary>
	public float motorMaxActual;
	public float motorPerformancePeakActual;
	public bool isAlive = true;
	public CarControl carControl;
	public LevelManager levelManager;
	public FinishManager finishManager;

	/// <summary>
	/// Waits one frame, so the motor values are read after TunningCar has tuned the car in its Start.
	/// </summary>
	public IEnumerator Start()
	{
		yield return null;
		motorMaxActual = carControl.motorMax;
		motorPerformancePeakActual = carControl.motorPerformancePeak;
	}

	public void Update()
	{
		if (isBoosting)
			nitro = Mathf.Max(0, nitro - 100 / nitroWasteTime * Time.deltaTime);
		else
			nitro = Mathf.Min(100, nitro + 100 / nitroChargeTime * Time.deltaTime);
		if (motorMaxActual > 0)
		{
			// A boost gives a temporary +15% HP.
			float boost = isBoosting ? 1.15f : 1;
			carControl.motorMax = motorMaxActual * boost;
			carControl.motorPerformancePeak = motorPerformancePeakActual * boost;
		}
	}

	/// <summary>
	/// The wrecked car stops and the race ends as lost: behind the rival in a duel, over the time
	/// limit in a time trial. The results come from FinishManager as at the line.
	/// </summary>
	public IEnumerator Die()
	{
		if (levelManager.isRaceFinish) yield break;
		isBoosting = false;
		carControl.motorInput = 0;
		levelManager.acelerador.enabled = false;
		levelManager.position = 2;
		if (levelManager.raceType == "timeTrial")
			levelManager.timePlayer = Mathf.Max(levelManager.timePlayer, levelManager.timeLimit + 1);
		yield return StartCoroutine(finishManager.Finish());
	}

	public void Main()
	{
		carControl = GameObject.Find("Player").GetComponent<CarControl>();
		levelManager = GetComponent<LevelManager>();
		finishManager = GetComponent<FinishManager>();
	}
}
