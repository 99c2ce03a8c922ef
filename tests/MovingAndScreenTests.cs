/*
 * Checks objects that move by themselves once placed, using real-time waits, and the menu and
 * screen helpers. Moving pieces are copies of the day's prefabs found by tag and placed around
 * (20, 20) and further out, away from the board; results are read from velocities, food, active
 * flags and whether an object was destroyed. The screen test walks through the menu buttons, the
 * settings panel, the camera swap, the water texture cycle, the swipe hint and the death and exit
 * sprites.
 */
using System.Linq;
using Completed;
using UnityEngine;
using Xunit;

// The things that move by themselves, and the screen helpers.
public class MovingAndScreenTests : GameTest
{
	[Fact]
	public void WheelsCostFoodOnThePlayerAndStopFreeOnObstacles ()
	{
		OpenDay (4);
		Place (PlayerObject, 20, 20);
		int food = Player.food;
		// Three cells left of the player this wheel rolls right at speed 3 into it.
		Rigidbody2D rolling = Spawn ("Wheel", 17, 20).GetComponent<Rigidbody2D> ();
		Rigidbody2D blocked = Spawn ("Wheel", 17, 25).GetComponent<Rigidbody2D> ();
		// The border piece at (19, 25) lies in the second wheel's path, so it stops without
		// touching the player.
		Spawn ("Outer", 19, 25);
		Run ("wait 0.2");
		Assert.Equal (3, rolling.velocity.x);
		Run ("wait 1");
		Assert.Equal (0, rolling.velocity.x);
		Assert.Equal (0, blocked.velocity.x);
		// Only the rolling wheel costs food, once.
		Assert.Equal (food - Static.wheel_foodLoss, Player.food);
		Assert.Equal ("" + Player.food, TextOf ("FoodText"));
	}

	[Fact]
	public void ShotsHitPlayersWallsAndTurnAtAnomalies ()
	{
		OpenDay (16);
		Place (PlayerObject, 20, 20);
		int food = Player.food;
		// Hiding the day's own Bazuka objects means the Bazuka found near (24, 23) can only come
		// from the shot that meets the wall there.
		foreach (GameObject b in Tagged ("Bazuka")) b.SetActive (false);
		Place (Object.Instantiate (Component<Enemy> ().TurretAmmo), 22, 20);
		Spawn ("Wall", 22, 23);
		Place (Object.Instantiate (Component<Enemy> ().TurretAmmo), 24, 23);
		Run ("wait 0.5");
		Assert.Equal (food - Static.turret_foodLoss, Player.food);
		Assert.Contains (Tagged ("Bazuka"), b => Vector3.Distance (b.transform.position, new Vector3 (24, 23, 0)) < 1);

		GameObject shot = Place (Object.Instantiate (PlayerObject.GetComponent<Player> ().bazukaAmmo), 24, 26);
		GameObject target = Spawn ("Wall", 26, 26);
		Run ("wait 0.5");
		Assert.False (target.activeSelf);
		// Assert.False on the object itself relies on a destroyed object comparing as false.
		Assert.False (shot);

		Rigidbody2D back = Place (Object.Instantiate (PlayerObject.GetComponent<Player> ().bazukaAmmo), 24, 30).GetComponent<Rigidbody2D> ();
		// An anomaly 1.2 cells ahead turns the player's shot around, so its x velocity ends
		// negative.
		Spawn ("Anomaly", 25.2f, 30).GetComponent<Rigidbody2D> ();
		Run ("wait 0.3");
		Assert.True (back.velocity.x < 0);
	}

	[Fact]
	public void ChairsStopOnWallsWithTheirDaySprite ()
	{
		OpenDay (8);
		Place (PlayerObject, 20, 20);
		GameObject chair = Spawn ("Chair_x_1", 21, 20);
		Host.Frames (1);
		Assert.Equal ("Sp_two", chair.GetComponent<SpriteRenderer> ().sprite.name);
		// The thrown chair stops at 23, the cell before the border piece, and loses its
		// ChairDirection component.
		Spawn ("Outer", 24, 20);
		Run ("d", "wait 1");
		GameObject thrown = Tagged ("Chair").Single ();
		Assert.Equal (new Vector3 (23, 20, 0), Cell (thrown));
		Assert.Equal ("dmgSprite_2", thrown.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Null (thrown.GetComponent<ChairDirection> ());
	}

	[Fact]
	public void AnomaliesRespawnFlyersStopAndPortalsTeleport ()
	{
		OpenDay (10);
		Place (PlayerObject, 20, 20);
		GameObject anomaly = Spawn ("Anomaly", 30, 30);
		// Boxed in on all four sides, the anomaly is destroyed and another one appears elsewhere.
		foreach (int[] d in new[] { new[] { 31, 30 }, new[] { 29, 30 }, new[] { 30, 31 }, new[] { 30, 29 } }) Spawn ("Outer", d[0], d[1]);
		Run ("wait 0.5");
		Assert.False (anomaly);
		Assert.NotEmpty (Tagged ("Anomaly"));
		GameObject atExit = Spawn ("Anomaly", 60, 60);
		// An anomaly on an Anomaly_Exit cell is destroyed at once.
		Place (Tagged ("Anomaly_Exit")[0], 60, 60);
		Run ("wait 0.1");
		Assert.False (atExit);

		GameObject portal = Tagged ("Portal").Single ();
		Place (portal.transform.parent.gameObject, 41 - 3, 40 - 7);
		GameObject flyer = Place (Object.Instantiate (GameManager.instance.GetComponent<BoardManager> ().wall_4_fly[0]), 40, 40);
		Run ("wait 0.5");
		Assert.Equal (Cell (Tagged ("PortalExit").Single ()), Cell (flyer));
		// A border piece just ahead of the flyer, after it came out of the portal exit, destroys
		// it.
		Spawn ("Outer", Cell (flyer).x + 1, Cell (flyer).y);
		Run ("wait 1");
		Assert.False (flyer);

		// A reward dropped on a wall's cell is switched off.
		GameObject drop = Place (Object.Instantiate (Component<Wall> ().reward), 50, 50);
		Spawn ("Wall", 50, 50);
		Run ("wait 0.1");
		Assert.False (drop.activeSelf);
	}

	[Fact]
	public void ScreenHelpers ()
	{
		PlayerPrefs.SetInt ("Control", 1);
		Run ("click Exit", "click Android_Link", "click Andr_Copy_Link");
		Assert.Equal (new[] { "Quit", "OpenURL http://games.example/fall_android.html", "OpenURL http://games.example/fallalypse.html" }, Engine.Messages);
		OpenDay (13);
		// The first click hides the settings Panel and the second brings it back.
		Run ("click Settings");
		Assert.Null (Find ("Panel"));
		Run ("click Settings");
		Assert.NotNull (Find ("Panel"));

		// Holding LeftAlt swaps Camera_1 for Camera_2 until the key is released.
		Run ("key LeftAlt down");
		Assert.Null (Find ("Camera_1"));
		Assert.NotNull (Find ("Camera_2"));
		Run ("key LeftAlt up");
		Assert.NotNull (Find ("Camera_1"));
		Assert.NotNull (Find ("Distance_Canvas"));

		Water water = Component<Water> ();
		Renderer screen = water.GetComponent<Renderer> ();
		// The 0.55 offset puts each 0.52 sample mid-step, so the texture is seen advancing
		// water_2, water_3, water_1, water_2.
		Run ("wait 0.55");
		string[] seen = new string[4];
		for (int i = 0; i < 4; i++) { seen[i] = screen.material.mainTexture.name; Run ("wait 0.52"); }
		Assert.Equal (new[] { "water_2", "water_3", "water_1", "water_2" }, seen);

		Rigidbody2D hint = Component<Swipe_Hor> ().GetComponent<Rigidbody2D> ();
		System.Collections.Generic.List<int> flips = new System.Collections.Generic.List<int> ();
		// The hint's x velocity changes sign about every 50 frames, so 110 frames hold two or
		// three flips.
		for (int f = 0; f < 110; f++)
		{
			float before = hint.velocity.x;
			Host.Frames (1);
			if (hint.velocity.x == -before) flips.Add (f);
		}
		Assert.InRange (flips.Count, 2, 3);
		Assert.InRange (flips[1] - flips[0], 49, 51);

		Place (PlayerObject, 20, 20);
		Spawn ("Wall", 20, 21);
		// Damage 10 breaks the wall in one hit, which starts a death animation with integer 0 or
		// 1.
		Player.wallDamage = 10;
		Run ("swipe 0 0 0 200");
		Assert.Matches ("^animDeath=[01]$", Component<EnemyDeath> ().GetComponent<Animator> ().last);
		GameObject exit = Spawn ("Exit", 30, 30);
		Place (PlayerObject, 29, 30);
		Run ("swipe 0 0 200 0");
		// Bumping the exit changes its sprite.
		Assert.Equal ("dmgSprite", exit.GetComponent<SpriteRenderer> ().sprite.name);
	}
}
