using UnityEngine;
using System.Collections;

public class triggerBajoPuente : MonoBehaviour 
{
	// Trigger que según le atraviese el auto del juador teletransporta al mismo al
	// comiendo de una aventura en el nivel.
	
	public GameObject carPlayer;
	public LevelManager levelManager;
	public Vector3 endPoint;
	public Quaternion endRotation;
	
	public void OnTriggerEnter(Collider collider)
	{	
		// decedemos que objetos transportar dentro del trigger
		checkSecurePlayer motor = null;
		// Only objects carrying checkSecurePlayer count as the player, so other cars pass through
		// the trigger.
		motor = (checkSecurePlayer) collider.GetComponent (typeof(checkSecurePlayer));
		if (motor)
		{
			// le decimos en donde debe ser transportado el auto
			endPoint = levelManager.respawnPoint.position;// El lugar al cual se transportará el player
			endRotation = levelManager.respawnPoint.rotation;// la rotación con la que se transportará el player
			
			StartCoroutine("Respawn");
		}
	}
	
	public IEnumerator Respawn()
	{
		yield return new WaitForSeconds (2); // esperamos unos segundos...
		// Made kinematic during the teleport so physics does not fight the move, then released 0.1
		// seconds later.
		carPlayer.rigidbody.isKinematic = true;
		carPlayer.transform.position = endPoint;
		carPlayer.transform.rotation = endRotation;
		
		yield return new WaitForSeconds (0.1f); // esperamos unos segundos...
		carPlayer.rigidbody.isKinematic = false;
	}
	
	public void Main ()
	{
		// Requires objects named exactly "Player" and "LevelManager" in the scene.
		carPlayer = GameObject.Find("Player");
		levelManager = (LevelManager) GameObject.Find("LevelManager").GetComponent(typeof(LevelManager));
	}
}
