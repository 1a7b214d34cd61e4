/*
 * Asks Unity's master server for hosts registered under GrandRaceSimulator, then on every GUI pass
 * lists them with one Connect button per host.
 */
using System;
using UnityEngine;

[Serializable]
public class ConnectToHost : MonoBehaviour
{
	public virtual void Awake()
	{
		MasterServer.RequestHostList("GrandRaceSimulator");
	}

	public virtual void OnGUI()
	{
		// PollHostList returns the hosts received so far, so the list fills in as the request from
		// Awake is answered.
		HostData[] hostList = MasterServer.PollHostList();
		string hostInfo;
		string ips;
		for (int i = 0; i < hostList.Length; i++)
		{
			GUILayout.BeginHorizontal();
			// Each row shows the name, the current and maximum players, the addresses and the comment.
			hostInfo = hostList[i].gameName + " " + hostList[i].connectedPlayers + " / " + hostList[i].playerLimit;
			GUILayout.Label(hostInfo);
			GUILayout.Space(5);
			ips = "[";
			for (int j = 0; j < hostList[i].ip.Length; j++)
			{
				ips = ips + hostList[i].ip[j] + ":" + hostList[i].port + " ";
			}
			ips = ips + "]";
			GUILayout.Label(ips);
			GUILayout.Space(5);
			GUILayout.Label(hostList[i].comment);
			GUILayout.Space(5);
			GUILayout.FlexibleSpace();
			if (GUILayout.Button("Connect"))
			{
				// The NAT setting is copied from the host entry before connecting, so the client
				// follows how that host registered.
				Network.useNat = hostList[i].useNat;
				if (Network.useNat)
				{
					print("Using Nat punchthrough to connect to host");
				}
				else
				{
					print("Connecting directly to host");
				}
				Network.Connect(hostList[i].ip, hostList[i].port);
			}
			GUILayout.EndHorizontal();
		}
	}

	public virtual void Main()
	{
	}
}
