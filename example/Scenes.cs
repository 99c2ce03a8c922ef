/*
 * Builds in code every scene and prefab the game scripts expect, using placeholder art. Register
 * builds the GameManager and SoundManager templates once, with Engine.PrefabMode set. It then
 * registers one builder per scene, which Engine runs on each load. The Main builder closes over
 * those two templates and hands them to Loader. The small helpers Make, Add, Label, Box and Button
 * make named, tagged objects. Add also fills any empty public AudioClip or Sprite field with a
 * placeholder named after the field, so scripts that read a clip's or sprite's name find one.
 * Objects made while PrefabMode is true are the templates given to BoardManager, Player, Enemy,
 * MenuScript and PhotonNetwork.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Completed;
using UnityEngine;
using UnityEngine.UI;

// The game's scenes and prefabs, built in code with blank art, as the Unity editor would hold
// them: every object the scripts look up by name, with the tags and layers they test.
public static class Scenes
{
	/// <summary>
	/// Layer number of everything that blocks a step. The scripts get it as the mask 1 &lt;&lt; 8 =
	/// 256.
	/// </summary>
	const int Blocking = 8;

	public static void Register ()
	{
		Engine.PrefabMode = true;
		// Built once, so every load of Main passes the same two objects to Loader. Loader
		// instantiates them only while no instance exists.
		GameObject gameManager = GameManagerPrefab (), soundManager = SoundManagerObject ();
		Engine.PrefabMode = false;
		Engine.AddScene ("Menu", Menu);
		Engine.AddScene ("Main", () => Day (gameManager, soundManager));
		Engine.AddScene ("Lobby", Lobby);
		Engine.AddScene ("Online", Online);
	}

	/// <summary>
	/// A null tag leaves the default tag in place. The layer is always set, 0 unless given.
	/// </summary>
	public static GameObject Make (string name, GameObject parent = null, string tag = null, int layer = 0)
	{
		GameObject go = new GameObject (name);
		if (tag != null) go.tag = tag;
		go.layer = layer;
		if (parent != null) go.transform.SetParent (parent.transform);
		return go;
	}

	// Adds a component and gives its empty clip and sprite fields blank placeholders named after them.
	public static T Add<T> (GameObject go) where T : Component, new()
	{
		T c = go.AddComponent<T> ();
		// Looks only at public instance fields; fields that already hold a value are left as they
		// are.
		foreach (FieldInfo f in typeof (T).GetFields ())
		{
			if (f.FieldType == typeof (AudioClip) && f.GetValue (c) == null) f.SetValue (c, new AudioClip { name = f.Name });
			if (f.FieldType == typeof (Sprite) && f.GetValue (c) == null) f.SetValue (c, new Sprite { name = f.Name });
		}
		return c;
	}

	public static Text Label (string name, GameObject parent, string text = "")
	{
		Text t = Add<Text> (Make (name, parent));
		t.text = text;
		return t;
	}

	static BoxCollider2D Box (GameObject go, bool trigger)
	{
		BoxCollider2D b = Add<BoxCollider2D> (go);
		b.isTrigger = trigger;
		return b;
	}

	static GameObject Button (string name, GameObject parent, Action click)
	{
		GameObject go = Make (name, parent);
		Add<Button> (go).onClick.AddListener (() => click ());
		return go;
	}

	// A button named after its script, whose click calls that script.
	static T Button<T> (string name, Action<T> click) where T : Component, new()
	{
		// Declared before the call so the click lambda captures the variable; by the time a click
		// happens, it holds the added component.
		T script = null;
		script = Add<T> (Button (name, null, () => click (script)));
		return script;
	}

	// ---------------------------------------------------------------- Menu
	static void Menu ()
	{
		Add<Day_1> (Make ("Day_1"));
		// Every menu button's click calls a method on its own script. ContinueGame picks Main.
		Button<ContinueGame> ("ContinueGame", c => c.Choose ("Main"));
		GameObject bestObj = Make ("Best");
		Best best = Add<Best> (bestObj);
		best.d_t = Label ("Best_Days", bestObj);
		best.f_t = Label ("Best_Food", bestObj);
		best.w_t = Label ("Best_Weapon", bestObj);
		Button<Exit> ("Exit", e => e.ExitGame ());
		Button<Android_Link> ("Android_Link", l => l.Url ());
		Button<Andr_Copy_Link> ("Andr_Copy_Link", l => l.Url ());
	}

	// ---------------------------------------------------------------- Main
	static void Day (GameObject gameManager, GameObject soundManager)
	{
		// The Loader on Main Camera receives the shared templates built in Register.
		Loader loader = Add<Loader> (Make ("Main Camera"));
		loader.gameManager = gameManager;
		loader.soundManager = soundManager;
		Alt alt = Add<Alt> (Make ("Alt"));
		alt.cam_1 = Make ("Camera_1");
		alt.cam_2 = Make ("Camera_2");

		GameObject canvas = Make ("Canvas");
		Label ("LevelText", Make ("LevelImage", canvas));
		Label ("DayinfoText", canvas);
		GameObject death = Make ("DeathImage", canvas);
		Label ("DeathText", death);
		Add<Continue> (Make ("ContinuegameButton", death));
		Add<ContinueGame> (Make ("ContinuegameButton_1", canvas));
		Make ("WASD", canvas);
		// Empty objects that the scripts look up by name only.
		foreach (string d in new[] { "Donation 025$", "Donation 050$", "Donation 075$", "Donation 1$", "Tt1", "Tt2", "Tt3", "Boss_Turret", "JOYSTICK", "Android" })
			Make (d, canvas);
		for (int i = 2; i <= 6; i++) Make ("Story_" + i + "_Image", canvas);
		GameObject end = Make ("Story_7_Image", canvas);
		Add<End_MenuScript> (Make ("End_MenuScript", end));
		Add<Continue_Part_2> (Make ("Continue_Part_2", end));
		foreach (int s in new[] { 1, 4, 7, 10, 13, 16, 18, 19 })
			Add<Sound> (Make ("Sound_" + s, canvas)).sound.name = "music_" + s;
		Text foodText = Label ("FoodText", canvas), dpsText = Label ("DpsText", canvas);
		Add<Weapon_Distance> (Make ("Weapon_Distance", canvas)).canvas = Make ("Distance_Canvas", canvas);
		GameObject waterObj = Make ("Water");
		Water water = Add<Water> (waterObj);
		Add<Renderer> (waterObj);
		water.textures = new[] { new Texture2D { name = "water_1" }, new Texture2D { name = "water_2" }, new Texture2D { name = "water_3" } };
		water.updateTime = 0.5f;

		GameObject panel = Make ("Panel", canvas);
		Close close = Add<Close> (panel);
		// Settings toggles the panel through Close.ToggleActive.
		Button ("Settings", canvas, close.ToggleActive);
		GameObject soundObj = Make ("Sound", panel);
		Sound_Off soundOff = Add<Sound_Off> (soundObj);
		Add<AudioListener> (soundObj);
		// Both the On and the Off button call the same Sound_off handler; the Control pair below
		// works the same way.
		soundOff.On = Button ("Sound_On", panel, soundOff.Sound_off);
		soundOff.Off = Button ("Sound_Off", panel, soundOff.Sound_off);
		GameObject controlObj = Make ("Control", panel);
		Swipe_Off control = Add<Swipe_Off> (controlObj);
		control.On = Button ("Control_On", panel, control.Control_off);
		control.Off = Button ("Control_Off", panel, control.Control_off);

		// Each info panel holds one empty label per name, which the scripts fill in.
		Panel (canvas, "Info_1_3_Image", "Donate_Text", "Jeen_Text", "Red_Text");
		Panel (canvas, "Info_4_6_Image", "Met_Text", "Iguana_Text", "Snake_Text", "Gun_Text", "Gun_Text+", "Wheel_dps", "Wheel_dps+");
		Panel (canvas, "Info_7_9_Image", "7_9_Aid_Text", "Plate_Text", "Plato_Text", "Gun_Text", "Shotgun_Text", "Shotgun_Text+", "Chair_Text", "Chair_Text+", "Chair_loss_Text", "Chair_loss_Text+");
		Panel (canvas, "Info_10_12_Image", "Drug_Text", "10_12_Aid_Text", "Soda_Text", "Shotgun_Text", "Rifle_Text", "Rifle_Text+", "Time_dps");
		Panel (canvas, "Info_13_15_Image", "Psy_Text", "Mentos_Text", "Rad_Text", "Rifle_Text", "Bazuka_Text", "Bazuka_Text+", "Time_dps", "x_Gun_dps", "x_Shotgun_dps", "Hex_numb");
		Panel (canvas, "Info_16_18_Image", "Eg_Text", "16_18_Aid_Text", "Flask_Text", "Bazuka_Text", "Gatling_Text", "Gatling_Text+", "Anomal_dps", "Anomal_hp", "Max_A_Text", "Max_H_Text");
		Add<Static> (Make ("Static"));
		// Two Anomaly_Exit triggers, at cells (2,2) and (5,5).
		Box (Make ("Anomaly_Exit", null, "Anomaly_Exit"), true).transform.position = new Vector3 (2, 2, 0);
		Box (Make ("Anomaly_Exit", null, "Anomaly_Exit"), true).transform.position = new Vector3 (5, 5, 0);

		// The Player sits on the blocking layer, so an enemy's linecast stops at it.
		GameObject playerObj = Make ("Player", null, "Player", Blocking);
		// Slightly smaller than a cell, so touching a neighbour does not count as overlapping it.
		Box (playerObj, false).size = new Vector2 (0.8f, 0.8f);
		Add<Rigidbody2D> (playerObj);
		Add<Animator> (playerObj);
		Player player = Add<Player> (playerObj);
		player.foodText = foodText;
		player.dpsText = dpsText;
		player.blockingLayer = 1 << Blocking;
		// Chairs, bazooka shots, the hiding enemy and the bomb are built as templates here.
		Engine.PrefabMode = true;
		player.chair_x_1 = Chair ("Chair_x", 1, 0);
		player.chair_x_m1 = Chair ("Chair_xm", -1, 0);
		player.chair_y_1 = Chair ("Chair_y", 0, 1);
		player.chair_y_m1 = Chair ("Chair_ym", 0, -1);
		// The right-hand shot is untagged with direction 1. The left-hand shot is tagged
		// BazukaLeft with direction -1.
		player.bazukaAmmo = BazukaShot (1, "Untagged");
		player.bazukaAmmoLeft = BazukaShot (-1, "BazukaLeft");
		// A template enemy that deals 2 damage.
		player.hide_4_Mob = Enemy ("hide_4_Mob", 2);
		player.hide_Bomb = Make ("Bomb", null, "Bomb");
		Engine.PrefabMode = false;
		// The swipe hints come after the Player, so the Player has shown or hidden them before they start moving.
		Add<Swipe_Hor> (Make ("Swipe_Hor_Image", canvas)).gameObject.AddComponent<Rigidbody2D> ();
		Add<Swipe_Vert> (Make ("Swipe_Vert_Image", canvas)).gameObject.AddComponent<Rigidbody2D> ();
	}

	/// <summary>
	/// Makes a panel under the canvas, with one empty label per text name.
	/// </summary>
	static void Panel (GameObject canvas, string name, params string[] texts)
	{
		GameObject panel = Make (name, canvas);
		foreach (string t in texts) Label (t, panel);
	}

	static GameObject SoundManagerObject ()
	{
		GameObject go = Make ("SoundManager");
		SoundManager sm = Add<SoundManager> (go);
		sm.efxSource = Add<AudioSource> (go);
		sm.musicSource = Add<AudioSource> (go);
		// The music clip is named "music" and plays from the start, so View reports "playing".
		sm.musicSource.clip = new AudioClip { name = "music" };
		sm.musicSource.Play ();
		return go;
	}

	// ---------------------------------------------------------------- prefabs of the board
	static GameObject Tile (string name, string tag, int layer = 0)
	{
		// Base of every board piece: a named, tagged object with a SpriteRenderer.
		GameObject go = Make (name, null, tag, layer);
		Add<SpriteRenderer> (go);
		return go;
	}

	/// <summary>
	/// Outer walls are solid and on the blocking layer, so they stop steps.
	/// </summary>
	static GameObject Outer (string name) { GameObject go = Tile (name, "Outer", Blocking); Box (go, false); return go; }

	/// <summary>
	/// Named after its tag. A trigger box on layer 0 means it never blocks a step but can still be
	/// touched.
	/// </summary>
	static GameObject Item (string tag)
	{
		GameObject go = Tile (tag, tag);
		Box (go, true);
		return go;
	}

	/// <summary>
	/// A trigger box of the given size, plus the Rigidbody2D and Animator that moving pieces use.
	/// </summary>
	static GameObject Mover (string name, string tag, float size = 1)
	{
		GameObject go = Tile (name, tag);
		Box (go, true).size = new Vector2 (size, size);
		Add<Rigidbody2D> (go);
		Add<Animator> (go);
		return go;
	}

	static GameObject Chair (string name, float x, float y)
	{
		GameObject go = Mover (name, "Chair");
		ChairDirection c = Add<ChairDirection> (go);
		// Chairs move at speed 4 along the unit direction given; the wheels below use speed 3.
		c.speed_x = c.speed_y = 4;
		c.dir_x = x;
		c.dir_y = y;
		return go;
	}

	static GameObject Wheel (string name, float x, float y)
	{
		GameObject go = Mover (name, "Wheel");
		WheelDirection w = Add<WheelDirection> (go);
		w.speed_x = w.speed_y = 3;
		w.dir_x = x;
		w.dir_y = y;
		return go;
	}

	static GameObject BazukaShot (float direction, string tag)
	{
		GameObject go = Mover ("BazukaAmmo", tag, 0.5f);
		Add<BazukaAmmo> (go).direction = direction;
		return go;
	}

	static GameObject Corpse ()
	{
		// The object starts Untagged, which Board skips. It holds the text "Dead" in a Tag
		// component, and Host draws objects tagged Dead as 'c'.
		GameObject go = Tile ("Corpse", "Untagged");
		Box (go, true);
		Add<Animator> (go);
		Add<EnemyDeath> (go);
		Add<Tag> (go).tag = "Dead";
		return go;
	}

	/// <summary>
	/// Gives a piece hit points, a child label named "hp" (which View reports), a corpse template
	/// and two reward items. Each reward gets a Rigidbody2D and DropDestroy.
	/// </summary>
	static Wall Breakable (GameObject go, int hp, string reward, string reward2)
	{
		Add<Animator> (go);
		Wall w = Add<Wall> (go);
		w.hp = hp;
		w.hpText = Label ("hp", go);
		w.corpse = Corpse ();
		w.reward = Item (reward);
		w.reward2 = Item (reward2);
		foreach (GameObject drop in new[] { w.reward, w.reward2 })
		{
			Add<Rigidbody2D> (drop);
			Add<DropDestroy> (drop);
		}
		return w;
	}

	static GameObject WallPiece (string name, int hp, string reward, string reward2)
	{
		// Inner walls are solid, block steps, and can be broken by the Player.
		GameObject go = Tile (name, "Wall", Blocking);
		Box (go, false);
		Breakable (go, hp, reward, reward2);
		return go;
	}

	static GameObject Enemy (string name, int damage)
	{
		// Enemies are also breakable: 3 hit points, dropping Food and Jeen.
		GameObject go = Tile (name, "Enemy", Blocking);
		Box (go, false);
		Add<Rigidbody2D> (go);
		Breakable (go, 3, "Food", "Jeen");
		Enemy e = Add<Enemy> (go);
		e.playerDamage = damage;
		e.blockingLayer = 1 << Blocking;
		e.dpseText = Label ("dps", go);
		e.tur_am_info = Label ("turret", go);
		e.wheel_x_1 = Wheel ("Wheel_x", 1, 0);
		e.wheel_x_m1 = Wheel ("Wheel_xm", -1, 0);
		e.wheel_y_1 = Wheel ("Wheel_y", 0, 1);
		e.wheel_y_m1 = Wheel ("Wheel_ym", 0, -1);
		// A turret shot template with a half-cell trigger, flying in direction -1, which leaves a
		// Bazuka item as its respawnPrefab.
		GameObject shot = Mover ("TurretAmmo", "Untagged", 0.5f);
		Turret_Ammo t = Add<Turret_Ammo> (shot);
		t.direction = -1;
		t.respawnPrefab = Item ("Bazuka");
		e.TurretAmmo = shot;
		return go;
	}

	static GameObject Exit (string name)
	{
		GameObject go = Tile (name, "Exit");
		Box (go, true);
		ChangeSprite c = Add<ChangeSprite> (go);
		c.name = "Player";
		return go;
	}

	/// <summary>
	/// One Item per tag, in the given order.
	/// </summary>
	static GameObject[] Items (params string[] tags) { return Array.ConvertAll (tags, Item); }

	static GameObject GameManagerPrefab ()
	{
		GameObject go = Make ("GameManager");
		Add<GameManager> (go);
		BoardManager b = Add<BoardManager> (go);
		GameObject fog = Item ("Fog");
		Add<Fog> (fog);
		b.Fog = new[] { fog };
		b.def_1 = new[] { Enemy ("def_1", 5) };
		b.d_max = 1;
		b.exit_1 = Exit ("exit_1"); b.exit_1_1 = Exit ("exit_1_1"); b.exit_1_3 = Exit ("exit_1_3");
		b.exit_2 = Exit ("exit_2"); b.exit_2_1 = Exit ("exit_2_1"); b.exit_3 = Exit ("exit_3");
		b.exit_4 = Exit ("exit_4"); b.exit_5 = Exit ("exit_5"); b.exit_6 = Exit ("exit_6"); b.exit_6_3 = Exit ("exit_6_3");
		// Every floor field shares one array with one tile, and the outer-wall fields below share
		// theirs in the same way.
		b.floor_1 = b.floor_2 = b.floor_4 = b.floor_5 = b.floor_6 = new[] { Tile ("floor", "Floor") };
		b.outerWall_1_Horizontal = b.outerWall_1_Vertical = b.outerWall_1_3_Horizontal = b.outerWall_2 = b.outerWall_3 = b.outerWall_4 = b.outerWall_4_2 = b.outerWall_6 = new[] { Outer ("outerWall") };
		b.outer_2_1_Ver = b.outer_2_2_Ver = b.outer_2_3_Ver = Outer ("outer_2_Ver");
		// The bottom piece stands at the board's corner cell; its wall lies along the row below.
		b.outer_2_1_Hor = b.outer_2_2_Hor = b.outer_2_3_Hor = Outer ("outer_2_Hor");
		b.outer_2_1_Hor.GetComponent<BoxCollider2D> ().offset = new Vector2 (0, -1);
		b.outer_2_1_HorUP = b.outer_2_2_HorUP = b.outer_2_3_HorUP = Outer ("outer_2_HorUP");
		b.outerWall_3_1 = b.outerWall_3_2 = b.outerWall_3_3 = b.outerWall_3_4 = b.outerWall_3_5 = b.outerWall_3_6 = Outer ("outerWall_3_piece");
		b.outerWall_5_1 = b.outerWall_5_1_2 = b.outerWall_5_1_3 = Outer ("outerWall_5_piece");
		// The day-10 piece under the board also holds a portal and its exit inside the board.
		b.outerWall_4_1_Horizontal = Outer ("outerWall_4_1_Horizontal");
		// Portal and PortalExit are children, so their cells (3,7) and (8,12) are offsets from
		// wherever the piece is placed. Only the portal gets a box.
		GameObject portal = Make ("Portal", b.outerWall_4_1_Horizontal, "Portal");
		portal.transform.localPosition = new Vector3 (3, 7, 0);
		Box (portal, false);
		Make ("PortalExit", b.outerWall_4_1_Horizontal, "PortalExit").transform.localPosition = new Vector3 (8, 12, 0);

		// Wall hit points rise by day group, from 2 up to 5, and each wall drops that group's
		// food.
		b.wall_1 = new[] { WallPiece ("wall_1", 2, "Food", "Jeen") };
		b.wall_2 = new[] { WallPiece ("wall_2", 3, "Iguana", "Snake") };
		b.wall_3 = b.wall_3_2 = b.wall_3_3 = new[] { WallPiece ("wall_3", 3, "Plate", "Plato") };
		b.wall_4 = new[] { WallPiece ("wall_4", 4, "Soda", "10_12_Aid") };
		b.wall_5 = new[] { WallPiece ("wall_5", 4, "Mentos", "Rad") };
		b.wall_6 = b.wall_6_18 = new[] { WallPiece ("wall_6", 5, "Flask", "16_18_Aid") };
		GameObject fly = WallPiece ("wall_4_fly", 2, "Soda", "Drug");
		// The flying wall feels the outer walls with a trigger box and hits portals with a solid one.
		fly.GetComponent<BoxCollider2D> ().isTrigger = true;
		Box (fly, false);
		Add<Rigidbody2D> (fly);
		// The flying wall moves at speed 1, and its PortalScript reacts to the portal's solid box.
		Add<Destroy> (fly).speed = 1;
		Add<PortalScript> (fly);
		b.wall_4_fly = new[] { fly };
		b.wheel_2 = Items ("Wheel_x_1", "Wheel_x_m1", "Wheel_y_1", "Wheel_y_m1");
		b.wall_3_chair = Items ("Chair_x_1", "Chair_x_m1", "Chair_y_1", "Chair_y_m1");
		// Chair items also get Change_Sprite_Chair.
		foreach (GameObject c in b.wall_3_chair) Add<Change_Sprite_Chair> (c);
		b.hide_4 = Items ("Hide");
		b.bomb_4 = Items ("Hide_Bomb");
		GameObject anomaly = Item ("Anomaly");
		Add<Rigidbody2D> (anomaly);
		// The anomaly's field points to its own object.
		Add<Anomaly> (anomaly).anomaly = anomaly;
		b.anomaly_6 = new[] { anomaly };

		b.food_1 = Items ("Jeen", "Red", "Food");
		b.weapon_1 = Items ("Donate", "Weapon");
		b.food_2 = Items ("Iguana", "Snake");
		b.weapon_2 = Items ("Met", "Gun", "Knife");
		b.food_3 = Items ("Plate", "Plato");
		b.weapon_3 = Items ("7_9_Aid", "Gun", "Shotgun");
		b.food_4 = Items ("10_12_Aid", "Soda");
		b.weapon_4 = Items ("Drug", "Shotgun", "Rifle");
		b.food_5 = Items ("Mentos", "Rad");
		b.weapon_5 = Items ("Psy", "Rifle", "Bazuka", "BazukaLeft");
		GameObject robo = Tile ("weapon_5_Robo", "Robo");
		// The robot tile carries a Gun_Bot trigger as a child.
		Box (Make ("Gun_Bot", robo, "Gun_Bot"), true);
		b.weapon_5_Robo = new[] { robo };
		b.food_6 = Items ("16_18_Aid", "Flask");
		// Day 18's turrets fire when a BazukaLeft touches them: the item an enemy steps on, or the player's left shot.
		b.food_6_18 = Items ("16_18_Aid", "Flask", "BazukaLeft");
		b.weapon_6 = Items ("Eg", "Bazuka", "Gatling", "Plasma", "Destroy");

		// Enemy damage rises by one per day group, from 3 up to 8.
		b.enemy_1 = new[] { Enemy ("enemy_1", 3) };
		b.enemy_2 = new[] { Enemy ("enemy_2", 4) };
		b.enemy_3 = new[] { Enemy ("enemy_3", 5) };
		b.enemy_4 = new[] { Enemy ("enemy_4", 6) };
		b.enemy_5 = new[] { Enemy ("enemy_5", 7) };
		b.enemy_6 = new[] { Enemy ("enemy_6", 8) };
		b.rows_5 = 12;
		b.columns_6_3 = 10;
		b.rows_6_3 = 12;
		return go;
	}

	// ---------------------------------------------------------------- Lobby
	static void Lobby ()
	{
		// The Lobby: the menu panel shows first; the room panel and the Start button stay hidden
		// until the MenuScript shows them.
		GameObject lobby = Make ("Lobby");
		MenuScript menu = Add<MenuScript> (lobby);
		Make ("NameList", lobby);
		GameObject menuPanel = Make ("MenuPanel"), roomPanel = Make ("RoomPanel");
		menu.RoomName = Add<InputField> (Make ("RoomName", menuPanel));
		menu.Infotext = Label ("Infotext", null);
		menu.room_list = Make ("room_list", menuPanel);
		// Start calls StartGame with the Online scene.
		GameObject start = Button ("Start", null, () => menu.StartGame ("Online"));
		menu.Menu = new[] { menuPanel };
		menu.Room = new[] { roomPanel, start };
		roomPanel.SetActive (false);
		start.SetActive (false);
		// Templates for room buttons and player names, which MenuScript copies.
		Engine.PrefabMode = true;
		menu.ButtonObj = Make ("ButtonObj");
		Add<Button> (menu.ButtonObj);
		Label ("Text", menu.ButtonObj);
		menu.NameObj = Make ("NameObj");
		Add<Text> (menu.NameObj);
		Engine.PrefabMode = false;
		menu.RoomCount = 2;
	}

	// ---------------------------------------------------------------- Online
	static void Online ()
	{
		Label ("Text", Make ("Canvas", Make ("Menu")));
		// A new SoundManager object on each Online load. Its Awake destroys it again if an
		// instance already exists.
		SoundManagerObject ();
		Add<OnlineLoader> (Make ("Spawn"));
		// Two rows of walls at y = -3 and y = 3, for x from -2 to 8: 11 × 2 = 22 walls.
		for (int x = -2; x <= 8; x++)
			foreach (int y in new[] { -3, 3 })
			{
				GameObject wall = Make ("Wall", null, "Wall", Blocking);
				wall.transform.position = new Vector3 (x, y, 0);
				Box (wall, false);
			}
		// A Shotgun trigger at (0,-1), between the two rows.
		Box (Make ("Shotgun", null, "Shotgun"), true).transform.position = new Vector3 (0, -1, 0);
		// The online player template starts with 100 food and 5 damage, and blocks on layer mask
		// 256.
		Engine.PrefabMode = true;
		GameObject p = Make ("Player");
		PlayerBihevior pb = Add<PlayerBihevior> (p);
		pb.food = 100;
		pb.dps = 5;
		pb.layer = 1 << Blocking;
		pb.WeaponSounds = new[] { new AudioClip { name = "shotgun" } };
		Add<PhotonView> (p);
		Add<Animator> (p);
		Box (p, false);
		Add<Rigidbody2D> (p);
		GameObject c = Make ("Canvas", p);
		Label ("Dps_Text", c);
		Label ("Food_Text", c);
		Engine.PrefabMode = false;
		// Registered on every Online load, so that PhotonNetwork.Instantiate can find "Player" by
		// name. Reset empties this table.
		PhotonNetwork.prefabs["Player"] = p;
	}
}
