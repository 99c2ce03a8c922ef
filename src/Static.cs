/*
 * Holds game-wide tuning numbers in static fields and, when its scene starts, writes the ones
 * relevant to the current level into named UI labels. Other scripts read the same statics
 * directly: Turret_Ammo uses turret_speed and turret_foodLoss, Wall uses Anomal_hp and max_h, and
 * WheelDirection uses wheel_foodLoss. Start reads GameManager.level once and runs at most one
 * Level_ method, each of which finds labels by exact object name and sets their text. Being
 * static, the values outlive scene loads, so any change made during play is what the labels show
 * the next time Start runs.
 */
using UnityEngine;

using Completed;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Completed
{
	/// <summary>
	/// Needs an active scene object; its private Text fields only hold lookups made inside the
	/// Level_ methods and are not read anywhere else in this class.
	/// </summary>
	public class Static : MonoBehaviour {
	
	private Text anomal_dps_text;
	private Text anomal_hp_text;

	private Text max_a_text;
	private Text max_h_text;
		
	public static int Anomal_dps = 8;
	/// <summary>
	/// Wall.Info adds this to a wall's hp on each call.
	/// </summary>
	public static int Anomal_hp = 8;
		
	public static int max_a = 50;
	/// <summary>
	/// Caps that sum in Wall.Info: a wall at 45 hp gains 8, reaches 53 and is cut back to 50.
	/// </summary>
	public static int max_h = 50;
	
	public static float Anomal_Rate = 1f;
	
	/// <summary>
	/// Food removed from Player.food each time a rolling wheel touches the player in
	/// WheelDirection.
	/// </summary>
	public static int wheel_foodLoss = 10;

	public static float nextFire;

	private Text wheel_text;
	
	private Text timedps_text;
		 
	/// <summary>
	/// Shown as the Time_dps label on levels 10 to 15.
	/// </summary>
	public static int foodLoss = 10;
	
	private Text x_gun_text;
	
	private Text x_shotgun_text;
		 
	public static int enemyDps = 10;
	
	private Text dist_text;
		
	public static int x_gun = 5;
	public static int x_shotgun = 10;
		
	public static float attackDistance = 2f;
		
	private Text chair_text;
	private Text chair_loss_text;
		
	/// <summary>
	/// Shot speed along x in Turret_Ammo, multiplied by the shot's direction sign, so 6 becomes -6
	/// for a leftward shot.
	/// </summary>
	public static float turret_speed = 6f;
	
	/// <summary>
	/// Food removed from Player.food when a turret shot hits the player.
	/// </summary>
	public static int turret_foodLoss = 10;
	
	public static float speed = 6f;
	
	public static int chair_dps = 10;
	
	public static int chairLoss = 5;
	
	/// <summary>
	/// No initializer, so it starts at 0 like any unset static int.
	/// </summary>
	public static int knife;
	
	private Text knife_text;
	
	private Text gun_text;
	
	private Text shotgun_text;
	
	private Text rifle_text;
	
	private Text bazuka_text;
	
	private Text gatling_text;
	

	
	public static int gun = 2;
	public static int shotgun = 4;
	public static int rifle_mass = 6;
	public static int bazuka_dps = 15;
	public static int gatling_mass = 10;
	
	/// <summary>
	/// In this file the pp values are written to the labels named after them; several share a
	/// number, e.g. ppSnake, pp10_12_Aid and ppMentos are all 14.
	/// </summary>
	public static int ppDonate = 1;
	public static int ppMet = 2;
	public static int pp7_9_Aid = 3;
	public static int ppDrug = 4;
	public static int ppPsy = 5;
	public static int ppEg = 6;
	public static int ppJeen = 9;
	public static int ppRed = 11;
	public static int ppIguana = 12;
	public static int ppSnake = 14;
	public static int ppPlate = 13;
	public static int ppPlato = 15;
	public static int pp10_12_Aid = 14;
	public static int ppSoda = 16;
	public static int ppMentos = 14;
	public static int ppRad = 16;
	public static int pp16_18_Aid = 15;
	public static int ppFlask = 17;
	
	private Text donate_text;
	private Text met_text;
	private Text _7_9_aid_text;
	private Text drug_text;
	private Text psy_text;
	private Text eg_text;
	private Text jeen_text;
	private Text red_text;
	private Text iguana_text;
	private Text snake_text;
	private Text plate_text;
	private Text plato_text;
	private Text _10_12_aid_text;
	private Text soda_text;
	private Text mentos_text;
	private Text rad_text;
	private Text _16_18_aid_text;
	private Text flask_text;

	
	// Use this for initialization
	void Start () {
		// The level tests do not overlap, so at most one method runs: levels 1 to 3 share Level_1,
		// the pairs 5-6, 8-9, 11-12, 14-15 and 17-18 each share one method, and a level outside 1
		// to 18 leaves every label untouched.
		if(GameManager.level == 1 || GameManager.level == 2 || GameManager.level == 3){
			Level_1();
		}
		if(GameManager.level == 4){
			Level_4();
		}
		if(GameManager.level == 5 || GameManager.level == 6){
			Level_5();
		}
		if(GameManager.level == 7){
			Level_7();
		}
		if(GameManager.level == 8 || GameManager.level == 9){
			Level_8();
		}
		if(GameManager.level == 10){
			Level_10();
		}
		if(GameManager.level == 11 || GameManager.level == 12){
			Level_11();
		}
		if(GameManager.level == 13){
			Level_13();
		}
		if(GameManager.level == 14 || GameManager.level == 15){
			Level_14();
		}
		if(GameManager.level == 16){
			Level_16();
		}
		if(GameManager.level == 17 || GameManager.level == 18){
			Level_17();
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// GameObject.Find only returns active objects and gives null otherwise, so each lookup needs
	/// an active object with exactly that name and a Text component, or the following .text access
	/// throws; "" + ppDonate turns 1 into "1".
	/// </summary>
	void Level_1 (){

		donate_text = GameObject.Find("Donate_Text").GetComponent<Text>();
		donate_text.text = "" + ppDonate;

		jeen_text = GameObject.Find("Jeen_Text").GetComponent<Text>();
		jeen_text.text = "" + ppJeen;

		red_text = GameObject.Find("Red_Text").GetComponent<Text>();
		red_text.text = "" + ppRed;

	}



	/// <summary>
	/// Also fills the "+" copies of the gun and wheel labels, which Level_5 skips, so level 4's
	/// scene must contain Gun_Text+ and Wheel_dps+ too.
	/// </summary>
	void Level_4 (){

		met_text = GameObject.Find("Met_Text").GetComponent<Text>();
		met_text.text = "" + ppMet;

		iguana_text = GameObject.Find("Iguana_Text").GetComponent<Text>();
		iguana_text.text = "" + ppIguana;

		snake_text = GameObject.Find("Snake_Text").GetComponent<Text>();
		snake_text.text = "" + ppSnake;

		gun_text = GameObject.Find("Gun_Text").GetComponent<Text>();
		gun_text.text = "" + gun;

		// Reassigning gun_text keeps only the last label found, but both labels have already
		// received the value.
		gun_text = GameObject.Find("Gun_Text+").GetComponent<Text>();
		gun_text.text = "" + gun;

		wheel_text = GameObject.Find("Wheel_dps+").GetComponent<Text>();
		wheel_text.text = "" + wheel_foodLoss;

		wheel_text = GameObject.Find("Wheel_dps").GetComponent<Text>();
		wheel_text.text = "" + wheel_foodLoss;

	}

	/// <summary>
	/// Levels 5 and 6 get the Level_4 labels without the "+" copies.
	/// </summary>
	void Level_5 (){

		met_text = GameObject.Find("Met_Text").GetComponent<Text>();
		met_text.text = "" + ppMet;

		iguana_text = GameObject.Find("Iguana_Text").GetComponent<Text>();
		iguana_text.text = "" + ppIguana;

		snake_text = GameObject.Find("Snake_Text").GetComponent<Text>();
		snake_text.text = "" + ppSnake;

		gun_text = GameObject.Find("Gun_Text").GetComponent<Text>();
		gun_text.text = "" + gun;

		wheel_text = GameObject.Find("Wheel_dps").GetComponent<Text>();
		wheel_text.text = "" + wheel_foodLoss;

	}

	/// <summary>
	/// Shotgun and both chair values also go to "+" copies, which Level_8 omits; Chair_loss_Text
	/// shows chairLoss while Chair_Text shows chair_dps.
	/// </summary>
	void Level_7 (){

		_7_9_aid_text = GameObject.Find("7_9_Aid_Text").GetComponent<Text>();
		_7_9_aid_text.text = "" + pp7_9_Aid;

		plate_text = GameObject.Find("Plate_Text").GetComponent<Text>();
		plate_text.text = "" + ppPlate;

		plato_text = GameObject.Find("Plato_Text").GetComponent<Text>();
		plato_text.text = "" + ppPlato;

		gun_text = GameObject.Find("Gun_Text").GetComponent<Text>();
		gun_text.text = "" + gun;

		shotgun_text = GameObject.Find("Shotgun_Text+").GetComponent<Text>();
		shotgun_text.text = "" + shotgun;

		shotgun_text = GameObject.Find("Shotgun_Text").GetComponent<Text>();
		shotgun_text.text = "" + shotgun;

		chair_loss_text = GameObject.Find("Chair_loss_Text+").GetComponent<Text>();
		chair_loss_text.text = "" + chairLoss;

		chair_loss_text = GameObject.Find("Chair_loss_Text").GetComponent<Text>();
		chair_loss_text.text = "" + chairLoss;

		chair_text = GameObject.Find("Chair_Text+").GetComponent<Text>();
		chair_text.text = "" + chair_dps;

		chair_text = GameObject.Find("Chair_Text").GetComponent<Text>();
		chair_text.text = "" + chair_dps;

	}

	/// <summary>
	/// Levels 8 and 9: the Level_7 set without any "+" labels.
	/// </summary>
	void Level_8 (){

		_7_9_aid_text = GameObject.Find("7_9_Aid_Text").GetComponent<Text>();
		_7_9_aid_text.text = "" + pp7_9_Aid;

		plate_text = GameObject.Find("Plate_Text").GetComponent<Text>();
		plate_text.text = "" + ppPlate;

		plato_text = GameObject.Find("Plato_Text").GetComponent<Text>();
		plato_text.text = "" + ppPlato;

		gun_text = GameObject.Find("Gun_Text").GetComponent<Text>();
		gun_text.text = "" + gun;

		shotgun_text = GameObject.Find("Shotgun_Text").GetComponent<Text>();
		shotgun_text.text = "" + shotgun;

		chair_text = GameObject.Find("Chair_Text").GetComponent<Text>();
		chair_text.text = "" + chair_dps;

		chair_loss_text = GameObject.Find("Chair_loss_Text").GetComponent<Text>();
		chair_loss_text.text = "" + chairLoss;

	}

	/// <summary>
	/// Time_dps shows foodLoss, and rifle_mass goes to both Rifle_Text and Rifle_Text+.
	/// </summary>
	void Level_10 (){

		drug_text = GameObject.Find("Drug_Text").GetComponent<Text>();
		drug_text.text = "" + ppDrug;
		
		_10_12_aid_text = GameObject.Find("10_12_Aid_Text").GetComponent<Text>();
		_10_12_aid_text.text = "" + pp10_12_Aid;

		soda_text = GameObject.Find("Soda_Text").GetComponent<Text>();
		soda_text.text = "" + ppSoda;

		shotgun_text = GameObject.Find("Shotgun_Text").GetComponent<Text>();
		shotgun_text.text = "" + shotgun;

		rifle_text = GameObject.Find("Rifle_Text").GetComponent<Text>();
		rifle_text.text = "" + rifle_mass;

		rifle_text = GameObject.Find("Rifle_Text+").GetComponent<Text>();
		rifle_text.text = "" + rifle_mass;

		timedps_text = GameObject.Find("Time_dps").GetComponent<Text>();
		timedps_text.text = "" + foodLoss;

	}

	/// <summary>
	/// Levels 11 and 12: Level_10's labels minus Rifle_Text+.
	/// </summary>
	void Level_11 (){

		drug_text = GameObject.Find("Drug_Text").GetComponent<Text>();
		drug_text.text = "" + ppDrug;
		
		_10_12_aid_text = GameObject.Find("10_12_Aid_Text").GetComponent<Text>();
		_10_12_aid_text.text = "" + pp10_12_Aid;

		soda_text = GameObject.Find("Soda_Text").GetComponent<Text>();
		soda_text.text = "" + ppSoda;

		shotgun_text = GameObject.Find("Shotgun_Text").GetComponent<Text>();
		shotgun_text.text = "" + shotgun;

		rifle_text = GameObject.Find("Rifle_Text").GetComponent<Text>();
		rifle_text.text = "" + rifle_mass;

		timedps_text = GameObject.Find("Time_dps").GetComponent<Text>();
		timedps_text.text = "" + foodLoss;

	}

	/// <summary>
	/// Adds x_Gun_dps and the Hex_numb distance label to the rifle and bazuka labels; only this
	/// level fills Bazuka_Text+.
	/// </summary>
	void Level_13 (){

		psy_text = GameObject.Find("Psy_Text").GetComponent<Text>();
		psy_text.text = "" + ppPsy;
		
		mentos_text = GameObject.Find("Mentos_Text").GetComponent<Text>();
		mentos_text.text = "" + ppMentos;

		rad_text = GameObject.Find("Rad_Text").GetComponent<Text>();
		rad_text.text = "" + ppRad;
		
		rifle_text = GameObject.Find("Rifle_Text").GetComponent<Text>();
		rifle_text.text = "" + rifle_mass;

		bazuka_text = GameObject.Find("Bazuka_Text").GetComponent<Text>();
		bazuka_text.text = "" + bazuka_dps;

		bazuka_text = GameObject.Find("Bazuka_Text+").GetComponent<Text>();
		bazuka_text.text = "" + bazuka_dps;

		timedps_text = GameObject.Find("Time_dps").GetComponent<Text>();
		timedps_text.text = "" + foodLoss;

		x_gun_text = GameObject.Find("x_Gun_dps").GetComponent<Text>();
		x_gun_text.text = "" + x_gun;

		// attackDistance is a float, and concatenation formats it with ToString, so 2f shows as
		// "2".
		dist_text = GameObject.Find("Hex_numb").GetComponent<Text>();
		dist_text.text = "" + attackDistance;
		
	}

	/// <summary>
	/// Levels 14 and 15: Level_13's labels without Bazuka_Text+ and Hex_numb, plus x_Shotgun_dps.
	/// </summary>
	void Level_14 (){

		psy_text = GameObject.Find("Psy_Text").GetComponent<Text>();
		psy_text.text = "" + ppPsy;
		
		mentos_text = GameObject.Find("Mentos_Text").GetComponent<Text>();
		mentos_text.text = "" + ppMentos;

		rad_text = GameObject.Find("Rad_Text").GetComponent<Text>();
		rad_text.text = "" + ppRad;
		
		rifle_text = GameObject.Find("Rifle_Text").GetComponent<Text>();
		rifle_text.text = "" + rifle_mass;

		bazuka_text = GameObject.Find("Bazuka_Text").GetComponent<Text>();
		bazuka_text.text = "" + bazuka_dps;

		timedps_text = GameObject.Find("Time_dps").GetComponent<Text>();
		timedps_text.text = "" + foodLoss;

		x_gun_text = GameObject.Find("x_Gun_dps").GetComponent<Text>();
		x_gun_text.text = "" + x_gun;

		x_shotgun_text = GameObject.Find("x_Shotgun_dps").GetComponent<Text>();
		x_shotgun_text.text = "" + x_shotgun;
		
	}

	/// <summary>
	/// The only method that shows Anomal_dps, Anomal_hp, max_a and max_h, alongside both gatling
	/// labels.
	/// </summary>
	void Level_16 (){

		eg_text = GameObject.Find("Eg_Text").GetComponent<Text>();
		eg_text.text = "" + ppEg;
		
		_16_18_aid_text = GameObject.Find("16_18_Aid_Text").GetComponent<Text>();
		_16_18_aid_text.text = "" + pp16_18_Aid;

		flask_text = GameObject.Find("Flask_Text").GetComponent<Text>();
		flask_text.text = "" + ppFlask;
		
		bazuka_text = GameObject.Find("Bazuka_Text").GetComponent<Text>();
		bazuka_text.text = "" + bazuka_dps;

		gatling_text = GameObject.Find("Gatling_Text").GetComponent<Text>();
		gatling_text.text = "" + gatling_mass;

		gatling_text = GameObject.Find("Gatling_Text+").GetComponent<Text>();
		gatling_text.text = "" + gatling_mass;

		anomal_dps_text = GameObject.Find("Anomal_dps").GetComponent<Text>();
		anomal_dps_text.text = "" + Anomal_dps;

		anomal_hp_text = GameObject.Find("Anomal_hp").GetComponent<Text>();
		anomal_hp_text.text = "" + Anomal_hp;

		max_a_text = GameObject.Find("Max_A_Text").GetComponent<Text>();
		max_a_text.text = "" + max_a;
		
		max_h_text = GameObject.Find("Max_H_Text").GetComponent<Text>();
		max_h_text.text = "" + max_h;
		
	}

	/// <summary>
	/// Levels 17 and 18: the item, bazuka and Gatling_Text labels, without Gatling_Text+ or any
	/// anomaly or cap values.
	/// </summary>
	void Level_17 (){

		eg_text = GameObject.Find("Eg_Text").GetComponent<Text>();
		eg_text.text = "" + ppEg;
		
		_16_18_aid_text = GameObject.Find("16_18_Aid_Text").GetComponent<Text>();
		_16_18_aid_text.text = "" + pp16_18_Aid;

		flask_text = GameObject.Find("Flask_Text").GetComponent<Text>();
		flask_text.text = "" + ppFlask;
		
		bazuka_text = GameObject.Find("Bazuka_Text").GetComponent<Text>();
		bazuka_text.text = "" + bazuka_dps;

		gatling_text = GameObject.Find("Gatling_Text").GetComponent<Text>();
		gatling_text.text = "" + gatling_mass;

	}
	}
}
