/*
 * Plays single turns and pick-ups on a saved day and checks food, damage, enemy hit points and
 * what gets saved. Each test opens a day, moves the player out of the board, places prefab copies
 * next to it, then moves with "w", "a" or "d" and waits for thrown or fired objects to land.
 * Expected numbers are built from the starting food 100, one food per turn, the current wallDamage
 * and the Static tuning values, so they follow those values when they change.
 */
using System.Linq;
using Completed;
using UnityEngine;
using Xunit;

// Pick-ups, the enemies' turn, game over and the next day, played away from the random board
// at (20, 20), where nothing else stands.
public class PlayTests : GameTest
{
	[Fact]
	public void PickUpsChangeFoodDamageAndHitEnemies ()
	{
		OpenDay (4);
		GameObject player = Place (PlayerObject, 20, 20);
		Spawn ("Iguana", 21, 20);
		Spawn ("Met", 22, 20);
		// After both pick-ups the shown damage is 3; it adds to every weapon hit below.
		Run ("d", "d");
		Assert.Equal ("110", TextOf ("FoodText"));
		Assert.Equal ("3", TextOf ("DpsText"));

		Wall shot = Spawn ("Enemy", 30, 30).GetComponent<Wall> ();
		Spawn ("Gun", 23, 20);
		Run ("d");
		// The gun hits the far enemy for 3 + Static.gun from its starting 3 hit points and
		// switches it off without changing wallDamage.
		Assert.Equal (3 - (3 + Static.gun), shot.hp);
		Assert.False (shot.gameObject.activeSelf);
		Assert.Equal (3, Player.wallDamage);

		Wall target = Spawn ("Enemy", 27, 20).GetComponent<Wall> ();
		target.hp = 30;
		Spawn ("Bazuka", 24, 20);
		Run ("d", "wait 1");
		Assert.Equal (30 - (3 + Static.bazuka_dps), target.hp);

		// Stepping up onto the chair throws it along row 21 at the moved target and costs
		// Static.chairLoss food on top of the turn.
		Spawn ("Chair_x_1", 24, 21);
		Place (target.gameObject, 27, 21);
		Run ("w", "wait 1");
		Assert.Equal (30 - (3 + Static.bazuka_dps) - (3 + Static.chair_dps), target.hp);
		Assert.Equal ("" + (108 - 1 - Static.chairLoss), TextOf ("FoodText"));
		Assert.Equal ("3", TextOf ("DpsText"));

		Spawn ("Anomaly", 24, 21);
		Run ("wait 0.1");
		// An anomaly on the player's cell sends it to an Anomaly_Exit.
		Assert.Contains (Cell (player), Tagged ("Anomaly_Exit").Select (Cell));
		Place (player, 30, 30);
		Spawn ("Anomaly", 30, 30);
		Run ("wait 0.1");
		// A second anomaly right after the first leaves the player where it stands.
		Assert.Equal (new Vector3 (30, 30, 0), Cell (player));

		// A step into an anomaly ends on the exit it teleports to.
		Place (player, 40, 40);
		Run ("wait 1");
		Spawn ("Anomaly", 41, 40);
		Run ("d");
		Assert.Contains (Cell (player), Tagged ("Anomaly_Exit").Select (Cell));
	}

	[Fact]
	public void RifleHitsEachEnemyThatIsTheNearestSoFarInTheScan ()
	{
		OpenDay (10);
		Place (PlayerObject, 20, 20);
		Wall first = Tagged ("Enemy")[0].GetComponent<Wall> (), near = Spawn ("Enemy", 22, 22).GetComponent<Wall> (), far = Spawn ("Enemy", 40, 40).GetComponent<Wall> ();
		first.hp = near.hp = far.hp = 50;
		Spawn ("Rifle", 21, 20);
		GameObject hide = Spawn ("Hide", 22, 20);
		Run ("d", "d");
		// Both the day's first enemy and the nearer spawned one take 1 + Static.rifle_mass, while
		// the one at (40, 40) is untouched.
		Assert.Equal (50 - (1 + Static.rifle_mass), first.hp);
		Assert.Equal (50 - (1 + Static.rifle_mass), near.hp);
		Assert.Equal (50, far.hp);
		Assert.False (hide.activeSelf);
		// The Hide pick-up is switched off and a hide_4_Mob enemy appears.
		Assert.Contains (Tagged ("Enemy"), go => go.name.StartsWith ("hide_4_Mob"));
	}

	[Fact]
	public void EnemiesChaseEveryOtherTurnAndHitWhileAlive ()
	{
		OpenDay (1);
		GameObject player = Place (PlayerObject, 20, 20);
		Spawn ("Outer", 20, 21);
		GameObject enemy = Spawn ("Enemy", 22, 20);
		int hit = enemy.GetComponent<Enemy> ().playerDamage;
		// The border piece above blocks each "w", so three turns cost 3 food; in them the enemy
		// moves one cell closer and hits once.
		Run ("w", "w", "w");
		Assert.Equal (new Vector3 (21, 20, 0), Cell (enemy));
		Assert.Equal (100 - 3 - hit, Player.food);
		enemy.GetComponent<Wall> ().hp = 0;
		// With its hit points at 0 the enemy no longer hits, and two turns cost just 2.
		Run ("w", "w");
		Assert.Equal (100 - 3 - hit - 2, Player.food);
	}

	[Fact]
	public void EnemyTriggersTeleportRollWheelsAndShoot ()
	{
		OpenDay (13);
		Place (PlayerObject, 20, 20);
		GameObject enemy = Spawn ("Enemy", 21, 21);
		GameObject robo = Spawn ("Robo", 21, 21);
		Run ("wait 0.1");
		// An enemy on the Robo's cell triggers it, costing the player Static.x_gun food.
		Assert.False (robo.activeSelf);
		Assert.Equal (100 - Static.x_gun, Player.food);

		GameObject wheel = Spawn ("Wheel_x_1", 21, 21);
		Run ("wait 0.1");
		Assert.False (wheel.activeSelf);
		Assert.NotEmpty (Tagged ("Wheel"));

		Spawn ("Anomaly", 21, 21);
		Run ("wait 0.1");
		Assert.Contains (Cell (enemy), Tagged ("Anomaly_Exit").Select (Cell));
		Assert.Equal ("" + enemy.GetComponent<Enemy> ().playerDamage, enemy.GetComponent<Enemy> ().dpseText.text);
		// After teleporting, the enemy's hit points are 3 + Static.Anomal_hp and its text shows
		// its damage.
		Assert.Equal (3 + Static.Anomal_hp, enemy.GetComponent<Wall> ().hp);
	}

	[Fact]
	public void DayEighteenTurretSteppingOnABazukaLeftShootsThePlayer ()
	{
		OpenDay (18);
		Place (PlayerObject, 20, 20);
		Place (Object.Instantiate (GameManager.instance.GetComponent<BoardManager> ().food_6_18.Single (f => f.tag == "BazukaLeft")), 22, 20);
		Place (Tagged ("Enemy")[0], 23, 20);
		Run ("a", "wait 1");
		// The turret reaching the BazukaLeft cell fires at the player, who also paid 1 for the
		// step.
		Assert.Equal (100 - 1 - Static.turret_foodLoss, Player.food);
	}

	[Fact]
	public void BreakingAWallFloorsTheDamageAndLeavesACorpseAndOneReward ()
	{
		OpenDay (1);
		Place (PlayerObject, 20, 20);
		Wall wall = Spawn ("Wall", 21, 20).GetComponent<Wall> ();
		// Counts objects before the hit, so Skip below looks only at objects made by it.
		int items = Engine.Objects.Count ();
		Player.wallDamage = 5;
		Run ("d");
		// Damage 5 takes a 2-point wall to -3, and the shown damage then drops to 3.
		Assert.Equal (2 - 5, wall.hp);
		Assert.Equal ("3", TextOf ("DpsText"));
		Assert.Single (Tagged ("Dead"), go => Cell (go).Equals (new Vector3 (21, 20, 0)));
		Assert.Single (Engine.Objects.Skip (items), go => go.GetComponent<DropDestroy> () != null);
	}

	[Theory]
	[InlineData (1, false)]
	[InlineData (2, true)]
	public void StarvingEndsTheGame (int day, bool canContinue)
	{
		OpenDay (day);
		Place (PlayerObject, 20, 20);
		Player.food = 1;
		Run ("d");
		Assert.Equal ("After " + day + " days, you starved.", TextOf ("LevelText"));
		Assert.Equal ("" + day, TextOf ("DeathText"));
		// Only from day 2 on does game over offer the continue button.
		Assert.Equal (canContinue, Find ("ContinuegameButton") != null);
		Assert.Equal ("gameOverSound", SoundManager.instance.efxSource.clip.name);
		Assert.False (SoundManager.instance.musicSource.isPlaying);
	}

	[Theory]
	[InlineData (17, 0)]
	[InlineData (18, 19)]
	public void TheExitSavesAndOpensTheNextDay (int day, int secondSlotDays)
	{
		OpenDay (day);
		Place (PlayerObject, 20, 20);
		Spawn ("Exit", 21, 20);
		Player.wallDamage = 4;
		Player.food = 100;
		// Stepping on the exit saves the next day, food 100 - 1 = 99 and damage 4; finishing day
		// 18 also fills the second slot with day 19 and that food.
		Run ("d", "wait 2");
		Assert.Equal (day + 1, GameManager.level);
		Assert.Equal (day + 1, PlayerPrefs.GetInt ("Days"));
		Assert.Equal (99, PlayerPrefs.GetInt ("Food"));
		Assert.Equal (4, PlayerPrefs.GetInt ("Weapon"));
		Assert.Equal ("99", TextOf ("FoodText"));
		Assert.Equal ("4", TextOf ("DpsText"));
		Assert.Equal (secondSlotDays, PlayerPrefs.GetInt ("Days_2"));
		Assert.Equal (secondSlotDays == 0 ? 0 : 99, PlayerPrefs.GetInt ("Food_2"));
		Assert.Single (Engine.Objects, go => go.GetComponent<GameManager> () != null);
		Assert.Single (Engine.Objects, go => go.GetComponent<Loader> () != null);
		// Day 18 lays a Board, while day 19, the end story, lays none.
		Assert.Equal (day == 17 ? 1 : 0, Engine.Objects.Count (go => go.name == "Board"));
	}
}
