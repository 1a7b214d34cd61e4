/*
 * Once this client connects to a server, spawns playerPrefab over the network at this object's
 * position and rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadMultiplayer : MonoBehaviour
{
	public Transform playerPrefab;

	public void OnConnectedToServer()
	{
		Network.Instantiate(playerPrefab, transform.position, transform.rotation, 0);
	}

	public void Main()
	{
	}
}
