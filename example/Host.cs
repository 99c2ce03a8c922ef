/*
 * Runs the game scripts without Unity, advancing time in fixed frames. Start clears the engine and
 * network state, registers the scenes built in code and loads Menu. Run turns one command line
 * into simulated keys, touches, clicks or network events, then runs enough frames for the scripts
 * to react. Turn-based commands watch GameManager's playersTurn flag to tell when the player's
 * step and the enemies' replies are over. View prints the loaded scene as text and empties
 * Engine.Messages as it goes, so each log line is printed once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Completed;
using UnityEngine;
using UnityEngine.UI;

// The program's start: plays Unity's part for the game's scripts. It builds the scenes, runs
// the frames, turns each command line into input and prints what the screen would show.
public static class Host
{
	/// <summary>
	/// The fixed step passed to every Engine.Frame, so 50 frames make one second of game time.
	/// </summary>
	const float Dt = 0.02f;

	/// <summary>Starts the game at the Menu scene; prefs is the file that keeps PlayerPrefs.</summary>
	public static void Start (string prefs = null)
	{
		Engine.Reset ();
		// Clears rooms, the connection, the local player and the prefab table, so a second Start
		// does not see the network state of an earlier run.
		PhotonNetwork.Reset ();
		if (prefs != null) PlayerPrefs.File = prefs;
		Scenes.Register ();
		Application.LoadLevel ("Menu");
		// Gives the freshly loaded scene a few frames to start up before the first View.
		Frames (3);
	}

	public static void Frames (int n) { for (int i = 0; i < n; i++) Engine.Frame (Dt); }

	/// <summary>
	/// Rounds up to whole frames: Wait(0.05f) is 0.05 / 0.02 = 2.5, so it runs 3 frames.
	/// </summary>
	public static void Wait (float seconds) { Frames ((int)Math.Ceiling (seconds / Dt)); }

	static void Until (Func<bool> done, float seconds)
	{
		// Checks done before each frame and stops at the first true. On a timeout it returns
		// silently, so callers cannot tell a timeout from success; 5 seconds allows about 250
		// frames.
		for (float t = 0; t < seconds && !done (); t += Dt) Engine.Frame (Dt);
	}

	/// <summary>
	/// False while no GameManager exists, as in Menu or Lobby, so waiting for it to become true
	/// runs out the whole timeout.
	/// </summary>
	static bool PlayersTurn { get { return GameManager.instance && GameManager.instance.playersTurn; } }

	static Player LocalPlayer ()
	{
		GameObject go = GameObject.FindWithTag ("Player");
		// Null when no object carries the Player tag.
		return go ? go.GetComponent<Player> () : null;
	}

	// One turn: wait for the player's turn, play the input, then let the move and the enemies finish.
	static void Turn (Action input)
	{
		Until (() => PlayersTurn, 5f);
		input ();
		// Waits for the flag to drop, which means the input was taken. If the input made no move,
		// this runs for one second, and the next wait returns at once.
		Until (() => !PlayersTurn, 1f);
		Until (() => PlayersTurn, 5f);
		// Ten more frames let the last step's slide and the enemies' slides finish before the view
		// is printed.
		Wait (0.2f);
	}

	public static void Run (string line)
	{
		// Empty entries are dropped, so extra spaces do not matter: "  w  " acts the same as "w".
		string[] a = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		switch (a[0])
		{
			case "w": case "a": case "s": case "d":
				Player p = LocalPlayer ();
				if (p == null) { Engine.Log ("no player here"); return; }
				// Example: "d" gives x = 1, y = 0; "s" gives x = 0, y = -1.
				int x = a[0] == "d" ? 1 : a[0] == "a" ? -1 : 0, y = a[0] == "w" ? 1 : a[0] == "s" ? -1 : 0;
				// The axes are held until the turn flag drops and then set back to zero, so a
				// later frame does not read the same step a second time.
				Turn (() => { p.horizontal = x; p.vertical = y; Until (() => !PlayersTurn, 1f); p.horizontal = 0; p.vertical = 0; });
				break;
			case "swipe":
				// Expects four numbers, start x y and then end x y. Fewer than four throws when
				// the touch is set, and Program's loop reports that error.
				float[] v = a.Skip (1).Select (n => float.Parse (n, CultureInfo.InvariantCulture)).ToArray ();
				// One frame after each phase, so the scripts see Began and Ended as separate
				// touches.
				Turn (() => { Input.SetTouch (TouchPhase.Began, v[0], v[1]); Frames (1); Input.SetTouch (TouchPhase.Ended, v[2], v[3]); Frames (1); });
				break;
			case "click":
				GameObject target = GameObject.Find (a[1]);
				if (target == null) { Engine.Log ("no active object " + a[1]); return; }
				// With a third word, that message is sent to the object, with the remaining words
				// joined as one string, or null when there are none. Without it, the object's
				// Button listeners are invoked.
				if (a.Length > 2) target.SendMessage (a[2], a.Length > 3 ? string.Join (" ", a.Skip (3)) : null);
				else target.GetComponent<Button> ().onClick.Invoke ();
				Frames (5);
				break;
			case "type":
				// Only sets the field's text. No frames run here, so the scripts read it during
				// the next command.
				GameObject.Find (a[1]).GetComponent<InputField> ().text = string.Join (" ", a.Skip (2));
				break;
			case "key":
				// The second word must be a KeyCode member name. Any third word other than "down"
				// releases the key.
				Input.SetKey ((KeyCode)Enum.Parse (typeof (KeyCode), a[1]), a[2] == "down");
				Frames (1);
				break;
			case "wait":
				Wait (float.Parse (a[1], CultureInfo.InvariantCulture));
				break;
			case "load":
				Application.LoadLevel (a[1]);
				Frames (3);
				break;
			case "room":
				// Another person opens a visible room with four seats.
				PhotonNetwork.OtherCreatesRoom (a[1], 4);
				Frames (1);
				break;
			case "join":
				PhotonNetwork.OtherJoins (a[1]);
				Frames (1);
				break;
			case "leave":
				PhotonNetwork.OtherLeaves (a[1]);
				Frames (1);
				break;
			case "rpc":
				// The arguments reach the RPC method as strings.
				PhotonNetwork.OtherCalls (a[1], a[2], a.Skip (3).ToArray<object> ());
				Frames (1);
				break;
			case "show":
				// Does nothing itself; Program prints View after every command.
				break;
			default:
				Engine.Log ("unknown command " + a[0]);
				break;
		}
	}

	/// <summary>
	/// Portal and PortalExit share '@'. Letter draws Fog as '~', Floor as '.', and any other tag as
	/// '+'.
	/// </summary>
	static readonly Dictionary<string, char> Letters = new Dictionary<string, char>
	{
		{ "Player", 'P' }, { "Enemy", 'E' }, { "Wall", 'W' }, { "Outer", '#' }, { "Exit", 'X' }, { "Dead", 'c' },
		{ "Anomaly", 'A' }, { "Anomaly_Exit", 'o' }, { "Wheel", 'O' }, { "Chair", 'h' }, { "Portal", '@' }, { "PortalExit", '@' },
	};

	// What the screen shows: scene, day, food and damage, the visible texts, and in Main the board.
	public static string View ()
	{
		StringBuilder sb = new StringBuilder ();
		string scene = Engine.SceneName (Application.loadedLevel);
		sb.Append ("scene: " + scene);
		if (scene == "Main") sb.Append ("  day: " + GameManager.level + "  food: " + Player.food + "  damage: " + Player.wallDamage);
		sb.AppendLine ();
		// Inactive objects are left out of every section below.
		GameObject[] live = Engine.Objects.Where (go => go.activeInHierarchy).ToArray ();
		List<string> texts = new List<string> (), hp = new List<string> ();
		foreach (GameObject go in live)
		{
			Text t = go.GetComponent<Text> ();
			if (t == null) continue;
			Transform root = go.transform;
			while (root.parent != null) root = root.parent;
			// Texts on objects whose root has a Wall are reported only when named "hp", as letter,
			// rounded cell and value, for example "E(3,4)=3". Other texts on such objects are
			// dropped.
			if (root.gameObject.GetComponent<Wall> () != null) { if (go.name == "hp") hp.Add (Letter (root.gameObject) + At (root) + "=" + t.text); }
			else texts.Add (go.name + "=" + t.text);
		}
		sb.AppendLine ("texts: " + string.Join (" | ", texts));
		GameObject canvas = GameObject.Find ("Canvas");
		// In Main, lists objects that have no Text and sit directly under Canvas or are named
		// Camera_*. In other scenes, lists untagged objects at the root.
		sb.AppendLine ("shown: " + string.Join (" ", live.Where (go => go.GetComponent<Text> () == null && (scene == "Main" ? go.transform.parent == canvas.transform || go.name.StartsWith ("Camera_") : go.transform.parent == null && go.tag == "Untagged")).Select (go => go.name)));
		if (scene == "Main")
		{
			// "-" stands for an effect source with no clip yet.
			if (SoundManager.instance) sb.AppendLine ("sound: " + (SoundManager.instance.efxSource.clip ? SoundManager.instance.efxSource.clip.name : "-") + "  music: " + (SoundManager.instance.musicSource.isPlaying ? "playing" : "stopped"));
			sb.Append (Board (live));
			if (hp.Count > 0) sb.AppendLine ("hp: " + string.Join (" ", hp));
		}
		if (scene == "Online")
			foreach (PlayerBihevior pb in live.Select (go => go.GetComponent<PlayerBihevior> ()).Where (pb => pb != null))
				sb.AppendLine ("player " + pb.name + At (pb.transform) + " food " + pb.food + " dps " + pb.dps + (pb.hod && pb.photonView.isMine ? " (your turn)" : ""));
		foreach (string m in Engine.Messages) sb.AppendLine ("log: " + m);
		Engine.Messages.Clear ();
		return sb.ToString ();
	}

	/// <summary>
	/// Rounds to whole cells; .NET's default rounding sends 2.5 to 2.
	/// </summary>
	static string At (Transform t) { return "(" + Math.Round (t.position.x) + "," + Math.Round (t.position.y) + ")"; }

	static char Letter (GameObject go)
	{
		char c;
		return Letters.TryGetValue (go.tag, out c) ? c : go.tag == "Fog" ? '~' : go.tag == "Floor" ? '.' : '+';
	}

	/// <summary>
	/// Decides which letter wins on a shared cell: P (9) beats E (8), which beats items and walls
	/// (5), outer walls (2), fog (1) and floor (0). Between equal ranks the letter seen first
	/// stays, because the test is strictly greater.
	/// </summary>
	static int Rank (char c) { return c == '.' ? 0 : c == '~' ? 1 : c == '#' ? 2 : c == 'P' ? 9 : c == 'E' ? 8 : 5; }

	// The board as a grid of letters, top row first: the highest-ranked object on each cell.
	public static string Board (IEnumerable<GameObject> live)
	{
		Dictionary<(int, int), char> cells = new Dictionary<(int, int), char> ();
		List<(int, int)> tiles = new List<(int, int)> ();
		foreach (GameObject go in live)
		{
			// Untagged objects are never drawn.
			if (go.tag == "Untagged") continue;
			(int, int) key = ((int)Math.Round (go.transform.position.x), (int)Math.Round (go.transform.position.y));
			char c = Letter (go), old;
			// Only floor and outer tiles set the grid's bounds; anything outside them is not
			// printed.
			if (c == '.' || c == '#') tiles.Add (key);
			if (!cells.TryGetValue (key, out old) || Rank (c) > Rank (old)) cells[key] = c;
		}
		// Empty when no tiles exist, as outside Main.
		if (tiles.Count == 0) return "";
		int x0 = tiles.Min (k => k.Item1), x1 = tiles.Max (k => k.Item1), y0 = tiles.Min (k => k.Item2), y1 = tiles.Max (k => k.Item2);
		StringBuilder sb = new StringBuilder ();
		// The highest y is printed first. Cells with nothing on them become spaces.
		for (int y = y1; y >= y0; y--)
		{
			for (int x = x0; x <= x1; x++) sb.Append (cells.TryGetValue ((x, y), out char c) ? c : ' ');
			sb.AppendLine ();
		}
		return sb.ToString ();
	}
}
