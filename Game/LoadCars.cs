/*
 * Spawns the cars for a race as the scene wakes, choosing start points by the circuit and race
 * type read from PlayerPrefs. Prefab names come from the selectedCar and selectedRival prefs and
 * are loaded from Resources. The spawned objects are renamed Player, AI Driver and Semaforo, names
 * that LevelManager looks up with GameObject.Find. A circuit or race type not listed here spawns
 * nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadCars : MonoBehaviour
{
	public Transform spawnPoint;
	public Transform AIPoint;
	public GameObject player;
	public GameObject rival;
	public Transform semaforoPoint;
	public GameObject semaforo;
	public string raceType;
	public string circuitName;
	public LevelManager levelManager;

	public void Awake()
	{
		// Resets the time scale so the race runs at normal speed even if the previous scene left
		// it paused or slowed.
		Time.timeScale = 1f;
		raceType = PlayerPrefs.GetString("raceType");
		circuitName = PlayerPrefs.GetString("circuitName");
		// JRTen places a Semaforo traffic light in every race type; Zarate has none and has no
		// multiplayer branch.
		if (circuitName == "JRTen")
		{
			// In 1vs1 the rival takes the centre start point and the player takes SpawnPoint, with
			// the light on the left.
			if (raceType == "1vs1")
			{
				AIPoint = GameObject.Find("LargadaPointCenter").transform;
				semaforoPoint = GameObject.Find("SemaforoLeftPoint").transform;
				spawnPoint = GameObject.Find("SpawnPoint").transform;
				// The prefab named by selectedRival must exist in a Resources folder and be a
				// GameObject; otherwise this line throws.
				rival = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedRival")), AIPoint.position, AIPoint.rotation) as GameObject;
				rival.name = "AI Driver";
				semaforo = Instantiate(Resources.Load("Semaforo"), semaforoPoint.position, semaforoPoint.rotation) as GameObject;
				semaforo.name = "Semaforo";
				player = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedCar")), spawnPoint.position, spawnPoint.rotation) as GameObject;
				player.name = "Player";
			}
			else if (raceType == "timeTrial")
			{
				semaforoPoint = GameObject.Find("SemaforoLeftPoint").transform;
				spawnPoint = GameObject.Find("SpawnPoint").transform;
				semaforo = Instantiate(Resources.Load("Semaforo"), semaforoPoint.position, semaforoPoint.rotation) as GameObject;
				semaforo.name = "Semaforo";
				player = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedCar")), spawnPoint.position, spawnPoint.rotation) as GameObject;
				player.name = "Player";
			}
			else if (raceType == "1vs1Race")
			{
				semaforoPoint = GameObject.Find("SemaforoCenterPoint").transform;
				spawnPoint = GameObject.Find("LargadaPointLeft").transform;
				AIPoint = GameObject.Find("LargadaPointRight").transform;
				semaforo = Instantiate(Resources.Load("Semaforo"), semaforoPoint.position, semaforoPoint.rotation) as GameObject;
				semaforo.name = "Semaforo";
				rival = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedRival")), AIPoint.position, AIPoint.rotation) as GameObject;
				rival.name = "AI Driver";
				player = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedCar")), spawnPoint.position, spawnPoint.rotation) as GameObject;
				player.name = "Player";
			}
			else if (raceType == "multiplayer")
			{
				semaforoPoint = GameObject.Find("SemaforoCenterPoint").transform;
				spawnPoint = GameObject.Find("LargadaPointLeft").transform;
				AIPoint = GameObject.Find("LargadaPointRight").transform;
				semaforo = Instantiate(Resources.Load("Semaforo"), semaforoPoint.position, semaforoPoint.rotation) as GameObject;
				semaforo.name = "Semaforo";
				player = (GameObject)Network.Instantiate(Resources.Load(PlayerPrefs.GetString("selectedCar")), spawnPoint.position, spawnPoint.rotation, 0);
				player.name = "Player";
			}
		}
		else if (circuitName == "Zarate")
		{
			if (raceType == "1vs1")
			{
				AIPoint = GameObject.Find("LargadaPointCenter").transform;
				spawnPoint = GameObject.Find("SpawnPoint").transform;
				rival = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedRival")), AIPoint.position, AIPoint.rotation) as GameObject;
				rival.name = "AI Driver";
				player = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedCar")), spawnPoint.position, spawnPoint.rotation) as GameObject;
				player.name = "Player";
			}
			else if (raceType == "timeTrial")
			{
				spawnPoint = GameObject.Find("SpawnPoint").transform;
				player = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedCar")), spawnPoint.position, spawnPoint.rotation) as GameObject;
				player.name = "Player";
			}
			else if (raceType == "1vs1Race")
			{
				spawnPoint = GameObject.Find("LargadaPointLeft").transform;
				AIPoint = GameObject.Find("LargadaPointRight").transform;
				rival = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedRival")), AIPoint.position, AIPoint.rotation) as GameObject;
				rival.name = "AI Driver";
				player = Instantiate(Resources.Load(PlayerPrefs.GetString("selectedCar")), spawnPoint.position, spawnPoint.rotation) as GameObject;
				player.name = "Player";
			}
		}
	}

	/// <summary>
	/// Takes the LevelManager from this same GameObject.
	/// </summary>
	public void Main()
	{
		levelManager = GetComponent<LevelManager>();
	}
}
