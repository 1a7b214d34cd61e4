/*
 * Turns per-level completion strings saved in PlayerPrefs into 24 public boolean flags. Start runs
 * Refresh once, and Refresh can be called again after progress is saved.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelsControl : MonoBehaviour
{
	public bool level1Status;
	public bool level2Status;
	public bool level3Status;
	public bool level4Status;
	public bool level5Status;
	public bool level6Status;
	public bool level7Status;
	public bool level8Status;
	public bool level9Status;
	public bool level10Status;
	public bool level11Status;
	public bool level12Status;
	public bool level13Status;
	public bool level14Status;
	public bool level15Status;
	public bool level16Status;
	public bool level17Status;
	public bool level18Status;
	public bool level19Status;
	public bool level20Status;
	public bool level21Status;
	public bool level22Status;
	public bool level23Status;
	public bool level24Status;
	/// <summary>
	/// Set when the unlockLevels pref reads "buyed"; while it is true, every level flag becomes
	/// true whatever its own pref says.
	/// </summary>
	public bool unlockLevels;

	public void Start()
	{
		Refresh();
	}

	public void Refresh()
	{
		// Refresh only ever sets flags to true and never clears one, so a flag that is already
		// true, from an earlier call or the Inspector, stays true even if its pref no longer reads
		// "complete".
		if (PlayerPrefs.GetString("unlockLevels") == "buyed") unlockLevels = true;
		// Each line checks one key, level1Status to level24Status. For example, with only
		// level3Status saved as "complete" and no purchase, level3Status becomes true and the
		// other flags keep their previous values.
		if (PlayerPrefs.GetString("level1Status") == "complete" || unlockLevels) level1Status = true;
		if (PlayerPrefs.GetString("level2Status") == "complete" || unlockLevels) level2Status = true;
		if (PlayerPrefs.GetString("level3Status") == "complete" || unlockLevels) level3Status = true;
		if (PlayerPrefs.GetString("level4Status") == "complete" || unlockLevels) level4Status = true;
		if (PlayerPrefs.GetString("level5Status") == "complete" || unlockLevels) level5Status = true;
		if (PlayerPrefs.GetString("level6Status") == "complete" || unlockLevels) level6Status = true;
		if (PlayerPrefs.GetString("level7Status") == "complete" || unlockLevels) level7Status = true;
		if (PlayerPrefs.GetString("level8Status") == "complete" || unlockLevels) level8Status = true;
		if (PlayerPrefs.GetString("level9Status") == "complete" || unlockLevels) level9Status = true;
		if (PlayerPrefs.GetString("level10Status") == "complete" || unlockLevels) level10Status = true;
		if (PlayerPrefs.GetString("level11Status") == "complete" || unlockLevels) level11Status = true;
		if (PlayerPrefs.GetString("level12Status") == "complete" || unlockLevels) level12Status = true;
		if (PlayerPrefs.GetString("level13Status") == "complete" || unlockLevels) level13Status = true;
		if (PlayerPrefs.GetString("level14Status") == "complete" || unlockLevels) level14Status = true;
		if (PlayerPrefs.GetString("level15Status") == "complete" || unlockLevels) level15Status = true;
		if (PlayerPrefs.GetString("level16Status") == "complete" || unlockLevels) level16Status = true;
		if (PlayerPrefs.GetString("level17Status") == "complete" || unlockLevels) level17Status = true;
		if (PlayerPrefs.GetString("level18Status") == "complete" || unlockLevels) level18Status = true;
		if (PlayerPrefs.GetString("level19Status") == "complete" || unlockLevels) level19Status = true;
		if (PlayerPrefs.GetString("level20Status") == "complete" || unlockLevels) level20Status = true;
		if (PlayerPrefs.GetString("level21Status") == "complete" || unlockLevels) level21Status = true;
		if (PlayerPrefs.GetString("level22Status") == "complete" || unlockLevels) level22Status = true;
		if (PlayerPrefs.GetString("level23Status") == "complete" || unlockLevels) level23Status = true;
		if (PlayerPrefs.GetString("level24Status") == "complete" || unlockLevels) level24Status = true;
	}

	public void Main()
	{
	}
}
