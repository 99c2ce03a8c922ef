/*
 * Drives the online lobby and the turn-based match through host commands: "room" adds a room made
 * by someone else, "join" and "leave" add and remove players in ours, and "rpc" delivers a call as
 * if sent by another player. Results are read from PhotonNetwork's room state, the NameList texts,
 * each player's food, position and turn flag, and the RPC lines in Engine.Messages. The match
 * tests start from a room created in the Lobby and a Start click.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The lobby on the in-process Photon stand-in, and the turn-based match.
public class OnlineTests : GameTest
{
	/// <summary>
	/// Reads the texts of the NameList children in their order.
	/// </summary>
	static string[] Names ()
	{
		Transform list = Find ("NameList").transform;
		return Enumerable.Range (0, list.childCount).Select (i => list.GetChild (i).GetComponent<Text> ().text).ToArray ();
	}

	[Fact]
	public void LobbyListsRoomsCreatesJoinsAndLeaves ()
	{
		Run ("load Lobby", "room Alpha");
		Assert.Equal ("1/20", TextOf ("Infotext"));
		Assert.Equal ("Alpha", Find ("room_list").transform.Find ("Alpha").Find ("Text").GetComponent<Text> ().text);

		// A room with an empty name or the taken name Alpha is not created.
		Run ("type RoomName", "click Lobby CreateRoom", "type RoomName Alpha", "click Lobby CreateRoom");
		Assert.False (PhotonNetwork.inRoom);
		// Size choice 1 gives four players; the theory below maps 3 to 8 and 9 to 2.
		Run ("type RoomName Mine", "click Lobby OnCountChanged 1", "click Lobby CreateRoom");
		Assert.Equal (4, PhotonNetwork.room.maxPlayers);
		Assert.Null (Find ("MenuPanel"));
		Assert.NotNull (Find ("Start"));
		// The creator is listed as Leader with ID 1, and joiners as Player with the next ID.
		Assert.Equal (new[] { "YouLeader ID:1" }, Names ());
		Run ("join Bob");
		Assert.Equal (new[] { "YouLeader ID:1", "BobPlayer ID:2" }, Names ());
		Run ("leave Bob", "click Lobby ExitRoom");
		Assert.NotNull (Find ("MenuPanel"));
		Assert.Null (Find ("RoomPanel"));

		Run ("click Alpha");
		Assert.Equal ("Alpha", PhotonNetwork.room.name);
		// A player who joined someone else's room gets no Start button.
		Assert.Null (Find ("Start"));
		Assert.Equal (new[] { "AlphaLeader ID:1", "YouPlayer ID:2" }, Names ());
	}

	[Theory]
	[InlineData (3, 8)]
	[InlineData (9, 2)]
	public void RoomSizeChoice (int choice, int players)
	{
		Run ("load Lobby", "click Lobby OnCountChanged " + choice, "type RoomName R", "click Lobby CreateRoom");
		Assert.Equal (players, PhotonNetwork.room.maxPlayers);
	}

	[Fact]
	public void GameStartsWithTwoPlayersOnlyAndAFullRoomRefuses ()
	{
		Run ("load Lobby", "type RoomName Mine", "click Lobby CreateRoom", "click Start");
		Assert.NotNull (Find ("Lobby"));
		// With the default room size Carl is refused, leaving two players.
		Run ("join Bob", "join Carl");
		Assert.Equal (2, PhotonNetwork.playerList.Length);
		Run ("click Start");
		// Starting hides the room from the lobby list.
		Assert.False (PhotonNetwork.room.visible);
		Assert.NotNull (Find ("Spawn"));
	}

	static PlayerBihevior Me { get { return Find ("You").GetComponent<PlayerBihevior> (); } }
	static PlayerBihevior Bob { get { return Find ("Bob").GetComponent<PlayerBihevior> (); } }

	[Fact]
	public void MatchPlaysTurnsMovesHitsAndTimers ()
	{
		Run ("load Lobby", "type RoomName Mine", "click Lobby OnCountChanged 1", "click Lobby CreateRoom", "join Bob", "click Start");
		Assert.Equal ("Enemy", Find ("Bob").tag);
		Assert.Equal ("10", TextOf ("Text"));
		// A move costs one food and hands the turn to Bob by RPC; a second move before Bob answers
		// is ignored.
		Run ("click You Right");
		Assert.Equal (new Vector3 (1, 0, 0), Me.transform.position);
		Assert.Equal ("99", Me.transform.Find ("Canvas").Find ("Food_Text").GetComponent<Text> ().text);
		Assert.Equal ("Waiting", TextOf ("Text"));
		Assert.Contains ("RPC SendForHod(Bob) from You to Bob", Engine.Messages);
		Run ("click You Right");
		Assert.Equal (new Vector3 (1, 0, 0), Me.transform.position);

		// With the turn back, moving into Bob keeps us in place, costs Bob 5 food and us 1 more.
		Run ("rpc Bob SendForHod You", "click You Right");
		Assert.Equal (new Vector3 (1, 0, 0), Me.transform.position);
		Assert.Equal (95, Bob.food);
		Assert.Equal (98, Me.food);

		// Waiting past the 10-second timer loses the turn.
		Run ("rpc Bob SendForHod You", "wait 10.5");
		Assert.False (Me.hod);
		Run ("rpc Bob SendForHod You");
		Place (Find ("Shotgun"), 1, -1);
		// Picking up the shotgun hits Bob for 5 and removes it.
		Run ("click You Down");
		Assert.Equal (90, Bob.food);
		Assert.Null (Find ("Shotgun"));
	}

	[Fact]
	public void TheShotgunHitsTheNearestOtherPlayerWhenItComesSecond ()
	{
		Run ("load Lobby", "type RoomName Mine", "click Lobby OnCountChanged 1", "click Lobby CreateRoom", "join Bob", "join Carl", "click Start");
		Place (Find ("Bob"), 4, -1);
		// From the pick-up cell (0, -1), Carl at distance 3 is nearer than Bob at 4, so only Carl
		// is hit.
		Place (Find ("Carl"), 3, -1);
		GameObject second = Place (Object.Instantiate (Find ("Shotgun")), 10, 10);
		Place (Find ("Shotgun"), 0, -1);
		Run ("click You Down");
		Assert.Equal (95, Find ("Carl").GetComponent<PlayerBihevior> ().food);
		Assert.Equal (100, Bob.food);

		// Bob's copy here is not ours: its pick-up deals no damage on this client.
		Place (second, 4, -1);
		Run ("wait 0.1");
		Assert.Equal (100, Bob.food);
	}

	[Fact]
	public void TheTurnGoesToTheNextIdAndWrapsToTheLowest ()
	{
		Run ("load Lobby", "room Alpha", "click Alpha", "load Online");
		Assert.False (Me.hod);
		// After Alpha (ID 1) passes us the turn, we pass it back to Alpha as the lowest ID; once
		// Carl joins as ID 3, it goes to Carl.
		Run ("rpc Alpha SendForHod You", "click You Up");
		Assert.Contains ("RPC SendForHod(Alpha) from You to Alpha", Engine.Messages);
		Run ("join Carl", "rpc Alpha SendForHod You", "click You Up");
		Assert.Contains ("RPC SendForHod(Carl) from You to Carl", Engine.Messages);
	}
}
