/*
 * Holds the state of one race scene. Awake copies the race settings from PlayerPrefs, and Main
 * finds the scene objects and the cars that LoadCars spawned. Start then applies the shadow and
 * steering options and sets the first checkpoint. Update advances the player and rival timers and
 * rebuilds their mm:ss:hh strings every frame. The public references that Start and Refresh use
 * come from Main or the Inspector, so they must be set before Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelManager : MonoBehaviour
{
	public LoadCars loadCars;
	public string circuitName;
	public string raceType;
	public float timeLimit;
	public string target;
	public int laps;
	public int challengeNro;
	public int rewardCoins;
	public int rewardXp;
	public BotonAcelerador acelerador;
	public botonHandBrake handBrake;
	public Light luz;
	public string shadows;
	public Projector projectorPlayer;
	public Projector projectorRival;
	public Collider lastCheckOK;
	public Collider nextCheckDesirable;
	public Transform respawnPoint;
	public float timePlayer;
	public bool timePlayerStart;
	public float timeRival;
	public bool timeRivalStart;
	public int minutes;
	public int seconds;
	public int fraction;
	public string timeString;
	public float timeDifference;
	public string timeDifferenceString;
	public int minutesDiff;
	public int secondsDiff;
	public int fractionDiff;
	public int position = 1;
	public int currentLap = 1;
	public bool isRaceFinish;
	public bool win;
	public float trackRecord;
	public bool newRecordPlayer;
	public bool newRecordRival;
	public RotableGui volanteGUI;
	public GameObject arrowLeft;
	public GameObject arrowRight;
	/// <summary>
	/// Checkpoint trigger boxes that Main finds by name, Chek1 to Chek17.
	/// </summary>
	private Collider check1;
	private Collider check2;
	private Collider check3;
	private Collider check4;
	private Collider check5;
	private Collider check6;
	private Collider check7;
	private Collider check8;
	private Collider check9;
	private Collider check10;
	private Collider check11;
	private Collider check12;
	private Collider check13;
	private Collider check14;
	private Collider check15;
	private Collider check16;
	private Collider check17;
	/// <summary>
	/// This is the centre start position, and Start makes it the first respawn point.
	/// </summary>
	private Transform checkStart;
	private Transform check1SP;
	private Transform check2SP;
	private Transform check3SP;
	private Transform check4SP;
	private Transform check5SP;
	private Transform check6SP;
	private Transform check7SP;
	private Transform check8SP;
	private Transform check9SP;
	private Transform check10SP;
	private Transform check11SP;
	private Transform check12SP;
	private Transform check13SP;
	private Transform check14SP;
	private Transform check15SP;
	private Transform check16SP;
	private Transform check17SP;

	/// <summary>
	/// For keys that were never saved, GetInt and GetFloat return 0, so an unset Laps reads as 0
	/// laps.
	/// </summary>
	public void Awake()
	{
		circuitName = PlayerPrefs.GetString("circuitName");
		raceType = PlayerPrefs.GetString("raceType");
		timeLimit = PlayerPrefs.GetFloat("timeLimit");
		target = PlayerPrefs.GetString("Target");
		laps = PlayerPrefs.GetInt("Laps");
		challengeNro = PlayerPrefs.GetInt("ChallengeNro");
		rewardCoins = PlayerPrefs.GetInt("RewardCoins");
		rewardXp = PlayerPrefs.GetInt("RewardXP");
	}

	public void Start()
	{
		Refresh();
		// With shadows set to "on", the light casts hard shadows and each car's projector is
		// turned off; "off" does the reverse. Any other value leaves both as they are in the
		// scene.
		if (shadows == "on")
		{
			luz.shadows = LightShadows.Hard;
			projectorPlayer.enabled = false;
			// A rival projector exists only when LoadCars spawned a car named AI Driver, which
			// happens in 1vs1 and 1vs1Race.
			if (GameObject.Find("AI Driver"))
			{
				projectorRival.enabled = false;
			}
		}
		if (shadows == "off")
		{
			luz.shadows = LightShadows.None;
			projectorPlayer.enabled = true;
			if (GameObject.Find("AI Driver"))
			{
				projectorRival.enabled = true;
			}
		}
		// The accelerator and handbrake button scripts start disabled, so the player cannot drive
		// through them until they are enabled again.
		acelerador.enabled = false;
		handBrake.enabled = false;
		nextCheckDesirable = check1;
		respawnPoint = checkStart;
	}

	public void Update()
	{
		// The player clock stops once isRaceFinish is set, but the rival clock depends only on
		// timeRivalStart.
		if (timePlayerStart && !isRaceFinish)
		{
			timePlayer += Time.deltaTime;
		}
		if (timeRivalStart)
		{
			timeRival += Time.deltaTime;
		}
		// For 83.456 s: minutes 1, seconds 23, and the third field is the hundredths, 45.
		minutes = (int)(timePlayer % 3600 / 60);
		seconds = (int)(timePlayer % 3600 % 60);
		fraction = (int)(timePlayer * 100 % 100);
		timeString = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
		// timeDifference is never assigned in this class and is formatted the same way, so 2.5 s
		// becomes 00:02:50.
		minutesDiff = (int)(timeDifference % 3600 / 60);
		secondsDiff = (int)(timeDifference % 3600 % 60);
		fractionDiff = (int)(timeDifference * 100 % 100);
		timeDifferenceString = string.Format("{0:00}:{1:00}:{2:00}", minutesDiff, secondsDiff, fractionDiff);
	}

	/// <summary>
	/// When the Direccion pref is "arrows", each arrow's BoxCollider, ArrowDirection script and
	/// child UISprite are turned on; any other value turns all three off, so touch, logic and
	/// graphic change together.
	/// </summary>
	public void Refresh()
	{
		if (PlayerPrefs.GetString("Direccion") == "arrows")
		{
			arrowLeft.GetComponent<BoxCollider>().enabled = true;
			arrowLeft.GetComponent<ArrowDirection>().enabled = true;
			arrowLeft.GetComponentInChildren<UISprite>().enabled = true;
			arrowRight.GetComponent<BoxCollider>().enabled = true;
			arrowRight.GetComponent<ArrowDirection>().enabled = true;
			arrowRight.GetComponentInChildren<UISprite>().enabled = true;
		}
		else
		{
			arrowLeft.GetComponent<BoxCollider>().enabled = false;
			arrowLeft.GetComponent<ArrowDirection>().enabled = false;
			arrowLeft.GetComponentInChildren<UISprite>().enabled = false;
			arrowRight.GetComponent<BoxCollider>().enabled = false;
			arrowRight.GetComponent<ArrowDirection>().enabled = false;
			arrowRight.GetComponentInChildren<UISprite>().enabled = false;
		}
	}

	/// <summary>
	/// GameObject.Find only matches active objects by exact name, and the chained GetComponent
	/// throws when Find returns null, so every object named below must exist and be active.
	/// </summary>
	public void Main()
	{
		loadCars = GetComponent<LoadCars>();
		acelerador = GameObject.Find("acelerador").GetComponent<BotonAcelerador>();
		handBrake = GameObject.Find("handBrake").GetComponent<botonHandBrake>();
		luz = GameObject.Find("Directional light").GetComponent<Light>();
		shadows = PlayerPrefs.GetString("shadows");
		// loadCars.player must already hold the car spawned by LoadCars.Awake; its child Projector
		// is the one Start toggles.
		projectorPlayer = loadCars.player.GetComponentInChildren<Projector>();
		if (GameObject.Find("AI Driver"))
		{
			projectorRival = loadCars.rival.GetComponentInChildren<Projector>();
		}
		volanteGUI = GameObject.Find("Volante GUI").GetComponent<RotableGui>();
		arrowLeft = GameObject.Find("ArrowLeft");
		arrowRight = GameObject.Find("ArrowRight");
		// Checkpoint objects must be named Chek1 to Chek17 and carry a BoxCollider.
		check1 = GameObject.Find("Chek1").GetComponent<BoxCollider>();
		check2 = GameObject.Find("Chek2").GetComponent<BoxCollider>();
		check3 = GameObject.Find("Chek3").GetComponent<BoxCollider>();
		check4 = GameObject.Find("Chek4").GetComponent<BoxCollider>();
		check5 = GameObject.Find("Chek5").GetComponent<BoxCollider>();
		check6 = GameObject.Find("Chek6").GetComponent<BoxCollider>();
		check7 = GameObject.Find("Chek7").GetComponent<BoxCollider>();
		check8 = GameObject.Find("Chek8").GetComponent<BoxCollider>();
		check9 = GameObject.Find("Chek9").GetComponent<BoxCollider>();
		check10 = GameObject.Find("Chek10").GetComponent<BoxCollider>();
		check11 = GameObject.Find("Chek11").GetComponent<BoxCollider>();
		check12 = GameObject.Find("Chek12").GetComponent<BoxCollider>();
		check13 = GameObject.Find("Chek13").GetComponent<BoxCollider>();
		check14 = GameObject.Find("Chek14").GetComponent<BoxCollider>();
		check15 = GameObject.Find("Chek15").GetComponent<BoxCollider>();
		check16 = GameObject.Find("Chek16").GetComponent<BoxCollider>();
		check17 = GameObject.Find("Chek17").GetComponent<BoxCollider>();
		// LargadaPointCenter is also where LoadCars places the rival in 1vs1 races.
		checkStart = GameObject.Find("LargadaPointCenter").GetComponent<Transform>();
		check1SP = GameObject.Find("spawnpoint1").GetComponent<Transform>();
		check2SP = GameObject.Find("spawnpoint2").GetComponent<Transform>();
		check3SP = GameObject.Find("spawnpoint3").GetComponent<Transform>();
		check4SP = GameObject.Find("spawnpoint4").GetComponent<Transform>();
		check5SP = GameObject.Find("spawnpoint5").GetComponent<Transform>();
		check6SP = GameObject.Find("spawnpoint6").GetComponent<Transform>();
		check7SP = GameObject.Find("spawnpoint7").GetComponent<Transform>();
		check8SP = GameObject.Find("spawnpoint8").GetComponent<Transform>();
		check9SP = GameObject.Find("spawnpoint9").GetComponent<Transform>();
		check10SP = GameObject.Find("spawnpoint10").GetComponent<Transform>();
		check11SP = GameObject.Find("spawnpoint11").GetComponent<Transform>();
		check12SP = GameObject.Find("spawnpoint12").GetComponent<Transform>();
		check13SP = GameObject.Find("spawnpoint13").GetComponent<Transform>();
		check14SP = GameObject.Find("spawnpoint14").GetComponent<Transform>();
		check15SP = GameObject.Find("spawnpoint15").GetComponent<Transform>();
		check16SP = GameObject.Find("spawnpoint16").GetComponent<Transform>();
		check17SP = GameObject.Find("spawnpoint17").GetComponent<Transform>();
	}
}
