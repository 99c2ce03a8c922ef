// Stand-in for the Photon networking library: one process plays the local client and the
// Photon server. Rooms and players live in memory; callbacks go to every script by name as
// Photon sends them; RPCs for the local client run here, those for other clients are logged.
// The host may act for other people (open rooms, join, leave, send RPCs) through the members
// marked as host entries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView { get { return GetComponent<PhotonView> (); } }
	}
}

public enum PhotonTargets { All, Others }

[AttributeUsage (AttributeTargets.Method)]
public class PunRPC : Attribute { }

public class PhotonPlayer
{
	public int ID = -1;
	public string name = "";
	public bool isMasterClient { get { return PhotonNetwork.room != null && PhotonNetwork.room.master == this; } }
}

public class RoomInfo
{
	public string name { get; internal set; }
	public byte maxPlayers { get; internal set; }
}

public class Room : RoomInfo
{
	internal readonly List<PhotonPlayer> players = new List<PhotonPlayer> ();
	internal PhotonPlayer master;
	internal int lastId;
	public bool visible { get; set; }
}

public class RoomOptions
{
	public bool isVisible = true;
	public byte maxPlayers;
}

public class TypedLobby
{
	public static readonly TypedLobby Default = new TypedLobby ();
}

public class PhotonView : Component
{
	public PhotonPlayer owner;
	public bool isMine { get { return owner == PhotonNetwork.player; } }

	public void RPC (string methodName, PhotonTargets target, params object[] parameters)
	{
		if (target == PhotonTargets.All) Run (methodName, parameters);
		PhotonNetwork.Sent (this, methodName, target.ToString (), parameters);
	}

	public void RPC (string methodName, PhotonPlayer targetPlayer, params object[] parameters)
	{
		if (targetPlayer == PhotonNetwork.player) Run (methodName, parameters);
		else PhotonNetwork.Sent (this, methodName, targetPlayer.name, parameters);
	}

	internal void Run (string methodName, object[] parameters)
	{
		foreach (Component c in gameObject.components.ToArray ())
		{
			MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetCustomAttribute<PunRPC> () != null && c is UnityEngine.MonoBehaviour b) Engine.Send (b, methodName, parameters);
		}
	}
}

public static class Extensions
{
	public static PhotonView GetPhotonView (this GameObject go) { return go.GetComponent<PhotonView> (); }
}

public static class PhotonNetwork
{
	static readonly List<Room> rooms = new List<Room> ();
	static bool connected;

	public static PhotonPlayer player = new PhotonPlayer { name = "You" };
	public static Room room { get; private set; }
	public static bool automaticallySyncScene;
	/// <summary>Host entry: the prefabs Instantiate finds by name, as Photon finds them in Resources.</summary>
	public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();

	public static bool inRoom { get { return room != null; } }
	public static bool isMasterClient { get { return player.isMasterClient; } }
	public static int countOfPlayersOnMaster { get { return connected && !inRoom ? 1 : 0; } }
	public static PhotonPlayer[] playerList { get { return inRoom ? room.players.ToArray () : new[] { player }; } }
	public static PhotonPlayer[] otherPlayers { get { return playerList.Where (p => p != player).ToArray (); } }

	/// <summary>Host entry: forgets every room and connection.</summary>
	public static void Reset ()
	{
		rooms.Clear (); room = null; connected = false; player = new PhotonPlayer { name = "You" }; prefabs.Clear ();
	}

	static void Callback (string message, params object[] args)
	{
		foreach (GameObject go in Engine.Objects)
			if (go.activeInHierarchy) go.SendMessage (message, args.Length > 0 ? args[0] : null);
	}

	internal static void Sent (PhotonView view, string method, string to, object[] args)
	{
		Engine.Log ("RPC " + method + "(" + string.Join (", ", args) + ") from " + view.name + " to " + to);
	}

	public static bool ConnectUsingSettings (string gameVersion)
	{
		connected = true;
		Callback ("OnReceivedRoomListUpdate");
		return true;
	}

	public static RoomInfo[] GetRoomList ()
	{
		return rooms.Where (r => r.visible && r != room).ToArray<RoomInfo> ();
	}

	public static bool CreateRoom (string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (!connected || inRoom || rooms.Any (r => r.name == roomName))
		{
			Engine.Log ("CreateRoom " + roomName + " failed");
			Callback ("OnPhotonCreateRoomFailed");
			return false;
		}
		rooms.Add (new Room { name = roomName, maxPlayers = roomOptions.maxPlayers, visible = roomOptions.isVisible });
		return JoinRoom (roomName);
	}

	public static bool JoinRoom (string roomName)
	{
		Room r = rooms.Find (x => x.name == roomName);
		if (!connected || inRoom || r == null || (r.maxPlayers > 0 && r.players.Count >= r.maxPlayers))
		{
			Engine.Log ("JoinRoom " + roomName + " failed");
			Callback ("OnPhotonJoinRoomFailed");
			return false;
		}
		Enter (r, player);
		room = r;
		Callback ("OnJoinedRoom");
		return true;
	}

	static void Enter (Room r, PhotonPlayer p)
	{
		p.ID = ++r.lastId;
		r.players.Add (p);
		if (r.master == null) r.master = p;
	}

	static void Exit (Room r, PhotonPlayer p)
	{
		r.players.Remove (p);
		if (r.master == p) r.master = r.players.OrderBy (x => x.ID).FirstOrDefault ();
		if (r.players.Count == 0) rooms.Remove (r);
	}

	public static bool LeaveRoom ()
	{
		if (!inRoom) return false;
		Exit (room, player);
		room = null;
		player.ID = -1;
		Callback ("OnLeftRoom");
		Callback ("OnReceivedRoomListUpdate");
		return true;
	}

	public static void LoadLevel (string levelName) { Application.LoadLevel (levelName); }

	public static GameObject Instantiate (string prefabName, Vector3 position, Quaternion rotation, int group)
	{
		GameObject mine = null;
		foreach (PhotonPlayer p in playerList.OrderBy (x => x != player))
		{
			// The others' clients make their own objects; they stand two cells apart by ID.
			GameObject go = (GameObject)UnityEngine.Object.Instantiate (prefabs[prefabName], position + new Vector3 (2 * (p.ID - player.ID), 0, 0), rotation);
			go.GetComponent<PhotonView> ().owner = p;
			if (p == player) mine = go;
		}
		return mine;
	}

	/// <summary>Host entry: someone else opens a visible room of the given size.</summary>
	public static void OtherCreatesRoom (string roomName, byte maxPlayers)
	{
		Room r = new Room { name = roomName, maxPlayers = maxPlayers, visible = true };
		rooms.Add (r);
		Enter (r, new PhotonPlayer { name = roomName });
		if (connected && !inRoom) Callback ("OnReceivedRoomListUpdate");
	}

	/// <summary>Host entry: someone named playerName joins the local player's room.</summary>
	public static bool OtherJoins (string playerName)
	{
		if (!inRoom || room.players.Count >= room.maxPlayers) { Engine.Log (playerName + " could not join"); return false; }
		PhotonPlayer p = new PhotonPlayer { name = playerName };
		Enter (room, p);
		Callback ("OnPhotonPlayerConnected", p);
		return true;
	}

	/// <summary>Host entry: the player named playerName leaves the local player's room.</summary>
	public static void OtherLeaves (string playerName)
	{
		PhotonPlayer p = inRoom ? room.players.Find (x => x.name == playerName && x != player) : null;
		if (p == null) return;
		Exit (room, p);
		foreach (GameObject go in Engine.Objects)
			if (go.GetPhotonView () != null && go.GetPhotonView ().owner == p) UnityEngine.Object.Destroy (go);
		Callback ("OnPhotonPlayerDisconnected", p);
	}

	/// <summary>Host entry: an RPC that the player named sender calls on their own object.</summary>
	public static void OtherCalls (string sender, string method, object[] args)
	{
		foreach (GameObject go in Engine.Objects)
		{
			PhotonView v = go.GetPhotonView ();
			if (v != null && v.owner != null && v.owner.name == sender && v.owner != player) v.Run (method, args);
		}
	}
}
