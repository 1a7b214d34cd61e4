using UnityEngine;
using Xunit;
using static TestGame;

public class ChallengeTests
{
	/// <summary>The race values of a challenge, as ChallengesControl saves them.</summary>
	public static void SaveChallenge(string raceType, string circuit = "JRTen")
	{
		PlayerPrefs.SetString("circuitName", circuit);
		PlayerPrefs.SetString("raceType", raceType);
		PlayerPrefs.SetFloat("timeLimit", 240);
		PlayerPrefs.SetInt("Laps", 3);
		PlayerPrefs.SetInt("ChallengeNro", 2);
		PlayerPrefs.SetInt("RewardCoins", 300);
		PlayerPrefs.SetInt("RewardXP", 100);
		PlayerPrefs.SetFloat("Target2Stars", 200);
		PlayerPrefs.SetFloat("Target3Stars", 150);
		PlayerPrefs.SetString("selectedRival", "MiniCooperAI");
	}
}
