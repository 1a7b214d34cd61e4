/*
 * Runs the end-of-race sequence and the reward screen. Finish stops respawning, switches to the
 * finish camera and has CalcularLapTimes split checkpoint times into laps, pick best laps and
 * possibly store a new track record. It then decides win or loss by race type, saves completion
 * and stars to PlayerPrefs, and reveals the result UI in half-second steps with a typewriter
 * sound. FinishReward hides those results and reveals the coin and XP figures held by
 * CoinsAndXpManager. Start hides the buttons: Finish re-enables Next at its end, and FinishReward
 * re-enables Home and Restart. Main fills every reference by scene name or sibling component.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FinishManager : MonoBehaviour
{
	/// <summary>
	/// Holds cumulative race-clock readings taken at line crossings; CalcularLapTimes reads
	/// timeLap2, timeLap3 and timeLap4 for both player and rival.
	/// </summary>
	public CheckTrigger checkTrigger;

	public UILabel labelBestTimePlayer;

	public UILabel labelBestTimeRival;

	public UILabel labelCurrentRecord;

	public UILabel labelNewRecordPlayer;

	public UILabel labelNewRecordRival;

	public UISprite spriteStars;

	public GameObject buttonHome;

	public GameObject buttonRestart;

	public GameObject buttonNext;

	public LevelManager levelManager;

	public PanelsManagerInGame panelsManagerInGame;

	public CamaraManager camaraManager;

	public CoinsAndXpManager coinsAndXpManager;

	public AutoRespawn autoRespawn;

	/// <summary>
	/// Per-lap durations written by CalcularLapTimes; lap 3 works out to timeLap4 minus timeLap3,
	/// since lap 2 is timeLap3 minus timeLap2.
	/// </summary>
	public float finalLap1Player;

	public float finalLap2Player;

	public float finalLap3Player;

	public float finalLap1Rival;

	public float finalLap2Rival;

	public float finalLap3Rival;

	/// <summary>
	/// Set only when one lap is strictly faster than both others, so on a tie the previous value
	/// stays.
	/// </summary>
	public float bestLapPlayer;

	public float bestLapRival;

	/// <summary>
	/// Loaded once in Start; the labels in Finish show this loaded value, not a record written
	/// during this race by CalcularLapTimes.
	/// </summary>
	public float trackRecordLap;

	public AudioSource soundLoose;

	public AudioSource soundWin;

	public AudioSource soundExcellent;

	public AudioSource soundTypewriter;

	public AudioSource soundCatoLoop;

	public UILabel labelResult;

	public UILabel labelWinnedCoins;

	public UILabel labelWinnedCoinsQty;

	public UILabel labelNewTotalCoins;

	public UILabel labelNewTotalCoinsQty;

	public UILabel labelFinishedRaceXP;

	public UILabel labelWinRaceXP;

	public UILabel labelLapRecordXP;

	public UILabel labelNewTotalXP;

	public UISprite coinsTotalSprite;

	public UISprite coinsWinnedSprite;

	public string music;

	public virtual void Start()
	{
		// Only these two circuit names map to a stored record key; for any other circuit, or a
		// missing key, trackRecordLap keeps its serialized value.
		if (levelManager.circuitName == "JRTen")
		{
			if (PlayerPrefs.HasKey("Track1RecordLap"))
				trackRecordLap = PlayerPrefs.GetFloat("Track1RecordLap");
		}
		else if (levelManager.circuitName == "Zarate")
		{
			if (PlayerPrefs.HasKey("Track2RecordLap"))
				trackRecordLap = PlayerPrefs.GetFloat("Track2RecordLap");
		}
		// Finish plays the loop only when this equals "on". The lines below hide Next, Home and
		// Restart fully: disabling the BoxCollider stops clicks, and the sprite and label found by
		// GetComponentInChildren stop drawing.
		music = PlayerPrefs.GetString("music");
		((BoxCollider)buttonNext.GetComponent(typeof(BoxCollider))).enabled = false;
		((UISprite)buttonNext.GetComponentInChildren(typeof(UISprite))).enabled = false;
		((UILabel)buttonNext.GetComponentInChildren(typeof(UILabel))).enabled = false;
		((BoxCollider)buttonHome.GetComponent(typeof(BoxCollider))).enabled = false;
		((UISprite)buttonHome.GetComponentInChildren(typeof(UISprite))).enabled = false;
		((UILabel)buttonHome.GetComponentInChildren(typeof(UILabel))).enabled = false;
		((BoxCollider)buttonRestart.GetComponent(typeof(BoxCollider))).enabled = false;
		((UISprite)buttonRestart.GetComponentInChildren(typeof(UISprite))).enabled = false;
		((UILabel)buttonRestart.GetComponentInChildren(typeof(UILabel))).enabled = false;
		// These stay hidden until Finish fills their text and enables them.
		labelBestTimePlayer.enabled = false;
		labelBestTimeRival.enabled = false;
	}

	/// <summary>
	/// An iterator, so it does nothing unless run with StartCoroutine; each WaitForSeconds spaces
	/// out one reveal step.
	/// </summary>
	public virtual IEnumerator Finish()
	{
		panelsManagerInGame.ClosePanelTimeOut();
		// Respawn stops, the race is flagged finished, and the finish camera replaces all three
		// race cameras.
		autoRespawn.enabled = false;
		levelManager.isRaceFinish = true;
		camaraManager.camFinish.enabled = true;
		camaraManager.cam1.enabled = false;
		camaraManager.cam2.enabled = false;
		camaraManager.cam3.enabled = false;
		if (music == "on")
			soundCatoLoop.Play();
		yield return new WaitForSeconds(0.01f);
		soundTypewriter.Play();
		panelsManagerInGame.ClosePanelHud();
		// Must run before the record labels below, because it sets bestLapPlayer, bestLapRival and
		// the newRecordPlayer and newRecordRival flags they read.
		CalcularLapTimes();
		if (levelManager.raceType == "1vs1")
		{
			// Position 1 wins and saves "level{challengeNro}Status" as complete; position 2 loses;
			// any other position leaves win as it was.
			if (levelManager.position == 1)
			{
				levelManager.win = true;
				PlayerPrefs.SetString("level" + levelManager.challengeNro + "Status", "complete");
				PlayerPrefs.Save();
			}
			else if (levelManager.position == 2)
			{
				levelManager.win = false;
			}
		}
		else if (levelManager.raceType == "timeTrial")
		{
			// Wins when timePlayer is at most timeLimit, e.g. 119.5 against a limit of 120; the
			// else branch is the exact complement.
			if (!(levelManager.timePlayer > levelManager.timeLimit))
			{
				levelManager.win = true;
				PlayerPrefs.SetString("level" + levelManager.challengeNro + "Status", "complete");
				PlayerPrefs.Save();
			}
			else if (!(levelManager.timePlayer <= levelManager.timeLimit))
			{
				levelManager.win = false;
			}
		}
		else if (levelManager.raceType == "1vs1Race")
		{
			if (levelManager.position == 1)
			{
				levelManager.win = true;
				PlayerPrefs.SetString("level" + levelManager.challengeNro + "Status", "complete");
				PlayerPrefs.Save();
			}
			else if (levelManager.position == 2)
			{
				levelManager.win = false;
			}
		}
		// Stars are given only on a win. Tiers use the global keys Target3Stars and Target2Stars,
		// and a missing key reads as 0, which no positive time can meet.
		if (levelManager.win)
			if (!(levelManager.timePlayer > PlayerPrefs.GetFloat("Target3Stars")))
			{
				spriteStars.spriteName = "Stars_3";
				// The saved count is only ever raised: with 3 stored, a 2-star run shows Stars_2
				// but leaves 3 saved.
				if (PlayerPrefs.GetInt("level" + levelManager.challengeNro + "Stars") == 3)
				{
				}
				else
				{
					PlayerPrefs.SetInt("level" + levelManager.challengeNro + "Stars", 3);
					PlayerPrefs.Save();
				}
			}
			else if (!(levelManager.timePlayer > PlayerPrefs.GetFloat("Target2Stars")))
			{
				spriteStars.spriteName = "Stars_2";
				if (PlayerPrefs.GetInt("level" + levelManager.challengeNro + "Stars") != 3)
					if (PlayerPrefs.GetInt("level" + levelManager.challengeNro + "Stars") != 2)
					{
						PlayerPrefs.SetInt("level" + levelManager.challengeNro + "Stars", 2);
						PlayerPrefs.Save();
					}
			}
			else
			{
				spriteStars.spriteName = "Stars_1";
				// One star is stored only when no stars are saved yet, since GetInt returns 0 for
				// a missing key.
				if (!(PlayerPrefs.GetInt("level" + levelManager.challengeNro + "Stars") == 3 || PlayerPrefs.GetInt("level" + levelManager.challengeNro + "Stars") == 2 || PlayerPrefs.GetInt("level" + levelManager.challengeNro + "Stars") == 1))
				{
					PlayerPrefs.SetInt("level" + levelManager.challengeNro + "Stars", 1);
					PlayerPrefs.Save();
				}
			}
		// Runs for challenge 1 whether the race was won or lost.
		if (levelManager.challengeNro == 1)
			GiftizBinding.missionComplete();
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		panelsManagerInGame.OpenPanelResults();
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		if (levelManager.win)
		{
			labelResult.text = "Challenge completed";
			labelResult.enabled = true;
			soundWin.Play();
		}
		else
		{
			labelResult.text = "Challenge failed";
			labelResult.enabled = true;
			soundLoose.Play();
		}
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		spriteStars.enabled = true;
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		// "#.00" drops a leading zero, so 49.8 shows "49.80" and 0.5 shows ".50".
		labelBestTimePlayer.text = "Your best time lap:    " + bestLapPlayer.ToString("#.00") + "s";
		labelBestTimePlayer.enabled = true;
		if (levelManager.raceType == "1vs1" || levelManager.raceType == "1vs1Race")
		{
			yield return new WaitForSeconds(0.5f);
			soundTypewriter.Play();
			labelBestTimeRival.text = "CPU best time lap:    " + bestLapRival.ToString("#.00") + "s";
			labelBestTimeRival.enabled = true;
		}
		else if (levelManager.raceType == "timeTrial")
		{
			yield return new WaitForSeconds(0.5f);
			soundTypewriter.Play();
			// In a time trial the rival line shows the stored track record instead of a CPU lap.
			labelBestTimeRival.text = "Current record time:   " + trackRecordLap.ToString("#.00") + "s";
			labelBestTimeRival.enabled = true;
		}
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		// newRecordPlayer was set by CalcularLapTimes when this race's best lap replaced the
		// stored record.
		if (levelManager.newRecordPlayer)
		{
			labelNewRecordPlayer.enabled = true;
			soundExcellent.Play();
		}
		if (levelManager.raceType == "1vs1" || levelManager.raceType == "1vs1Race")
		{
			if (levelManager.newRecordRival) labelNewRecordRival.enabled = true;
			labelCurrentRecord.text = "Current record time:   " + trackRecordLap.ToString("#.00") + "s";
			labelCurrentRecord.enabled = true;
		}
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		((UISprite)buttonNext.GetComponentInChildren(typeof(UISprite))).enabled = true;
		((UILabel)buttonNext.GetComponentInChildren(typeof(UILabel))).enabled = true;
		((BoxCollider)buttonNext.GetComponent(typeof(BoxCollider))).enabled = true;
		// In versus races the view then hands over from the finish camera to camAI, with its
		// follow and random-shot scripts and its AudioListener enabled.
		if (levelManager.raceType == "1vs1" || levelManager.raceType == "1vs1Race")
		{
			camaraManager.camFinish.enabled = false;
			((CamSmoothFollow)camaraManager.camAI.GetComponent(typeof(CamSmoothFollow))).enabled = true;
			((CamAIRandom)camaraManager.camAI.GetComponent(typeof(CamAIRandom))).enabled = true;
			camaraManager.camAI.enabled = true;
			((AudioListener)camaraManager.camAI.GetComponent(typeof(AudioListener))).enabled = true;
		}
	}

	/// <summary>
	/// Hides Next and every result item so the reward panel is shown alone. Each figure is read
	/// from coinsAndXpManager at its own reveal step, so a label shows whatever the field holds at
	/// that moment.
	/// </summary>
	public virtual IEnumerator FinishReward()
	{
		((BoxCollider)buttonNext.GetComponent(typeof(BoxCollider))).enabled = false;
		((UISprite)buttonNext.GetComponentInChildren(typeof(UISprite))).enabled = false;
		((UILabel)buttonNext.GetComponentInChildren(typeof(UILabel))).enabled = false;
		labelResult.enabled = false;
		labelBestTimePlayer.enabled = false;
		labelBestTimeRival.enabled = false;
		labelNewRecordPlayer.enabled = false;
		labelNewRecordRival.enabled = false;
		labelCurrentRecord.enabled = false;
		spriteStars.enabled = false;
		panelsManagerInGame.OpenPanelReward();
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		labelWinnedCoinsQty.text = coinsAndXpManager.coinsWin.ToString();
		labelWinnedCoins.enabled = true;
		labelWinnedCoinsQty.enabled = true;
		coinsWinnedSprite.enabled = true;
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		labelNewTotalCoinsQty.text = coinsAndXpManager.newCurrentCoins.ToString();
		labelNewTotalCoins.enabled = true;
		labelNewTotalCoinsQty.enabled = true;
		coinsTotalSprite.enabled = true;
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		// The XP values are joined to the text by string concatenation, e.g. "Finished race XP:
		// +50".
		labelFinishedRaceXP.text = "Finished race XP: +" + coinsAndXpManager.xPRaceCompleted;
		labelFinishedRaceXP.enabled = true;
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		labelWinRaceXP.text = "Win race XP: +" + coinsAndXpManager.xPRacewin;
		labelWinRaceXP.enabled = true;
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		labelLapRecordXP.text = "Lap Record XP: +" + coinsAndXpManager.xPLapRecordLap;
		labelLapRecordXP.enabled = true;
		yield return new WaitForSeconds(0.5f);
		soundTypewriter.Play();
		labelNewTotalXP.text = "Total XP:    " + coinsAndXpManager.newCurrentXP;
		labelNewTotalXP.enabled = true;
		yield return new WaitForSeconds(0.5f);
		// Home and Restart, disabled in Start, come back with their colliders, sprites and labels.
		soundTypewriter.Play();
		((BoxCollider)buttonHome.GetComponent(typeof(BoxCollider))).enabled = true;
		((UISprite)buttonHome.GetComponentInChildren(typeof(UISprite))).enabled = true;
		((UILabel)buttonHome.GetComponentInChildren(typeof(UILabel))).enabled = true;
		((BoxCollider)buttonRestart.GetComponent(typeof(BoxCollider))).enabled = true;
		((UISprite)buttonRestart.GetComponentInChildren(typeof(UISprite))).enabled = true;
		((UILabel)buttonRestart.GetComponentInChildren(typeof(UILabel))).enabled = true;
	}

	/// <summary>
	/// Turns cumulative checkpoint times into lap durations, picks each driver's fastest lap, and
	/// compares it with the circuit's stored record.
	/// </summary>
	public virtual void CalcularLapTimes()
	{
		// Example: timeLap2 50, timeLap3 102, timeLap4 151 give laps of 50, 52 and 151 - 50 - 52 =
		// 49.
		finalLap1Player = checkTrigger.timeLap2Player;
		finalLap2Player = checkTrigger.timeLap3Player - checkTrigger.timeLap2Player;
		finalLap3Player = checkTrigger.timeLap4Player - checkTrigger.timeLap2Player - finalLap2Player;
		finalLap1Rival = checkTrigger.timeLap2Rival;
		// A zero difference, meaning equal timeLap2 and timeLap3 readings, makes lap 2 a copy of
		// lap 1.
		if (checkTrigger.timeLap3Rival - checkTrigger.timeLap2Rival == 0)
			finalLap2Rival = finalLap1Rival;
		else
			finalLap2Rival = checkTrigger.timeLap3Rival - checkTrigger.timeLap2Rival;
		// With no timeLap4 reading, lap 3 is estimated as the mean of laps 1 and 2: laps 50 and 54
		// give 104 / 2 * 3 - 104 = 52.
		if (checkTrigger.timeLap4Rival == 0)
			finalLap3Rival = (checkTrigger.timeLap2Rival + finalLap2Rival) / 2 * 3 - checkTrigger.timeLap2Rival - finalLap2Rival;
		else
			finalLap3Rival = checkTrigger.timeLap4Rival - checkTrigger.timeLap2Rival - finalLap2Rival;
		// The negated >= tests pick a lap only when it is strictly below both others. Laps 50, 50
		// and 52 match no branch, so bestLapPlayer keeps its old value.
		if (!(finalLap1Player >= finalLap2Player) && !(finalLap1Player >= finalLap3Player))
			bestLapPlayer = finalLap1Player;
		else if (!(finalLap2Player >= finalLap1Player) && !(finalLap2Player >= finalLap3Player))
			bestLapPlayer = finalLap2Player;
		else if (!(finalLap3Player >= finalLap1Player) && !(finalLap3Player >= finalLap2Player)) bestLapPlayer = finalLap3Player;
		if (!(finalLap1Rival >= finalLap2Rival) && !(finalLap1Rival >= finalLap3Rival))
			bestLapRival = finalLap1Rival;
		else if (!(finalLap2Rival >= finalLap1Rival) && !(finalLap2Rival >= finalLap3Rival))
			bestLapRival = finalLap2Rival;
		else if (!(finalLap3Rival >= finalLap1Rival) && !(finalLap3Rival >= finalLap2Rival)) bestLapRival = finalLap3Rival;
		// Record rules: a best lap must be 10 seconds or more, below the stored record, and below
		// the other driver's best (or that best is 0) to replace the record. Whichever driver does
		// so gets their newRecord flag set, and the value is saved at once.
		if (levelManager.circuitName == "JRTen")
		{
			if (PlayerPrefs.HasKey("Track1RecordLap"))
			{
				// A stored record below 1 is reset to the default before any comparison.
				if (!(PlayerPrefs.GetFloat("Track1RecordLap") >= 1))
				{
					PlayerPrefs.SetFloat("Track1RecordLap", 51.02f);
					PlayerPrefs.Save();
				}
				// The first two branches leave the record alone when it already beats the player's
				// best, and beats the rival's best or the rival's best is 0; only then is it
				// copied to levelManager.trackRecord.
				if (!(PlayerPrefs.GetFloat("Track1RecordLap") >= bestLapPlayer) && !(PlayerPrefs.GetFloat("Track1RecordLap") >= bestLapRival))
					levelManager.trackRecord = PlayerPrefs.GetFloat("Track1RecordLap");
				else if (!(PlayerPrefs.GetFloat("Track1RecordLap") >= bestLapPlayer) && bestLapRival == 0)
					levelManager.trackRecord = PlayerPrefs.GetFloat("Track1RecordLap");
				else if (!(bestLapPlayer >= PlayerPrefs.GetFloat("Track1RecordLap")) && !(bestLapPlayer >= bestLapRival) && !(bestLapPlayer <= 10))
				{
					// Example: stored 51.02, player 49.8, rival 50.3 give a new player record of
					// 49.8.
					levelManager.newRecordPlayer = true;
					PlayerPrefs.SetFloat("Track1RecordLap", bestLapPlayer);
					PlayerPrefs.Save();
				}
				else if (!(bestLapPlayer >= PlayerPrefs.GetFloat("Track1RecordLap")) && !(bestLapPlayer <= 10) && bestLapRival == 0)
				{
					levelManager.newRecordPlayer = true;
					PlayerPrefs.SetFloat("Track1RecordLap", bestLapPlayer);
					PlayerPrefs.Save();
				}
				else if (!(bestLapRival >= PlayerPrefs.GetFloat("Track1RecordLap")) && !(bestLapRival >= bestLapPlayer) && !(bestLapRival <= 10))
				{
					// Reached only when the player did not set a record; a rival best of 10 or
					// under, or tied with the player's, stores nothing.
					levelManager.newRecordRival = true;
					PlayerPrefs.SetFloat("Track1RecordLap", bestLapRival);
					PlayerPrefs.Save();
				}
			}
			else if (!(bestLapPlayer >= bestLapRival) && !(bestLapPlayer <= 10))
			{
				// No record key yet: the faster valid best lap becomes the first record, with no
				// stored value to beat.
				levelManager.newRecordPlayer = true;
				PlayerPrefs.SetFloat("Track1RecordLap", bestLapPlayer);
				PlayerPrefs.Save();
			}
			else if (!(bestLapPlayer <= 10) && bestLapRival == 0)
			{
				levelManager.newRecordPlayer = true;
				PlayerPrefs.SetFloat("Track1RecordLap", bestLapPlayer);
				PlayerPrefs.Save();
			}
			else if (!(bestLapRival >= bestLapPlayer) && !(bestLapRival <= 10))
			{
				levelManager.newRecordRival = true;
				PlayerPrefs.SetFloat("Track1RecordLap", bestLapRival);
				PlayerPrefs.Save();
			}
		}
		else if (levelManager.circuitName == "Zarate")
			if (PlayerPrefs.HasKey("Track2RecordLap"))
			{
				// Same rules as the first circuit, with its own key and default.
				if (!(PlayerPrefs.GetFloat("Track2RecordLap") >= 1))
				{
					PlayerPrefs.SetFloat("Track2RecordLap", 65.02f);
					PlayerPrefs.Save();
				}
				if (!(PlayerPrefs.GetFloat("Track2RecordLap") >= bestLapPlayer) && !(PlayerPrefs.GetFloat("Track2RecordLap") >= bestLapRival))
					levelManager.trackRecord = PlayerPrefs.GetFloat("Track2RecordLap");
				else if (!(PlayerPrefs.GetFloat("Track2RecordLap") >= bestLapPlayer) && bestLapRival == 0)
					levelManager.trackRecord = PlayerPrefs.GetFloat("Track2RecordLap");
				else if (!(bestLapPlayer >= PlayerPrefs.GetFloat("Track2RecordLap")) && !(bestLapPlayer >= bestLapRival) && !(bestLapPlayer <= 10))
				{
					levelManager.newRecordPlayer = true;
					PlayerPrefs.SetFloat("Track2RecordLap", bestLapPlayer);
					PlayerPrefs.Save();
				}
				else if (!(bestLapPlayer >= PlayerPrefs.GetFloat("Track2RecordLap")) && !(bestLapPlayer <= 10) && bestLapRival == 0)
				{
					levelManager.newRecordPlayer = true;
					PlayerPrefs.SetFloat("Track2RecordLap", bestLapPlayer);
					PlayerPrefs.Save();
				}
				else if (!(bestLapRival >= PlayerPrefs.GetFloat("Track2RecordLap")) && !(bestLapRival >= bestLapPlayer) && !(bestLapRival <= 10))
				{
					levelManager.newRecordRival = true;
					PlayerPrefs.SetFloat("Track2RecordLap", bestLapRival);
					PlayerPrefs.Save();
				}
			}
			else if (!(bestLapPlayer >= bestLapRival) && !(bestLapPlayer <= 10))
			{
				levelManager.newRecordPlayer = true;
				PlayerPrefs.SetFloat("Track2RecordLap", bestLapPlayer);
				PlayerPrefs.Save();
			}
			else if (!(bestLapPlayer <= 10) && bestLapRival == 0)
			{
				levelManager.newRecordPlayer = true;
				PlayerPrefs.SetFloat("Track2RecordLap", bestLapPlayer);
				PlayerPrefs.Save();
			}
			else if (!(bestLapRival >= bestLapPlayer) && !(bestLapRival <= 10))
			{
				levelManager.newRecordRival = true;
				PlayerPrefs.SetFloat("Track2RecordLap", bestLapRival);
				PlayerPrefs.Save();
			}
	}

	/// <summary>
	/// Every lookup uses an exact scene object name. GameObject.Find returns null for a missing or
	/// inactive object, which makes the chained GetComponent throw.
	/// </summary>
	public virtual void Main()
	{
		checkTrigger = (CheckTrigger)GameObject.Find("Chek1").GetComponent(typeof(CheckTrigger));
		labelBestTimePlayer = (UILabel)GameObject.Find("LabelBestTimePlayer").GetComponent(typeof(UILabel));
		labelBestTimeRival = (UILabel)GameObject.Find("LabelBestTimeRival").GetComponent(typeof(UILabel));
		labelCurrentRecord = (UILabel)GameObject.Find("LabelCurrentRecord").GetComponent(typeof(UILabel));
		labelNewRecordPlayer = (UILabel)GameObject.Find("LabelPlayerNewRecord").GetComponent(typeof(UILabel));
		labelNewRecordRival = (UILabel)GameObject.Find("LabelRivalNewRecord").GetComponent(typeof(UILabel));
		spriteStars = (UISprite)GameObject.Find("SpriteStars").GetComponent(typeof(UISprite));
		buttonHome = GameObject.Find("ButtonHome");
		buttonRestart = GameObject.Find("ButtonRestart");
		buttonNext = GameObject.Find("ButtonNext");
		// These five managers must sit on the same GameObject as this component.
		levelManager = (LevelManager)GetComponent(typeof(LevelManager));
		panelsManagerInGame = (PanelsManagerInGame)GetComponent(typeof(PanelsManagerInGame));
		camaraManager = (CamaraManager)GetComponent(typeof(CamaraManager));
		coinsAndXpManager = (CoinsAndXpManager)GetComponent(typeof(CoinsAndXpManager));
		autoRespawn = (AutoRespawn)GetComponent(typeof(AutoRespawn));
		soundLoose = (AudioSource)GameObject.Find("soundLoose").GetComponent(typeof(AudioSource));
		soundWin = (AudioSource)GameObject.Find("soundWin").GetComponent(typeof(AudioSource));
		// The field named soundExcellent is bound to the object named "soundWellDone".
		soundExcellent = (AudioSource)GameObject.Find("soundWellDone").GetComponent(typeof(AudioSource));
		soundTypewriter = (AudioSource)GameObject.Find("soundTypewriter").GetComponent(typeof(AudioSource));
		soundCatoLoop = (AudioSource)GameObject.Find("soundCatoLoop").GetComponent(typeof(AudioSource));
		labelResult = (UILabel)GameObject.Find("LabelResult").GetComponent(typeof(UILabel));
		labelWinnedCoins = (UILabel)GameObject.Find("LabelWinnedCoins").GetComponent(typeof(UILabel));
		labelWinnedCoinsQty = (UILabel)GameObject.Find("LabelWinnedCoinsQty").GetComponent(typeof(UILabel));
		labelNewTotalCoins = (UILabel)GameObject.Find("LabelNewTotalCoins").GetComponent(typeof(UILabel));
		labelNewTotalCoinsQty = (UILabel)GameObject.Find("LabelNewTotalCoinsQty").GetComponent(typeof(UILabel));
		labelFinishedRaceXP = (UILabel)GameObject.Find("LabelFinishedRaceXP").GetComponent(typeof(UILabel));
		labelWinRaceXP = (UILabel)GameObject.Find("LabelWinRaceXP").GetComponent(typeof(UILabel));
		labelLapRecordXP = (UILabel)GameObject.Find("LabelLapRecordXP").GetComponent(typeof(UILabel));
		labelNewTotalXP = (UILabel)GameObject.Find("LabelNewTotalXP").GetComponent(typeof(UILabel));
		coinsTotalSprite = (UISprite)GameObject.Find("coinsTotalSprite").GetComponent(typeof(UISprite));
		coinsWinnedSprite = (UISprite)GameObject.Find("coinsWinnedSprite").GetComponent(typeof(UISprite));
	}
}
