using System;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// Checks whether the address that the INTERNET_CHECK_ADDRESS setting gives ("host:port") answers,
/// and stores the answer as "internet" "yes" or "no". With no address set there is no connection.
/// </summary>
[Serializable]
public class CheckForInternet : MonoBehaviour
{
	public bool internetAvailable;

	public virtual void Start()
	{
		internetAvailable = Reachable(Environment.GetEnvironmentVariable("INTERNET_CHECK_ADDRESS"));
		PlayerPrefs.SetString("internet", internetAvailable ? "yes" : "no");
		PlayerPrefs.Save();
	}

	public static bool Reachable(string address)
	{
		int colon = string.IsNullOrEmpty(address) ? -1 : address.LastIndexOf(':');
		if (colon < 0) return false;
		try
		{
			using (TcpClient client = new TcpClient())
				return client.ConnectAsync(address.Substring(0, colon), int.Parse(address.Substring(colon + 1))).Wait(2000) && client.Connected;
		}
		catch (Exception)
		{
			return false;
		}
	}
}
