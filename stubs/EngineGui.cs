// Stand-in for the game engine's (UnityEngine) immediate-mode GUI and its legacy network with the
// master server. The GUI records what each pass draws and answers a button click that the start
// queues by caption; the network keeps its host list in this process, on the loopback address.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public enum EventType { Repaint }
	public class Event
	{
		public EventType type = EventType.Repaint;
		public static Event current = new Event();
	}
	public class GUILayoutOption { }

	public static class GUI
	{
		/// <summary>What the last GUI pass drew, a line each.</summary>
		public static List<string> Drawn = new List<string>();
		static List<string> drawing = new List<string>();
		/// <summary>The caption of a button to click in the next GUI pass.</summary>
		public static string PendingClick;
		public static bool Clicked;

		internal static void Pass(IEnumerable<MonoBehaviour> scripts)
		{
			drawing = new List<string>();
			Clicked = false;
			foreach (var c in scripts) if (c) Engine.Send(c, "OnGUI", null);
			if (PendingClick != null && !Clicked) Debug.LogError("no GUI button " + PendingClick);
			PendingClick = null;
			Drawn = drawing;
		}
		internal static void Draw(string line) { drawing.Add(line); }
		internal static bool Button(string caption)
		{
			Draw("[" + caption + "]");
			if (caption != PendingClick || Clicked) return false;
			Clicked = true;
			return true;
		}
	}

	public static class GUILayout
	{
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { GUI.Draw("--"); }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Draw(text ?? ""); }
		public static void Space(float pixels) { }
		public static void FlexibleSpace() { }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.Button(text); }
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect r, Texture texture, Material mat)
		{
			GUI.Draw(string.Format(CultureInfo.InvariantCulture, "texture {0} at {1:0},{2:0} cutoff {3:0.##}", texture?.name, r.x, r.y, mat?.GetFloat("_Cutoff")));
		}
	}

	public enum NetworkConnectionError { NoError, ConnectionFailed }

	public class HostData
	{
		public string gameType, gameName, comment;
		public string[] ip;
		public int port, connectedPlayers, playerLimit;
		public bool useNat;
	}

	public static class Network
	{
		public static bool useNat, isServer;
		static HostData server;

		/// <summary>This machine has no public address here: every host sits on the loopback address.</summary>
		public static bool HavePublicAddress() { return false; }
		public static NetworkConnectionError InitializeServer(int connections, int port, bool useNat)
		{
			if (isServer) { Debug.LogError("the server is already running on port " + server.port); return NetworkConnectionError.ConnectionFailed; }
			server = new HostData { ip = new[] { "127.0.0.1" }, port = port, playerLimit = connections + 1, connectedPlayers = 1, useNat = useNat };
			isServer = true;
			Debug.Log("server started on port " + port + " for " + connections + " connection(s)");
			return NetworkConnectionError.NoError;
		}
		internal static HostData Server { get { return server; } }
		internal static void Reset() { server = null; isServer = false; MasterServer.Hosts.Clear(); }

		/// <summary>Connects to a host of the master list and tells every script of the scene.</summary>
		public static NetworkConnectionError Connect(string[] ip, int port)
		{
			HostData host = MasterServer.Hosts.FirstOrDefault(h => h.port == port && h.ip.SequenceEqual(ip));
			if (host == null || host.connectedPlayers >= host.playerLimit) return NetworkConnectionError.ConnectionFailed;
			host.connectedPlayers++;
			Debug.Log("connected to " + string.Join(",", ip) + ":" + port);
			foreach (var go in Engine.Scene.Where(g => g.activeInHierarchy).ToList()) go.SendMessage("OnConnectedToServer", null, SendMessageOptions.DontRequireReceiver);
			return NetworkConnectionError.NoError;
		}
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			Object copy = Object.Instantiate(prefab, position, rotation);
			Debug.Log("network instantiated " + copy.name);
			return copy;
		}
	}

	public static class MasterServer
	{
		internal static readonly List<HostData> Hosts = new List<HostData>();
		static string requested;

		public static void RegisterHost(string gameType, string gameName, string comment)
		{
			HostData server = Network.Server;
			if (server == null) { Debug.LogError("register a host after the server has started"); return; }
			server.gameType = gameType;
			server.gameName = gameName;
			server.comment = comment;
			if (!Hosts.Contains(server)) Hosts.Add(server);
			Debug.Log("registered host '" + gameName + "' (" + comment + ") as " + gameType);
		}
		public static void RequestHostList(string gameType) { requested = gameType; }
		public static HostData[] PollHostList() { return Hosts.Where(h => h.gameType == requested).ToArray(); }
	}
}
