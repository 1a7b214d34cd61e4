/*
 * Watches the player car's speed and, once it has sat nearly still long enough, moves it to the
 * level's current respawn point.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AutoRespawn : MonoBehaviour 
{	
	public float timer1;
	public CarControl carControl;
	public GameObject carPlayer;
	public Vector3 endPoint;
	public Quaternion endRotation;
	public LevelManager levelManager;
	public GameObject semaforo;
	public CheckTrigger checkTrigger;
	
	public virtual void Update ()
	{	
		if(carPlayer.rigidbody.velocity.magnitude < 0.2f)
		{
			// Time accumulates only across consecutive slow frames; any faster frame resets it
			// below.
			timer1 += Time.deltaTime;
		}
		else
		{
			timer1 = 0;
		}
		
		// Respawn needs 2 s at under 0.2 units per second, and only after the player's first lap
		// time is positive; each respawn starts the count again.
		if (timer1 > 2 && checkTrigger.timeLap1Player > 0)
		{
			timer1 = 0;
			StartCoroutine(Respawn());
		}
	}
	
	public virtual IEnumerator Respawn ()
	{
		endPoint = levelManager.respawnPoint.position;
		endRotation = levelManager.respawnPoint.rotation;
		// The body is made kinematic so physics does not move it while it is placed, then released
		// 0.1 s later.
		carPlayer.rigidbody.isKinematic = true;
		carPlayer.transform.position = endPoint;
		carPlayer.transform.rotation = endRotation;		
		yield return new WaitForSeconds(0.1f);
		carPlayer.rigidbody.isKinematic = false;		
	}
	
	public virtual void Main() {
		
		// References are found by scene object names.
		carControl = GameObject.Find("Player").GetComponent<CarControl>();
		carPlayer = GameObject.Find("Player");
		levelManager = GetComponent<LevelManager>();
		semaforo = GameObject.Find("Semaforo");	
		checkTrigger = GameObject.Find("Chek1").GetComponent<CheckTrigger>();
	}
}
