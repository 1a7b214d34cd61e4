using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Lists the hosts registered on the master server under this game's type name and connects to one.
/// </summary>
[Serializable]
public class ConnectToHost : MonoBehaviour
{
	public virtual void Awake()
	{
		// The request is asynchronous. PollHostList returns whatever has arrived so far, so the
		// list can be empty for the first frames.
		MasterServer.RequestHostList("GrandRaceSimulator");
	}

	public virtual void OnGUI()
	{
		HostData[] hostList = MasterServer.PollHostList();
		string hostInfo;
		object ips;
		int i = 0;
		HostData[] array2 = hostList;
		for (int length = ((System.Array)array2).Length; i < length; i++)
		{
			GUILayout.BeginHorizontal(new GUILayoutOption[0]);
			// Each row shows the name, the current and maximum players, the addresses and the comment.
			hostInfo = new StringBuilder().Append(array2[i].gameName).Append(" ").Append("" + array2[i].connectedPlayers).Append(" / ").Append("" + array2[i].playerLimit).ToString();
			GUILayout.Label(hostInfo, new GUILayoutOption[0]);
			GUILayout.Space((float)5);
			ips = null;
			ips = "[";
			int j2 = 0;
			string[] array3 = array2[i].ip;
			for (int length2 = ((System.Array)array3).Length; j2 < length2; j2++)
			{
				ips = new StringBuilder().Append(ips).Append(array3[j2]).Append(":").Append("" + array2[i].port).Append(" ").ToString();
			}
			ips = new StringBuilder().Append(ips).Append("]").ToString();
			GUILayout.Label((string)ips, new GUILayoutOption[0]);
			GUILayout.Space((float)5);
			GUILayout.Label(array2[i].comment, new GUILayoutOption[0]);
			GUILayout.Space((float)5);
			GUILayout.FlexibleSpace();
			if (GUILayout.Button("Connect", new GUILayoutOption[0]))
			{
				// NAT punchthrough is used only if the host registered with it.
				Network.useNat = array2[i].useNat;
				if (Network.useNat)
				{
					print("Using Nat punchthrough to connect to host");
				}
				else
				{
					print("Connecting directly to host");
				}
				Network.Connect(array2[i].ip, array2[i].port);
			}
			GUILayout.EndHorizontal();
		}
	}

	public virtual void Main()
	{
	}
}
