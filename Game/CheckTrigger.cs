/*
 * Tracks a checkpoint trigger that records the race time of the player car and of a rival on up to
 * four passes. From each pair of times it sets the race position, the position and lap labels and
 * the time gap on a shared LevelManager. A player pass counts only when LevelManager expects this
 * checkpoint next; it then moves LevelManager's expected checkpoint and respawn point forward. A
 * player pass out of order instead sends the car back through the Respawn coroutine, while rival
 * passes count on every entry. The fourth counted player pass starts FinishManager's Finish
 * coroutine, and Main fills the scene references by object name.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CheckTrigger : MonoBehaviour
{
	/// <summary>
	/// Checkpoint collider that must equal LevelManager.nextCheckDesirable for a player pass to
	/// count.
	/// </summary>
	public Collider checkToActive;

	/// <summary>
	/// Becomes LevelManager.nextCheckDesirable after a counted player pass, which chains the
	/// checkpoints in a fixed order.
	/// </summary>
	public Collider checkDesirableToActive;

	/// <summary>
	/// Respawn point handed to LevelManager after a counted pass.
	/// </summary>
	public Transform activateSP;

	public GameObject carPlayer;

	/// <summary>
	/// Copied from LevelManager's respawn point on every player entry, before that point is
	/// replaced, so Respawn returns the car to the previous checkpoint's point.
	/// </summary>
	public Vector3 endPoint;

	public Quaternion endRotation;

	public LevelManager levelManager;

	public HudManager hudManager;

	public PanelsManagerInGame panelsManagerInGame;

	public FinishManager finishManager;

	/// <summary>
	/// When true, each time comparison also opens the difference panel and refreshes the HUD gap.
	/// </summary>
	public bool showDiff;

	public UILabel labelPos;

	public UILabel labelLap;

	/// <summary>
	/// Race times when the player passed here on laps 1 to 4; zero means not yet passed and decides
	/// which slot the next pass fills.
	/// </summary>
	public float timeLap1Player;

	public float timeLap2Player;

	public float timeLap3Player;

	public float timeLap4Player;

	/// <summary>
	/// The rival's matching times, taken from LevelManager.timeRival, where zero again marks an
	/// empty slot.
	/// </summary>
	public float timeLap1Rival;

	public float timeLap2Rival;

	public float timeLap3Rival;

	public float timeLap4Rival;

	public virtual void Start()
	{
		// With laps set to 3 the label reads LAP 1/3, and later counted passes rewrite it as LAP
		// 2/3 and LAP 3/3.
		labelLap.text = "LAP 1/" + levelManager.laps;
	}

	public virtual void OnTriggerEnter(Collider collider)
	{
		// Both marker components are checked independently, so one entry can run the player
		// branch, the rival branch or both.
		checkSecurePlayer player = (checkSecurePlayer)collider.GetComponent(typeof(checkSecurePlayer));
		checkSecureRival rival = (checkSecureRival)collider.GetComponent(typeof(checkSecureRival));
		if (player)
		{
			// Captured before the respawn point moves forward below, so an out-of-order pass
			// respawns at the last checkpoint reached in order.
			endPoint = levelManager.respawnPoint.position;
			endRotation = levelManager.respawnPoint.rotation;
			if (!levelManager.isRaceFinish)
			{
				// Only the expected checkpoint counts; any other player entry before the race ends
				// teleports the car back.
				if (levelManager.nextCheckDesirable == checkToActive)
				{
					levelManager.lastCheckOK = checkToActive;
					levelManager.nextCheckDesirable = checkDesirableToActive;
					levelManager.respawnPoint = activateSP;
					// The lowest empty lap slot takes the current race time, so counted passes
					// fill lap 1, then 2, 3 and 4.
					if (timeLap1Player == 0)
					{
						timeLap1Player = levelManager.timePlayer;
						// A rival time of zero means the rival has not reached this pass yet, so
						// the player is put first.
						if (!(timeLap1Rival <= 0))
						{
							// Example: player 62.5 and rival 60.0 give position 2 and a gap of
							// 2.5; player 58.0 and rival 60.0 give position 1 and a gap of (58.0 -
							// 60.0) * -1 = 2.0, so the gap is stored as a non-negative number.
							if (!(timeLap1Player <= timeLap1Rival))
							{
								levelManager.position = 2;
								labelPos.text = "POS 2nd";
								levelManager.timeDifference = timeLap1Player - timeLap1Rival;
								if (showDiff)
								{
									StartCoroutine(panelsManagerInGame.OpenPanelDiff());
									hudManager.RefreshDiff();
								}
							}
							else
							{
								// Equal times on lap 1 fail both tests and leave position, label
								// and gap unchanged.
								if (!(timeLap1Player >= timeLap1Rival))
								{
									levelManager.position = 1;
									labelPos.text = "POS 1st";
									levelManager.timeDifference = (timeLap1Player - timeLap1Rival)*-1;
									if (showDiff)
									{
										StartCoroutine(panelsManagerInGame.OpenPanelDiff());
										hudManager.RefreshDiff();
									}
								}
							}
						}
						else
						{
							levelManager.position = 1;
							labelPos.text = "POS 1st";
						}
					}
					else
					{
						if (timeLap2Player == 0)
						{
							timeLap2Player = levelManager.timePlayer;
							// currentLap is written only from the second pass on.
							levelManager.currentLap = 2;
							labelLap.text = "LAP 2/" + levelManager.laps;
							if (!(timeLap2Rival <= 0))
							{
								if (!(timeLap2Player <= timeLap2Rival))
								{
									levelManager.position = 2;
									labelPos.text = "POS 2nd";
									levelManager.timeDifference = timeLap2Player - timeLap2Rival;
									if (showDiff)
									{
										StartCoroutine(panelsManagerInGame.OpenPanelDiff());
										hudManager.RefreshDiff();
									}
								}
								else
								{
									// Unlike lap 1, equal times land here and give position 1 with
									// a gap of zero.
									levelManager.position = 1;
									labelPos.text = "POS 1st";
									levelManager.timeDifference = (timeLap2Player - timeLap2Rival)*-1;
									if (showDiff)
									{
										StartCoroutine(panelsManagerInGame.OpenPanelDiff());
										hudManager.RefreshDiff();
									}
								}
							}
							else
							{
								levelManager.position = 1;
								labelPos.text = "POS 1st";
							}
						}
						else
						{
							if (timeLap3Player == 0)
							{
								timeLap3Player = levelManager.timePlayer;
								levelManager.currentLap = 3;
								labelLap.text = "LAP 3/" + levelManager.laps;
								if (!(timeLap3Rival <= 0))
								{
									if (!(timeLap3Player <= timeLap3Rival))
									{
										levelManager.position = 2;
										labelPos.text = "POS 2nd";
										levelManager.timeDifference = timeLap3Player - timeLap3Rival;
										if (showDiff)
										{
											StartCoroutine(panelsManagerInGame.OpenPanelDiff());
											hudManager.RefreshDiff();
										}
									}
									else
									{
										levelManager.position = 1;
										labelPos.text = "POS 1st";
										levelManager.timeDifference = (timeLap3Player - timeLap3Rival)*-1;
										if (showDiff)
										{
											StartCoroutine(panelsManagerInGame.OpenPanelDiff());
											hudManager.RefreshDiff();
										}
									}
								}
								else
								{
									levelManager.position = 1;
									labelPos.text = "POS 1st";
								}
							}
							else
							{
								if (timeLap4Player == 0)
								{
									// The fourth pass starts Finish before the last comparison
									// sets position and gap, and the lap label is not advanced.
									timeLap4Player = levelManager.timePlayer;
									levelManager.currentLap = 4;
									StartCoroutine(finishManager.Finish());
									if (!(timeLap4Rival <= 0))
									{
										if (!(timeLap4Player <= timeLap4Rival))
										{
											levelManager.position = 2;
											labelPos.text = "POS 2nd";
											levelManager.timeDifference = timeLap4Player - timeLap4Rival;
											if (showDiff)
											{
												StartCoroutine(panelsManagerInGame.OpenPanelDiff());
												hudManager.RefreshDiff();
											}
										}
										else
										{
											levelManager.position = 1;
											labelPos.text = "POS 1st";
											levelManager.timeDifference = (timeLap4Player - timeLap4Rival)*-1;
											if (showDiff)
											{
												StartCoroutine(panelsManagerInGame.OpenPanelDiff());
												hudManager.RefreshDiff();
											}
										}
									}
									else
									{
										levelManager.position = 1;
										labelPos.text = "POS 1st";
									}
								}
							}
						}
					}
				}
				else
				{
					// Respawn uses the endPoint and endRotation captured above.
					StartCoroutine(Respawn());
				}
			}
		}
		// Rival passes are not checked against checkpoint order or race end, and each entry fills
		// the lowest empty rival slot.
		if (rival)
		{
			if (timeLap1Rival == 0)
			{
				timeLap1Rival = levelManager.timeRival;
				// If the player has already passed, the times are compared as in the player
				// branch, and a tie changes nothing on any lap.
				if (!(timeLap1Player <= 0))
				{
					if (!(timeLap1Player <= timeLap1Rival))
					{
						levelManager.position = 2;
						labelPos.text = "POS 2nd";
						levelManager.timeDifference = timeLap1Player - timeLap1Rival;
						if (showDiff)
						{
							StartCoroutine(panelsManagerInGame.OpenPanelDiff());
							hudManager.RefreshDiff();
						}
					}
					else
					{
						if (!(timeLap1Player >= timeLap1Rival))
						{
							levelManager.position = 1;
							labelPos.text = "POS 1st";
							levelManager.timeDifference = (timeLap1Player - timeLap1Rival)*-1;
							if (showDiff)
							{
								StartCoroutine(panelsManagerInGame.OpenPanelDiff());
								hudManager.RefreshDiff();
							}
						}
					}
				}
				else
				{
					// When the rival reaches this pass first, only a race type of 1vs1Race moves
					// the player to second.
					if (levelManager.raceType == "1vs1Race")
					{
						levelManager.position = 2;
						labelPos.text = "POS 2nd";
					}
				}
			}
			else
			{
				if (timeLap2Rival == 0)
				{
					timeLap2Rival = levelManager.timeRival;
					if (!(timeLap2Player <= 0))
					{
						if (!(timeLap2Player <= timeLap2Rival))
						{
							levelManager.position = 2;
							labelPos.text = "POS 2nd";
							levelManager.timeDifference = timeLap2Player - timeLap2Rival;
							if (showDiff)
							{
								StartCoroutine(panelsManagerInGame.OpenPanelDiff());
								hudManager.RefreshDiff();
							}
						}
						else
						{
							if (!(timeLap2Player >= timeLap2Rival))
							{
								levelManager.position = 1;
								labelPos.text = "POS 1st";
								levelManager.timeDifference = (timeLap2Player - timeLap2Rival)*-1;
								if (showDiff)
								{
									StartCoroutine(panelsManagerInGame.OpenPanelDiff());
									hudManager.RefreshDiff();
								}
							}
						}
					}
					else
					{
						if (levelManager.raceType == "1vs1Race")
						{
							levelManager.position = 2;
							labelPos.text = "POS 2nd";
						}
					}
				}
				else
				{
					if (timeLap3Rival == 0)
					{
						timeLap3Rival = levelManager.timeRival;
						if (!(timeLap3Player <= 0))
						{
							if (!(timeLap3Player <= timeLap3Rival))
							{
								levelManager.position = 2;
								labelPos.text = "POS 2nd";
								levelManager.timeDifference = timeLap3Player - timeLap3Rival;
								if (showDiff)
								{
									StartCoroutine(panelsManagerInGame.OpenPanelDiff());
									hudManager.RefreshDiff();
								}
							}
							else
							{
								if (!(timeLap3Player >= timeLap3Rival))
								{
									levelManager.position = 1;
									labelPos.text = "POS 1st";
									levelManager.timeDifference = (timeLap3Player - timeLap3Rival)*-1;
									if (showDiff)
									{
										StartCoroutine(panelsManagerInGame.OpenPanelDiff());
										hudManager.RefreshDiff();
									}
								}
							}
						}
						else
						{
							if (levelManager.raceType == "1vs1Race")
							{
								levelManager.position = 2;
								labelPos.text = "POS 2nd";
							}
						}
					}
					else
					{
						if (timeLap4Rival == 0)
						{
							timeLap4Rival = levelManager.timeRival;
							if (!(timeLap4Player <= 0))
							{
								if (!(timeLap4Player <= timeLap4Rival))
								{
									levelManager.position = 2;
									labelPos.text = "POS 2nd";
									levelManager.timeDifference = timeLap4Player - timeLap4Rival;
									if (showDiff)
									{
										StartCoroutine(panelsManagerInGame.OpenPanelDiff());
										hudManager.RefreshDiff();
									}
								}
								else
								{
									if (!(timeLap4Player >= timeLap4Rival))
									{
										levelManager.position = 1;
										labelPos.text = "POS 1st";
										levelManager.timeDifference = (timeLap4Player - timeLap4Rival)*-1;
										if (showDiff)
										{
											StartCoroutine(panelsManagerInGame.OpenPanelDiff());
											hudManager.RefreshDiff();
										}
									}
								}
							}
							else
							{
								if (levelManager.raceType == "1vs1Race")
								{
									levelManager.position = 2;
									labelPos.text = "POS 2nd";
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A kinematic body is not moved by physics, so the car is teleported while frozen and held
	/// that way for 0.1 seconds of scaled game time before physics resumes.
	/// </summary>
	public virtual IEnumerator Respawn()
	{
		carPlayer.rigidbody.isKinematic = true;
		carPlayer.transform.position = endPoint;
		carPlayer.transform.rotation = endRotation;
		yield return new WaitForSeconds(0.1f);
		carPlayer.rigidbody.isKinematic = false;
	}

	/// <summary>
	/// Fills the references by finding scene objects named Player, LevelManager, LabelPos and
	/// LabelLap; the three managers are read from the one LevelManager object, and each named
	/// object must exist when this runs.
	/// </summary>
	public virtual void Main()
	{
		carPlayer = GameObject.Find("Player");
		levelManager = (LevelManager)GameObject.Find("LevelManager").GetComponent(typeof(LevelManager));
		hudManager = (HudManager)GameObject.Find("LevelManager").GetComponent(typeof(HudManager));
		panelsManagerInGame = (PanelsManagerInGame)GameObject.Find("LevelManager").GetComponent(typeof(PanelsManagerInGame));
		finishManager = (FinishManager)GameObject.Find("LevelManager").GetComponent(typeof(FinishManager));
		labelPos = (UILabel)GameObject.Find("LabelPos").GetComponent(typeof(UILabel));
		labelLap = (UILabel)GameObject.Find("LabelLap").GetComponent(typeof(UILabel));
	}
}
