/*
 * Checks how a saved day is opened from the menu, what board and info panel it lays out, and how
 * turns move the player and spend food. Each test sets the saved "Days" value, opens the Main
 * scene through the ContinueGame button and reads back scene objects by name and tag. Turn tests
 * move the player to (20, 20), off the generated board, so nothing but the objects placed there
 * takes part.
 */
using System.Collections.Generic;
using System.Linq;
using Completed;
using UnityEngine;
using Xunit;

// A day starts from the Menu, and the player takes turns on its board.
public class DayTests : GameTest
{
	/// <summary>
	/// One panel per three days, picked by (day - 1) / 3: day 7 gives index 2, Info_7_9_Image.
	/// </summary>
	static readonly string[] Panels = { "Info_1_3_Image", "Info_4_6_Image", "Info_7_9_Image", "Info_10_12_Image", "Info_13_15_Image", "Info_16_18_Image" };

	[Fact]
	public void ContinueFromMenuStartsTheSavedDay ()
	{
		// No wait here, so the title card LevelImage is still up until the "wait 3" below removes
		// it.
		Run ("click ContinueGame");
		Assert.Contains ("scene: Main  day: 1  food: 100", Host.View ());
		Assert.Equal ("1", TextOf ("LevelText"));
		Assert.Equal ("9", TextOf ("Jeen_Text"));
		Assert.NotNull (Find ("Donation 025$"));
		Assert.Null (Find ("Donation 1$"));
		Assert.Null (Find ("ContinuegameButton_1"));
		Assert.NotNull (Find ("JOYSTICK"));
		Assert.Null (Find ("Swipe_Hor_Image"));
		Assert.Equal ("music_1", Completed.SoundManager.instance.efxSource.clip.name);
		Assert.NotEmpty (Tagged ("Floor"));
		Assert.Single (Tagged ("Exit"));
		Assert.NotEmpty (Tagged ("Wall"));
		Run ("wait 3");
		Assert.Null (Find ("LevelImage"));
	}

	[Theory]
	[InlineData (7, "Info_7_9_Image", "Chair_loss_Text+", "5")]
	[InlineData (13, "Info_13_15_Image", "Hex_numb", "2")]
	[InlineData (16, "Info_16_18_Image", "Max_H_Text", "50")]
	public void SavedDayOpensWithItsBoardAndPanel (int day, string panel, string text, string value)
	{
		OpenDay (day);
		Assert.Equal (day, GameManager.level);
		// Single throws unless exactly one of the six panels is shown.
		Assert.Equal (panel, Panels.Single (p => Find (p) != null));
		Assert.Equal (value, TextOf (text));
		Assert.NotEmpty (Tagged ("Enemy"));
	}

	[Fact]
	public void EveryDayShowsOnlyItsPanelsAndLaysItsBoardWithinBounds ()
	{
		// Restart inside the loop starts each day as a fresh run; day 19 is the end story, with no
		// board or panel.
		for (int day = 1; day <= 19; day++)
		{
			PlayerPrefs.SetInt ("Days", day);
			Restart ();
			Find ("ContinueGame").SendMessage ("Choose", "Main");
			Host.Frames (1);
			string[] shown = Panels.Where (p => Find (p) != null).ToArray ();
			if (day == 19) { Assert.Empty (shown); Assert.Empty (Tagged ("Floor")); Assert.NotNull (Find ("Story_7_Image")); continue; }
			Assert.Equal (Panels[(day - 1) / 3], Assert.Single (shown));
			// Days 13 to 15 and 18 have 12 rows, and day 18 is 10 wide; day 14 gives size 12,
			// width 8, so the exit lies in x 0..7, y 0..11.
			int size = day >= 13 && day <= 15 || day == 18 ? 12 : 8, width = day == 18 ? 10 : 8;
			Vector3 exit = Cell (Assert.Single (Tagged ("Exit")));
			Assert.InRange (exit.x, 0, width - 1);
			Assert.InRange (exit.y, 0, size - 1);
			Vector3[] floors = Tagged ("Floor").Select (Cell).ToArray ();
			Assert.True (floors.Length == floors.Distinct ().Count (), "two floors on a cell on day " + day);
			Assert.Equal (day == 11 || day == 12, Tagged ("Outer").Select (Cell).Contains (new Vector3 (-4, -4, 0)));
			HashSet<Vector3> cells = new HashSet<Vector3> ();
			foreach (GameObject go in Engine.Objects.Where (g => g.activeInHierarchy && g.transform.parent == null))
			{
				// Items other than floor, border, fog, exit and player must sit inside the border,
				// at 1..width-2 and 1..size-2; day 18 enemies are exempt.
				if (new[] { "Untagged", "Floor", "Outer", "Fog", "Exit", "Player", "Anomaly_Exit" }.Contains (go.tag) || day == 18 && go.tag == "Enemy") continue;
				Vector3 c = Cell (go);
				Assert.InRange (c.x, 1, width - 2);
				Assert.InRange (c.y, 1, size - 2);
				// HashSet.Add returns false for a cell already taken.
				Assert.True (cells.Add (c), "two objects on " + c + " on day " + day);
			}
			// Restarting on each day must not leave a second GameManager behind.
			Assert.Single (Engine.Objects, g => g.GetComponent<GameManager> () != null);
		}
	}

	[Fact]
	public void TurnsCostFoodAndBumpingAWallHitsIt ()
	{
		OpenDay (1);
		GameObject player = Place (PlayerObject, 20, 20);
		// A fog copy on the cell the player steps into is switched off by the step.
		GameObject fog = Place (Object.Instantiate (Tagged ("Fog")[0]), 21, 20);
		Run ("d");
		Assert.Equal (new Vector3 (21, 20, 0), Cell (player));
		// One turn costs one food from the starting 100.
		Assert.Equal (99, Player.food);
		Assert.False (fog.activeSelf);

		GameObject wall = Place (Tagged ("Wall")[0], 22, 20);
		Run ("d");
		// Bumping the wall leaves the player in place but still spends a turn, and the wall loses
		// wallDamage (1).
		Assert.Equal (new Vector3 (21, 20, 0), Cell (player));
		Assert.Equal (98, Player.food);
		Assert.Equal (1, wall.GetComponent<Wall> ().hp);
		Assert.Equal ("1", TextOf ("DpsText"));

		PlayerPrefs.SetInt ("Control", 1);
		// With Control set to 1 an upward swipe of 200 moves the player one cell up.
		Run ("swipe 100 100 100 300");
		Assert.Equal (new Vector3 (21, 21, 0), Cell (player));
		Assert.Equal ("97", TextOf ("FoodText"));

		// A touch that began on the enemies' turn is no swipe when it ends on the player's.
		GameManager.instance.playersTurn = false;
		Input.SetTouch (TouchPhase.Began, 100, 500);
		Run ("wait 1");
		Input.SetTouch (TouchPhase.Ended, 300, 500);
		Run ("wait 1");
		Assert.Equal (new Vector3 (21, 21, 0), Cell (player));
	}
}
