using UnityEngine;
using System.Collections;
using System.Collections.Generic; 	//Allows us to use Lists.
using Completed;
using UnityEngine.UI;
using UnityEngineInternal;

namespace Completed
{
	public class GameManager : MonoBehaviour
	{
		public static GameManager instance = null;				//Static instance of GameManager which allows it to be accessed by any other script.
		private Text levelText;									//Text to display current level number.
		private GameObject levelImage;
		public static int level = 1;
		
		private Text dayinfoText;
		public float levelStartDelay = 2f;						//Time to wait before starting level, in seconds.
		public float turnDelay = 0.1f;							//Delay between each Player turn.
		public int playerFoodPoints = 100;						//Starting value for Player food points.
		
		private GameObject deathImage;
		private Text deathText;	

		private GameObject continueGameButton;
		private GameObject dayonenew;

		private GameObject continueGameButton_1;
		
		private GameObject don_panel;
		private GameObject don_panel_19;
		
		private GameObject info_1_3_Image;
		private GameObject info_4_6_Image;
		private GameObject info_7_9_Image;
		private GameObject info_10_12_Image;
		private GameObject info_13_15_Image;
		private GameObject info_16_18_Image;

		private int Rand;
		private GameObject Tt1;
		private GameObject Tt2;
		private GameObject Tt3;

		private GameObject story_2_Image;
		private GameObject story_3_Image;
		private GameObject story_4_Image;
		private GameObject story_5_Image;
		private GameObject story_6_Image;
		private GameObject Boss_Turret;
		private GameObject story_7_Image;

		public int playerWeaponPoints = 1;						//Starting value for Player wall damage points.
		[HideInInspector] public bool playersTurn = true;		//Boolean to check if it's players turn, hidden in inspector but public.
		public static bool restarting = true;
		
		private BoardManager boardScript;						//Store a reference to our BoardManager which will set up the level.
		private bool doingSetup = true;							//Boolean to check if we're setting up board, prevent Player from moving during setup.

		private List<Enemy> enemies;							//List of all Enemy units, used to issue them move commands.
		private bool enemiesMoving;								//Boolean to check if enemies are moving.

		private GameObject sound_1;
		private GameObject sound_4;
		private GameObject sound_7;
		private GameObject sound_10;
		private GameObject sound_13;
		private GameObject sound_16;
		private GameObject sound_18;
		private GameObject sound_19;

		private GameObject donation025;
		private GameObject donation050;
		private GameObject donation075;
		private GameObject donation1;


		private GameObject control_off;
		private GameObject wasd;

		//Awake is always called before any Start functions
		void Awake()
		{
			//Check if instance already exists
			if (instance == null)
				
				//if not, set instance to this
				instance = this;
			
			//If instance already exists and it's not this:
			else if (instance != this)
				
				//Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameManager.
				Destroy(gameObject);	
			
			//Sets this to not be destroyed when reloading scene
			DontDestroyOnLoad(gameObject);
			
			//Assign enemies to a new List of Enemy objects.
			enemies = new List<Enemy>();
			
			//Get a component reference to the attached BoardManager script
			boardScript = GetComponent<BoardManager>();
			
			//Call the InitGame function to initialize the first level 
			if (!restarting) 
			{
				// On a cold start the board is built here; on a restart it is built in
				// OnLevelWasLoaded.
				InitGame();
			}
		}
		
		
		//This is called each time a scene is loaded.
		void OnLevelWasLoaded(int index)
		{
			//Call InitGame to initialize our level.
			
			if(!restarting)
			{	
				// Every normal scene load moves to the next day and saves it under "Days".
				level++;
				PlayerPrefs.SetInt ("Days", level);
			}
			else
				restarting = false;
			
			InitGame();
		}
		
		//Initializes the game for each level.
		void InitGame()
		{
			//While doingSetup is true the player can't move, prevent player from moving while title card is up.
			doingSetup = true;
			
			//Get a reference to our image LevelImage by finding it by name.
			levelImage = GameObject.Find("LevelImage");
			
			//Get a reference to our text LevelText's text component by finding it by name and calling GetComponent.
			levelText = GameObject.Find("LevelText").GetComponent<Text>();
			
			levelText.text = "" + level;	
			//Set levelImage to active blocking player's view of the game board during setup.
			levelImage.SetActive(true);
			
			dayinfoText = GameObject.Find("DayinfoText").GetComponent<Text>();
			dayinfoText.text = "" + level;
			
			//Get a reference to our image DeathImage by finding it by name.
			deathImage = GameObject.Find("DeathImage");		
			
			//Hide the death image during setup.
			deathImage.SetActive(false);	
			
			
			// Continuing is hidden on day 1, since there is nothing to resume.
			continueGameButton_1 = GameObject.Find ("ContinuegameButton_1");
			if (level == 1) {
				continueGameButton_1.SetActive (false);
			}

			wasd = GameObject.Find ("WASD");
			wasd.SetActive (false);


			// GameObject.Find sees only active objects, so each panel must be found before it is
			// hidden.
			donation025 = GameObject.Find ("Donation 025$");
			donation025.SetActive (false);
			donation050 = GameObject.Find ("Donation 050$");
			donation050.SetActive (false);
			donation075 = GameObject.Find ("Donation 075$");
			donation075.SetActive (false);
			donation1 = GameObject.Find ("Donation 1$");
			donation1.SetActive (false);
			// Days 1 to 9 show the two smaller buttons, days 10 to 18 the two larger, and day 19
			// none.
			if (level == 1 || level == 2 || level == 3 || level == 4 || level == 5 || level == 6 || level == 7 || level == 8 || level == 9) {
				donation025.SetActive (true);
				donation050.SetActive (true);
			}
			if (level == 10 || level == 11 || level == 12 || level == 13 || level == 14 || level == 15 || level == 16 || level == 17 || level == 18) {
				donation025.SetActive (false);
				donation050.SetActive (false);
				donation075.SetActive (true);
				donation1.SetActive (true);
			}
			if (level == 19) {

				donation025.SetActive (false);
				donation050.SetActive (false);
				donation075.SetActive (false);
				donation1.SetActive (false);
			}
			
			// Each info panel, sound object and story image is hidden first and then shown only on
			// its days; the later "hide" checks repeat that default.
			info_1_3_Image = GameObject.Find ("Info_1_3_Image");
			info_1_3_Image.SetActive (false);
			if (level == 1 || level == 2 || level == 3) {
				info_1_3_Image.SetActive (true);
			}
			if (level == 4) {
				info_1_3_Image.SetActive (false);
			}
			
			info_4_6_Image = GameObject.Find ("Info_4_6_Image");
			info_4_6_Image.SetActive (false);
			if (level == 4 || level == 5 || level == 6) {
				info_4_6_Image.SetActive (true);
			}
			if (level == 7) {
				info_4_6_Image.SetActive (false);
			}		

			info_7_9_Image = GameObject.Find ("Info_7_9_Image");
			info_7_9_Image.SetActive (false);
			if (level == 7 || level == 8 || level == 9) {
				info_7_9_Image.SetActive (true);
			}
			if (level == 10) {
				info_7_9_Image.SetActive (false);
			}		

			info_10_12_Image = GameObject.Find ("Info_10_12_Image");
			info_10_12_Image.SetActive (false);
			if (level == 10 || level == 11 || level == 12) {
				info_10_12_Image.SetActive (true);
			}
			if (level == 13) {
				info_10_12_Image.SetActive (false);
			}		

			info_13_15_Image = GameObject.Find ("Info_13_15_Image");
			info_13_15_Image.SetActive (false);
			if (level == 13 || level == 14 || level == 15) {
				info_13_15_Image.SetActive (true);
			}
			if (level == 16) {
				info_13_15_Image.SetActive (false);
			}		

			info_16_18_Image = GameObject.Find ("Info_16_18_Image");
			info_16_18_Image.SetActive (false);
			if (level == 16 || level == 17 || level == 18) {
				info_16_18_Image.SetActive (true);
			}
			if (level == 19) {
				info_16_18_Image.SetActive (false);
			}	
			Tt1 = GameObject.Find ("Tt1");			
			Tt2 = GameObject.Find ("Tt2");			
			Tt3 = GameObject.Find ("Tt3");		
			
			// The integer Random.Range gives 0, 1 or 2, so exactly one of Tt1 to Tt3 stays shown.
			Rand = UnityEngine.Random.Range (0, 3);
			
			if (Rand == 0) {
				
				Tt2.SetActive (false);
				Tt3.SetActive (false);
				
			} else if (Rand == 1) {
				
				Tt1.SetActive (false);
				Tt3.SetActive (false);
				
			} else if (Rand == 2) {
				
				Tt1.SetActive (false);
				Tt2.SetActive (false);
			}

			story_2_Image = GameObject.Find ("Story_2_Image");			
			story_2_Image.SetActive (false);
			if (level == 4) {
				story_2_Image.SetActive (true);
			}
			if (level == 5) {
				story_2_Image.SetActive (false);
			}		

			story_3_Image = GameObject.Find ("Story_3_Image");			
			story_3_Image.SetActive (false);
			if (level == 7) {
				story_3_Image.SetActive (true);
			}
			if (level == 8) {
				story_3_Image.SetActive (false);
			}

			story_4_Image = GameObject.Find ("Story_4_Image");			
			story_4_Image.SetActive (false);
			if (level == 10) {
				story_4_Image.SetActive (true);
			}
			if (level == 11) {
				story_4_Image.SetActive (false);
			}

			story_5_Image = GameObject.Find ("Story_5_Image");			
			story_5_Image.SetActive (false);
			if (level == 13) {
				story_5_Image.SetActive (true);
			}
			if (level == 14) {
				story_5_Image.SetActive (false);
			}

			story_6_Image = GameObject.Find ("Story_6_Image");			
			story_6_Image.SetActive (false);
			if (level == 16) {
				story_6_Image.SetActive (true);
			}
			if (level == 17) {
				story_6_Image.SetActive (false);
			}

			Boss_Turret = GameObject.Find ("Boss_Turret");
			Boss_Turret.SetActive (false);
			if (level == 18) {
				Boss_Turret.SetActive (true);
			}
			if (level == 19) {
				Boss_Turret.SetActive (false);
			}
			
			story_7_Image = GameObject.Find ("Story_7_Image");			
			story_7_Image.SetActive (false);
			if (level == 19) {
				story_7_Image.SetActive (true);
			}
			if (level == 20) {
				story_7_Image.SetActive (false);
			}


			sound_1 = GameObject.Find ("Sound_1");
			sound_1.SetActive(false);
			if (level == 1 || level == 2 || level == 3) {
				sound_1.SetActive (true);
			}
			if (level == 4) {
				sound_1.SetActive (false);
			}

			sound_4 = GameObject.Find ("Sound_4");
			sound_4.SetActive(false);
			if (level == 4 || level == 5 || level == 6) {
				sound_4.SetActive (true);
			}
			if (level == 7) {
				sound_4.SetActive (false);
			}

			sound_7 = GameObject.Find ("Sound_7");
			sound_7.SetActive(false);
			if (level == 7 || level == 8 || level == 9) {
				sound_7.SetActive (true);
			}
			if (level == 10) {
				sound_7.SetActive (false);
			}

			sound_10 = GameObject.Find ("Sound_10");
			sound_10.SetActive(false);
			if (level == 10 || level == 11 || level == 12) {
				sound_10.SetActive (true);
			}
			if (level == 13) {
				sound_10.SetActive (false);
			}

			sound_13 = GameObject.Find ("Sound_13");
			sound_13.SetActive(false);
			if (level == 13 || level == 14 || level == 15) {
				sound_13.SetActive (true);
			}
			if (level == 16) {
				sound_13.SetActive (false);
			}
			
			sound_16 = GameObject.Find ("Sound_16");
			sound_16.SetActive(false);
			// Sound_16 covers only days 16 and 17, because day 18 has its own track.
			if (level == 16 || level == 17) {
				sound_16.SetActive (true);
			}
			if (level == 18) {
				sound_16.SetActive (false);
			}

			sound_18 = GameObject.Find ("Sound_18");
			sound_18.SetActive(false);
			if (level == 18) {
				sound_18.SetActive (true);
			}
			if (level == 19) {
				sound_18.SetActive (false);
			}
			
			sound_19 = GameObject.Find ("Sound_19");
			sound_19.SetActive(false);
			if (level == 19) {
				sound_19.SetActive (true);
			}
			if (level == 21) {
				sound_19.SetActive (false);
			}

			//Call the HideLevelImage function with a delay in seconds of levelStartDelay.
			Invoke("HideLevelImage", levelStartDelay);
			
			//Clear any Enemy objects in our List to prepare for next level.
			enemies.Clear();
			
			//Call the SetupScene function of the BoardManager script, pass it current level number.
			boardScript.SetupScene(level);

		}
		
		
		//Hides black image used between levels
		void HideLevelImage()
		{
			//Disable the levelImage gameObject.
			levelImage.SetActive(false);
			// The death image is hidden together with the level image when play resumes.
			deathImage.SetActive(false);

			//Set doingSetup to false allowing player to move again.
			doingSetup = false;
		}
		
		//Update is called every frame.
		void Update()
		{
			//Check that playersTurn or enemiesMoving or doingSetup are not currently true.
			if(playersTurn || enemiesMoving || doingSetup)
				
				//If any of these are true, return and do not start MoveEnemies.
				return;
			
			//Start moving enemies.
			StartCoroutine (MoveEnemies ());
		}
		
		//Call this to add the passed in Enemy to the List of Enemy objects.
		public void AddEnemyToList (Enemy script)
		{
			//Add Enemy to List enemies.
			enemies.Add(script);
		}

		
		//GameOver is called when the player reaches 0 food points
		public void GameOver()
		{


			deathImage.SetActive(true);
			
			continueGameButton = GameObject.Find ("ContinuegameButton");
			
			// On day 1 there is no saved day to continue from, so that button is hidden.
			if(level == 1)
			{
				continueGameButton.SetActive(false);
				
			}
			
			// The level image doubles as the game over screen, showing the day count.
			levelText.text = "After " + level + " days, you starved.";
			levelImage.SetActive(true);
		    deathText = GameObject.Find("DeathText").GetComponent<Text>();
			deathText.text = "" + level + "";

			enabled = true;
		}
		
		//Coroutine to move enemies in sequence.
		IEnumerator MoveEnemies ()
		{
			//While enemiesMoving is true player is unable to move.
			enemiesMoving = true;
			
			//Wait for turnDelay seconds, defaults to .1 (100 ms).
			yield return new WaitForSeconds (turnDelay);
			
			
			//If there are no enemies spawned (IE in first level):
			if (enemies.Count == 0) 
			{
				//Wait for turnDelay seconds between moves, replaces delay caused by enemies moving when there are none.
				yield return new WaitForSeconds (turnDelay);
			}
			
			//Loop through List of Enemy objects.
			for (int i = 0; i < enemies.Count; i++)
			{
				//Call the MoveEnemy function of Enemy at index i in the enemies List.
				enemies[i].MoveEnemy ();
				
				//Wait for Enemy's moveTime before moving next Enemy, 
				yield return new WaitForSeconds (enemies[i].moveTime);
			}
			
			//Once Enemies are done moving, set playersTurn to true so player can move.
			playersTurn = true;
			
			//Enemies are done moving, set enemiesMoving to false.
			enemiesMoving = false;
		}
	}
}
