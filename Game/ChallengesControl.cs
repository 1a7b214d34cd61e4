/*
 * Fills a challenge-details panel and stores the chosen challenge's race settings in PlayerPrefs
 * for later use. Refresh uses challengeSelected to pick one of 24 hard-coded configurations. It
 * then writes text to a sprite and seven labels, sets the race button's scene string, writes
 * circuit, race type, laps, limits, rewards and star thresholds into PlayerPrefs, and saves them.
 * Start runs Refresh once, so the UI references must already be assigned by then, either in the
 * inspector or by calling Main, which finds them by object name. If challengeSelected changes
 * later, Refresh must run again for the panel and the preferences to follow it.
 */
using UnityEngine;

[System.Serializable]
public class ChallengesControl: MonoBehaviour {


	/// <summary>
	/// Only 1 to 24 match a branch in Refresh. Any other value, including the default 0, matches
	/// nothing, so the labels, the button scene and the preferences keep whatever they held before.
	/// This class never reads the value from PlayerPrefs, so whatever sets it must also call
	/// Refresh.
	/// </summary>
	public int challengeSelected;

	/// <summary>
	/// Filled by Main from the object named Main Camera.
	/// </summary>
	public PanelsManager panelsManager;
	/// <summary>
	/// Every branch of Refresh overwrites its scene field with one of two scene names. Main fills
	/// this reference from the object named ButtonRace.
	/// </summary>
	public LoadSceneJava botonGenericoloco;

	/// <summary>
	/// Its spriteName switches between circuito1 and circuito2. In every branch circuito1 goes with
	/// the scene pruebaterreno3ds and circuito2 with zarate, so the picture always matches the
	/// scene the button gets.
	/// </summary>
	public UISprite circuitoSprite;
	/// <summary>
	/// These labels only receive display text. The times and rewards they show are typed again by
	/// hand in the PlayerPrefs calls of the same branch, so changing one side means changing the
	/// other.
	/// </summary>
	public UILabel labelChallengeNro;
	public UILabel labelCircuit;
	public UILabel labelRaceType;
	public UILabel labelLaps;
	public UILabel labelGoal;
	public UILabel labelOpponent;
	public UILabel labelReward;
	

	// Use this for initialization
	public virtual void  Start (){
		
		Refresh ();
		
		
	}

	/// <summary>
	/// A linear if/else chain, so at most one branch runs per call. Each branch follows the same
	/// order: sprite and labels, button scene, PlayerPrefs writes, Save. Time-trial branches write
	/// timeLimit and Target. Head-to-head branches write selectedRival instead, so any key a branch
	/// skips keeps the value an earlier call stored.
	/// </summary>
	public virtual void  Refresh (){

		// Challenge 1 as a worked case: a limit of 4 × 60 = 240 seconds appears as "4:00" in the
		// goal label, 240 in timeLimit and "04:00:00" in Target.
		if(challengeSelected == 1){
			
			// Sprite and scene are always set as a pair: circuito1 with pruebaterreno3ds,
			// circuito2 with zarate.
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 1";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: Time trial";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Finish in less than 4:00 minutes";
			labelOpponent.text = "Opponent: None";
			// The coin and XP figures in this text are repeated below as RewardCoins 300 and
			// RewardXP 100.
			labelReward.text = "Reward:    300 + XP 100";

			// The scene name lives only in the button component; it is not written to PlayerPrefs.
			botonGenericoloco.scene = "pruebaterreno3ds";
			// Each circuitName string is tied to one scene name: every branch that sets
			// pruebaterreno3ds writes the same circuitName, and likewise for zarate.
			PlayerPrefs.SetString("circuitName", "JRTen");
			// Three raceType strings occur across the chain. timeTrial goes with a time goal, 1vs1
			// with the "delayed start" label and a best-time goal, and 1vs1Race with a plain "1 vs
			// 1" label and a first-to-finish goal. Anything that reads this key has to match these
			// exact strings.
			PlayerPrefs.SetString("raceType", "timeTrial");
			// timeLimit is a float in seconds: 240 here equals the 4:00 shown in the goal label.
			PlayerPrefs.SetFloat("timeLimit", 240);
			// Target repeats the same limit as text, with two-digit minutes and seconds followed
			// by ":00". It is not derived from timeLimit, so the two must be kept in step by hand.
			PlayerPrefs.SetString("Target", "04:00:00");
			// Every branch writes 3 laps.
			PlayerPrefs.SetInt("Laps", 3);
			// Every branch writes its own number here, equal to challengeSelected. This lets later
			// readers of PlayerPrefs tell which challenge was set up.
			PlayerPrefs.SetInt("ChallengeNro", 1);
			PlayerPrefs.SetInt("RewardCoins", 300);
			PlayerPrefs.SetInt("RewardXP", 100);
			// In every time-trial branch Target3Stars < Target2Stars < timeLimit. Here 225 < 233 <
			// 240.
			PlayerPrefs.SetFloat("Target2Stars", 233);
			PlayerPrefs.SetFloat("Target3Stars", 225);			

			// The Set calls above already change the values PlayerPrefs returns in this session;
			// Save also writes them to persistent storage.
			PlayerPrefs.Save();



		}

		else if(challengeSelected == 2){
			
			// Same scene as challenge 1 with a tighter limit: 3 × 60 = 180 seconds and a reward of
			// 400 coins.
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 2";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: Time trial";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Finish in less than 3:00 minutes";
			labelOpponent.text = "Opponent: None";
			labelReward.text = "Reward:    400 + XP 100";

			// The circuitName write and the button assignment are independent of each other, so
			// their order differs between branches without effect.
			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "timeTrial");
			PlayerPrefs.SetFloat("timeLimit", 180);
			PlayerPrefs.SetString("Target", "03:00:00");
			PlayerPrefs.SetInt("Laps", 3);			
			PlayerPrefs.SetInt("ChallengeNro", 2);
			PlayerPrefs.SetInt("RewardCoins", 400);
			PlayerPrefs.SetInt("RewardXP", 100);
			// 173 and 165 are 180 minus 7 and minus 15, the same offsets challenge 1 uses.
			PlayerPrefs.SetFloat("Target2Stars", 173);
			PlayerPrefs.SetFloat("Target3Stars", 165);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 3){
			
			// Challenges are grouped in pairs that alternate between the two scenes: 1–2, 5–6,
			// 9–10 and so on use circuito1, while 3–4, 7–8, 11–12 and so on use circuito2.
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 3";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: Time trial";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Finish in less than 4:30 minutes";
			labelOpponent.text = "Opponent: None";
			labelReward.text = "Reward:    300 + XP 100";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "timeTrial");
			// 270 = 4 × 60 + 30, matching the "4:30" label and the "04:30:00" Target.
			PlayerPrefs.SetFloat("timeLimit", 270);
			PlayerPrefs.SetString("Target", "04:30:00");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 3);
			PlayerPrefs.SetInt("RewardCoins", 300);
			PlayerPrefs.SetInt("RewardXP", 100);
			PlayerPrefs.SetFloat("Target2Stars", 263);
			PlayerPrefs.SetFloat("Target3Stars", 255);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 4){
			
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 4";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: Time trial";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Finish in less than 3:50 minutes";
			labelOpponent.text = "Opponent: None";
			labelReward.text = "Reward:    400 + XP 100";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "timeTrial");
			// 230 = 3 × 60 + 50. The star thresholds 220 and 210 step down by 10, unlike the 7 and
			// 15 used elsewhere, so the thresholds follow no fixed formula and must be edited as
			// values.
			PlayerPrefs.SetFloat("timeLimit", 230);
			PlayerPrefs.SetString("Target", "03:50:00");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 4);
			PlayerPrefs.SetInt("RewardCoins", 400);
			PlayerPrefs.SetInt("RewardXP", 100);
			PlayerPrefs.SetFloat("Target2Stars", 220);
			PlayerPrefs.SetFloat("Target3Stars", 210);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 5){
			
			// First head-to-head branch: the label block has the same shape, but the PlayerPrefs
			// block swaps the time keys for a rival key.
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 5";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: 1 vs 1 delayed start";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Make the best time";
			labelOpponent.text = "Opponent: 500 Albarth";
			labelReward.text = "Reward:    500 + XP 120";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			// 1vs1 pairs with the "delayed start" label. This branch writes no timeLimit or
			// Target, so those keys keep the values of the last time-trial challenge Refresh ran,
			// or stay unset if none ran.
			PlayerPrefs.SetString("raceType", "1vs1");
			// Time-trial branches never write selectedRival, so after one of them runs this key
			// still holds the last rival set here.
			PlayerPrefs.SetString("selectedRival", "500AI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 5);
			PlayerPrefs.SetInt("RewardCoins", 500);
			PlayerPrefs.SetInt("RewardXP", 120);
			// In every head-to-head branch the two star thresholds are 8 apart, here 168 and 160.
			PlayerPrefs.SetFloat("Target2Stars", 168);
			PlayerPrefs.SetFloat("Target3Stars", 160);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 6){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 6";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: 1 vs 1";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Arrives first at the finish line";
			labelOpponent.text = "Opponent: 500 Albarth";
			labelReward.text = "Reward:    500 + XP 120";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			// 1vs1Race pairs with the plain "1 vs 1" label and the first-to-finish goal. Apart
			// from raceType, ChallengeNro and the label text, this branch writes the same values
			// as challenge 5.
			PlayerPrefs.SetString("raceType", "1vs1Race");
			PlayerPrefs.SetString("selectedRival", "500AI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 6);
			PlayerPrefs.SetInt("RewardCoins", 500);
			PlayerPrefs.SetInt("RewardXP", 120);
			PlayerPrefs.SetFloat("Target2Stars", 168);
			PlayerPrefs.SetFloat("Target3Stars", 160);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 7){
			
			// Head-to-head on the circuito2 scene with the same rival key and rewards as
			// challenges 5–6, but its own star thresholds.
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 7";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: 1 vs 1 delayed start";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Make the best time";
			labelOpponent.text = "Opponent: 500 Albarth";
			labelReward.text = "Reward:    500 + XP 120";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "1vs1");
			PlayerPrefs.SetString("selectedRival", "500AI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 7);
			PlayerPrefs.SetInt("RewardCoins", 500);
			PlayerPrefs.SetInt("RewardXP", 120);
			PlayerPrefs.Save();
			PlayerPrefs.SetFloat("Target2Stars", 194);
			PlayerPrefs.SetFloat("Target3Stars", 186);

		}

		else if(challengeSelected == 8){
			
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 8";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: 1 vs 1";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Arrives first at the finish line";
			labelOpponent.text = "Opponent: 500 Albarth";
			labelReward.text = "Reward:    500 + XP 120";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "1vs1Race");
			PlayerPrefs.SetString("selectedRival", "500AI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 8);
			PlayerPrefs.SetInt("RewardCoins", 500);
			PlayerPrefs.SetInt("RewardXP", 120);
			PlayerPrefs.SetFloat("Target2Stars", 194);
			PlayerPrefs.SetFloat("Target3Stars", 186);
			PlayerPrefs.Save();
		}

		else if(challengeSelected == 9){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 9";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: 1 vs 1 delayed start";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Make the best time";
			// Challenges 9, 10, 12 and 15 share this opponent text, the rival key written below
			// and a 600 coin / 130 XP reward.
			labelOpponent.text = "Opponent: Cuper Hot S";
			labelReward.text = "Reward:    600 + XP 130";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "1vs1");
			// The rival key written below is the stored counterpart of the opponent label text;
			// the two are paired only by hand.
			PlayerPrefs.SetString("selectedRival", "MiniCooperAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 9);
			PlayerPrefs.SetInt("RewardCoins", 600);
			PlayerPrefs.SetInt("RewardXP", 130);
			PlayerPrefs.SetFloat("Target2Stars", 156);
			PlayerPrefs.SetFloat("Target3Stars", 148);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 10){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 10";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: 1 vs 1";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Arrives first at the finish line";
			labelOpponent.text = "Opponent: Cuper Hot S";
			labelReward.text = "Reward:    600 + XP 130";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "1vs1Race");
			PlayerPrefs.SetString("selectedRival", "MiniCooperAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 10);
			PlayerPrefs.SetInt("RewardCoins", 600);
			PlayerPrefs.SetInt("RewardXP", 130);
			PlayerPrefs.SetFloat("Target2Stars", 156);
			PlayerPrefs.SetFloat("Target3Stars", 148);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 11){
			
			// A time-trial challenge among the head-to-head ones, so it writes timeLimit and
			// Target again: 200 = 3 × 60 + 20, matching "3:20".
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 11";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: Time trial";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Finish in less than 3:20 minutes";
			labelOpponent.text = "Opponent: None";
			labelReward.text = "Reward:    600 + XP 130";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "timeTrial");
			PlayerPrefs.SetFloat("timeLimit", 200);
			PlayerPrefs.SetString("Target", "03:20:00");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 11);
			PlayerPrefs.SetInt("RewardCoins", 600);
			PlayerPrefs.SetInt("RewardXP", 130);
			PlayerPrefs.SetFloat("Target2Stars", 193);
			PlayerPrefs.SetFloat("Target3Stars", 185);
			
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 12){
			
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 12";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: 1 vs 1 delayed start";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Make the best time";
			labelOpponent.text = "Opponent: Cuper Hot S";
			labelReward.text = "Reward:    600 + XP 130";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "1vs1");
			PlayerPrefs.SetString("selectedRival", "MiniCooperAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 12);
			PlayerPrefs.SetInt("RewardCoins", 600);
			PlayerPrefs.SetInt("RewardXP", 130);
			PlayerPrefs.SetFloat("Target2Stars", 190);
			PlayerPrefs.SetFloat("Target3Stars", 182);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 13){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 13";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: Time trial";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Finish in less than 2:40 minutes";
			labelOpponent.text = "Opponent: None";
			labelReward.text = "Reward:    600 + XP 130";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "timeTrial");
			// 160 = 2 × 60 + 40, matching "2:40". Stars at 153 and 145 keep the 7 and 15 offsets.
			PlayerPrefs.SetFloat("timeLimit", 160);
			PlayerPrefs.SetString("Target", "02:40:00");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 13);
			PlayerPrefs.SetInt("RewardCoins", 600);
			PlayerPrefs.SetInt("RewardXP", 130);
			PlayerPrefs.SetFloat("Target2Stars", 153);
			PlayerPrefs.SetFloat("Target3Stars", 145);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 14){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 14";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: 1 vs 1 delayed start";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Make the best time";
			labelOpponent.text = "Opponent: Beemer 135i";
			// Challenges 14, 17, 19 and 20 share this opponent text and the rival key below.
			labelReward.text = "Reward:    800 + XP 200";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "1vs1");
			PlayerPrefs.SetString("selectedRival", "BMW135iAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 14);
			PlayerPrefs.SetInt("RewardCoins", 800);
			PlayerPrefs.SetInt("RewardXP", 200);
			PlayerPrefs.SetFloat("Target2Stars", 147);
			PlayerPrefs.SetFloat("Target3Stars", 139);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 15){
			
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 15";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: 1 vs 1";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Arrives first at the finish line";
			labelOpponent.text = "Opponent: Cuper Hot S";
			// Writes the same rival, rewards and star thresholds as challenge 12, differing only
			// in raceType, ChallengeNro and the label text.
			labelReward.text = "Reward:    600 + XP 130";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "1vs1Race");
			PlayerPrefs.SetString("selectedRival", "MiniCooperAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 15);
			PlayerPrefs.SetInt("RewardCoins", 600);
			PlayerPrefs.SetInt("RewardXP", 130);
			PlayerPrefs.SetFloat("Target2Stars", 190);
			PlayerPrefs.SetFloat("Target3Stars", 182);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 16){
			
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 16";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: Time trial";
			labelLaps.text = "Laps: 3";
			// This goal label writes two-digit minutes ("02:58"), unlike the other goal labels.
			// 178 = 2 × 60 + 58, and the XP reward rises to 400.
			labelGoal.text = "Goal: Finish in less than 02:58 minutes";
			labelOpponent.text = "Opponent: None";
			labelReward.text = "Reward:    800 + XP 400";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "timeTrial");
			PlayerPrefs.SetFloat("timeLimit", 178);
			PlayerPrefs.SetString("Target", "02:58:00");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 16);
			PlayerPrefs.SetInt("RewardCoins", 800);
			PlayerPrefs.SetInt("RewardXP", 400);
			PlayerPrefs.SetFloat("Target2Stars", 171);
			PlayerPrefs.SetFloat("Target3Stars", 163);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 17){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 17";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: 1 vs 1";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Arrives first at the finish line";
			labelOpponent.text = "Opponent: Beemer 135i";
			// Same rival and star thresholds as challenge 14, but the coin reward is 1000 instead
			// of 800.
			labelReward.text = "Reward:    1000 + XP 200";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "1vs1Race");
			PlayerPrefs.SetString("selectedRival", "BMW135iAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 17);
			PlayerPrefs.SetInt("RewardCoins", 1000);
			PlayerPrefs.SetInt("RewardXP", 200);
			PlayerPrefs.SetFloat("Target2Stars", 147);
			PlayerPrefs.SetFloat("Target3Stars", 139);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 18){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 18";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: 1 vs 1 delayed start";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Make the best time";
			labelOpponent.text = "Opponent: Fyesta WRC";
			labelReward.text = "Reward:    1500 + XP 300";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "1vs1");
			// Challenges 18, 22, 23 and 24 share this rival key and opponent text.
			PlayerPrefs.SetString("selectedRival", "FiestaAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 18);
			PlayerPrefs.SetInt("RewardCoins", 1500);
			PlayerPrefs.SetInt("RewardXP", 300);
			PlayerPrefs.SetFloat("Target2Stars", 145);
			PlayerPrefs.SetFloat("Target3Stars", 137);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 19){
			

			// Uses the circuito2 scene with thresholds of 165 and 157, again 8 apart.
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 19";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: 1 vs 1 delayed start";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Make the best time";
			labelOpponent.text = "Opponent: Beemer 135i";
			labelReward.text = "Reward:    1000 + XP 200";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "1vs1");
			PlayerPrefs.SetString("selectedRival", "BMW135iAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 19);
			PlayerPrefs.SetInt("RewardCoins", 1000);
			PlayerPrefs.SetInt("RewardXP", 200);
			PlayerPrefs.SetFloat("Target2Stars", 165);
			PlayerPrefs.SetFloat("Target3Stars", 157);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 20){
			
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 20";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: 1 vs 1";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Arrives first at the finish line";
			labelOpponent.text = "Opponent: Beemer 135i";
			// The text matches the values written below: RewardCoins 1500 and RewardXP 200.
			labelReward.text = "Reward:    1500 + XP 200";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "1vs1Race");
			PlayerPrefs.SetString("selectedRival", "BMW135iAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 20);
			PlayerPrefs.SetInt("RewardCoins", 1500);
			PlayerPrefs.SetInt("RewardXP", 200);
			PlayerPrefs.SetFloat("Target2Stars", 165);
			PlayerPrefs.SetFloat("Target3Stars", 157);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 21){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 21";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: Time trial";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Finish in less than 2:30 minutes";
			labelOpponent.text = "Opponent: None";
			labelReward.text = "Reward:    1500 + XP 400";

			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "timeTrial");
			// 150 = 2 × 60 + 30, the shortest limit in the chain. Stars at 143 and 135 use the 7
			// and 15 offsets.
			PlayerPrefs.SetFloat("timeLimit", 150);
			PlayerPrefs.SetString("Target", "02:30:00");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 21);
			PlayerPrefs.SetInt("RewardCoins", 1500);
			PlayerPrefs.SetInt("RewardXP", 400);
			PlayerPrefs.SetFloat("Target2Stars", 143);
			PlayerPrefs.SetFloat("Target3Stars", 135);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 22){
			
			circuitoSprite.spriteName = "circuito1";
			labelChallengeNro.text = "Challenge N° 22";
			labelCircuit.text = "Circuit: J.R. Ten";
			labelRaceType.text = "Race type: 1 vs 1";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Arrives first at the finish line";
			labelOpponent.text = "Opponent: Fyesta WRC";
			labelReward.text = "Reward:    1700 + XP 400";
			
			PlayerPrefs.SetString("circuitName", "JRTen");
			botonGenericoloco.scene = "pruebaterreno3ds";
			PlayerPrefs.SetString("raceType", "1vs1Race");
			PlayerPrefs.SetString("selectedRival", "FiestaAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 22);
			PlayerPrefs.SetInt("RewardCoins", 1700);
			PlayerPrefs.SetInt("RewardXP", 400);
			PlayerPrefs.SetFloat("Target2Stars", 145);
			PlayerPrefs.SetFloat("Target3Stars", 137);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 23){
			
			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 23";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: 1 vs 1 delayed start";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Make the best time";
			labelOpponent.text = "Opponent: Fyesta WRC";
			labelReward.text = "Reward:    1700 + XP 300";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "1vs1");
			PlayerPrefs.SetString("selectedRival", "FiestaAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 23);
			PlayerPrefs.SetInt("RewardCoins", 1700);
			PlayerPrefs.SetInt("RewardXP", 300);
			PlayerPrefs.SetFloat("Target2Stars", 164);
			PlayerPrefs.SetFloat("Target3Stars", 156);
			PlayerPrefs.Save();

		}

		else if(challengeSelected == 24){


			circuitoSprite.spriteName = "circuito2";
			labelChallengeNro.text = "Challenge N° 24";
			labelCircuit.text = "Circuit: Kartodromo Zarate";
			labelRaceType.text = "Race type: 1 vs 1";
			labelLaps.text = "Laps: 3";
			labelGoal.text = "Goal: Arrives first at the finish line";
			labelOpponent.text = "Opponent: Fyesta WRC";
			// Last branch and the highest coin reward, 2000. Values above 24 fall through the
			// whole chain without any effect.
			labelReward.text = "Reward:    2000 + XP 400";

			botonGenericoloco.scene = "zarate";
			PlayerPrefs.SetString("circuitName", "Zarate");
			PlayerPrefs.SetString("raceType", "1vs1Race");
			PlayerPrefs.SetString("selectedRival", "FiestaAI");
			PlayerPrefs.SetInt("Laps", 3);
			PlayerPrefs.SetInt("ChallengeNro", 24);
			PlayerPrefs.SetInt("RewardCoins", 2000);
			PlayerPrefs.SetInt("RewardXP", 400);
			PlayerPrefs.SetFloat("Target2Stars", 164);
			PlayerPrefs.SetFloat("Target3Stars", 156);
			
			PlayerPrefs.Save();

		}

	}
	
	/// <summary>
	/// Rebinds every reference by object name with GameObject.Find, overwriting anything set in the
	/// inspector. Find only returns active objects and returns null when no object has the name,
	/// and calling GetComponent on that null throws. To take effect for the first display, this
	/// must run before Start calls Refresh.
	/// </summary>
	public virtual void  Main (){

		// The name strings must match the scene's object names exactly, including the space in
		// "Main Camera". If an object is found but lacks the component, the field is left empty.
		panelsManager =  (PanelsManager)GameObject.Find("Main Camera").GetComponent( typeof(PanelsManager));
		botonGenericoloco =  (LoadSceneJava)GameObject.Find("ButtonRace").GetComponent( typeof(LoadSceneJava));

		// Each following line binds one label to the object of the same name; renaming any of
		// those objects breaks its lookup.
		circuitoSprite =  (UISprite)GameObject.Find("CircuitoSprite").GetComponent( typeof(UISprite));
		labelChallengeNro =  (UILabel)GameObject.Find("LabelChallengeNro").GetComponent( typeof(UILabel));
		labelCircuit =  (UILabel)GameObject.Find("LabelCircuit").GetComponent( typeof(UILabel));
		labelRaceType =  (UILabel)GameObject.Find("LabelRaceType").GetComponent( typeof(UILabel));
		labelLaps =  (UILabel)GameObject.Find("LabelLaps").GetComponent( typeof(UILabel));
		labelGoal =  (UILabel)GameObject.Find("LabelGoal").GetComponent( typeof(UILabel));
		labelOpponent =  (UILabel)GameObject.Find("LabelOpponent").GetComponent( typeof(UILabel));
		labelReward =  (UILabel)GameObject.Find("LabelReward").GetComponent( typeof(UILabel));

	}
}
