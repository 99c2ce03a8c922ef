using System.IO;
using System.Linq;
using Completed;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts each test as a fresh run of the program, with a PlayerPrefs file of its own.
public abstract class GameTest
{
	protected readonly string prefs = Path.GetTempFileName ();

	protected GameTest () { Restart (); }

	// A new run of the program on the same saved prefs: the game's statics start over.
	protected void Restart ()
	{
		Day_1.day = 0;
		Player.part_2 = 0;
		GameManager.level = 1;
		GameManager.restarting = true;
		Player.food = 0;
		Player.wallDamage = 1;
		Static.nextFire = 0;
		Host.Start (prefs);
	}

	protected static void Run (params string[] lines) { foreach (string l in lines) Host.Run (l); }

	protected static GameObject Find (string name) { return GameObject.Find (name); }

	protected static string TextOf (string name) { return Find (name).GetComponent<Text> ().text; }

	protected static GameObject[] Tagged (string tag) { return GameObject.FindGameObjectsWithTag (tag); }

	// The first component of the type in the scene, active or not.
	protected static T Component<T> () where T : class
	{
		return Engine.Objects.Select (go => go.GetComponent<T> ()).First (c => c != null);
	}

	protected static GameObject PlayerObject { get { return GameObject.FindWithTag ("Player"); } }

	protected static GameObject Place (GameObject go, float x, float y)
	{
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}

	// Opens a day in the Main scene as the saved-game buttons do, and waits out the title card.
	protected static void OpenDay (int day)
	{
		PlayerPrefs.SetInt ("Days", day);
		Run ("click ContinueGame", "wait 3");
	}

	// A copy of the first of the day's prefabs (BoardManager's and Player's) that carries the tag.
	protected static GameObject Spawn (string tag, float x, float y)
	{
		object[] holders = { GameManager.instance.GetComponent<BoardManager> (), PlayerObject.GetComponent<Player> (), Component<Enemy> () };
		foreach (object h in holders)
			foreach (var f in h.GetType ().GetFields ())
			{
				GameObject[] prefabs = f.GetValue (h) as GameObject[] ?? new[] { f.GetValue (h) as GameObject };
				foreach (GameObject p in prefabs)
					if (p != null && p.tag == tag) return Place ((GameObject)Object.Instantiate (p, new Vector3 (), Quaternion.identity), x, y);
			}
		throw new System.ArgumentException ("no prefab tagged " + tag);
	}

	protected static Vector3 Cell (GameObject go)
	{
		Vector3 p = go.transform.position;
		return new Vector3 (Mathf.Round (p.x), Mathf.Round (p.y), 0);
	}
}
