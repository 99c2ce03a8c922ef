using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


namespace Completed
{
	//Player inherits from MovingObject, our base class for objects that can move, Enemy also inherits from this.
	public class Player : MovingObject
	{
		public float restartLevelDelay = 1f;		//Delay time in seconds to restart level.
		public Text foodText;						//UI Text to display current player food total.
		public Text dpsText;						//UI Text to display current player damage.
		public AudioClip moveSound1;				//1 of 2 Audio clips to play when player moves.
		public AudioClip moveSound2;				//2 of 2 Audio clips to play when player moves.
		public AudioClip eatSound1;					//1 of 2 Audio clips to play when player collects a food object.
		public AudioClip eatSound2;					//2 of 2 Audio clips to play when player collects a food object.
		public AudioClip drinkSound1;				//1 of 2 Audio clips to play when player collects a soda object.
		public AudioClip drinkSound2;				//2 of 2 Audio clips to play when player collects a soda object.
		public AudioClip weapon_Sound;				//Audio clip to play when player collects some special items.
		public AudioClip chopSound;					//Audio clip to play when player breaks a chair.
		public AudioClip gameOverSound;				//Audio clip to play when player dies.
		
		private Animator animator;					//Used to store a reference to the Player's animator component.
		private Vector2 touchOrigin = -Vector2.one;	//Used to store location of screen touch origin for mobile controls.
		/// <summary>
		/// Static, so enemies and other scripts see one shared total. It is reset from GameManager
		/// in Start.
		/// </summary>
		public static int food;
		public GameObject[] gos;
		private GameObject enemy;
		private Wall wallhp;
		private Fog fog;
		
		public AudioClip knifeSound;
		public AudioClip gunSound;
		public AudioClip shotgunSound;
		public AudioClip rifleSound;
		public AudioClip gatlingSound;
		public AudioClip bazukaSound;
		public AudioClip plasmaBroke;
		
		public GameObject chair_x_1;
		public GameObject chair_x_m1;
		public GameObject chair_y_1;
		public GameObject chair_y_m1;
		public GameObject bazukaAmmoLeft;
		public GameObject bazukaAmmo;
		private int Rand;
		public GameObject hide_4_Mob;
		public GameObject hide_Bomb;
		
		public static int wallDamage = 1;
		public static int savedDamage;
		
		private GameObject swipe_hor;
		private GameObject swipe_vert;
		private GameObject joystick;
		private int swipe;
		
		private GameObject donat;
		private GameObject android;
		
		public static int part_2;

		//Movement direction, set by the controls.
		public int horizontal { private get; set; }
		public int vertical { private get; set; }

		
		
		//Start overrides the Start function of MovingObject
		protected override void Start ()
		{
			// Control 0 is joystick and 1 is swipe. A missing key reads as 0, so joystick is the
			// default. Any other value leaves all controls hidden.
			swipe = PlayerPrefs.GetInt("Control");
			
			// GameObject.Find only finds active objects, so these UI objects must be active in the
			// scene when it loads. They are looked up before being hidden.
			swipe_hor = GameObject.Find("Swipe_Hor_Image");
			swipe_hor.SetActive(false);
			swipe_vert = GameObject.Find("Swipe_Vert_Image");
			swipe_vert.SetActive(false);
			joystick = GameObject.Find("JOYSTICK");
			joystick.SetActive(false);
			
			if (swipe == 1)
			{
				joystick.SetActive(false);
			}
			
			
			if (swipe == 0)
			{
				joystick.SetActive(true);
			}
			
			if (swipe == 1)
			{
				swipe_hor.SetActive(true);
				swipe_vert.SetActive(true);
			}
			
			android = GameObject.Find ("Android");
			android.SetActive(false);
			animator = GetComponent<Animator>();
			
			//Get the current food point total stored in GameManager.instance between levels.
			food = GameManager.instance.playerFoodPoints;
			// Both statics are overwritten from GameManager on every level start, so the field
			// initializers matter only before the first Start.
			wallDamage = GameManager.instance.playerWeaponPoints;
			
			//Set the foodText to reflect the current player food total.
			foodText.text = "" + food;
			dpsText.text = "" + wallDamage;
			
			//Call the Start function of the MovingObject base class.
			base.Start ();
		}
		
		
		//This function is called when the behaviour becomes disabled or inactive.
		private void OnDisable ()
		{
			//When Player object is disabled, store the current local food total in the GameManager so it can be re-loaded in next level.
			GameManager.instance.playerFoodPoints = food;
			// Disabling happens when the player reaches Exit, so the totals are handed to
			// GameManager before the scene reloads and are read back in Start.
			GameManager.instance.playerWeaponPoints = wallDamage;
		}
		
		
		private void Update ()
		{
			// UI visibility is refreshed every frame from the swipe value, which is re-read from
			// PlayerPrefs only on the player's turn.
			if (swipe == 0)
			{
				joystick.SetActive(true);
			}
			if (swipe == 1)
			{
				joystick.SetActive(false);
			}
			
			
			if (swipe == 0)
			{
				swipe_hor.SetActive(false);
				swipe_vert.SetActive(false);
			}
			
			
			if (swipe == 1)
			{
				swipe_hor.SetActive(true);
				swipe_vert.SetActive(true);
			}
			
			
			// Each frame, finds the Fog object nearest the player and enables its collider so it
			// can be triggered and removed. Squared distance orders the same as distance without a
			// square root. With no active Fog, nothing is enabled.
			gos = GameObject.FindGameObjectsWithTag("Fog");
			GameObject closest = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach (GameObject go in gos)
			{
				Vector3 diff = go.transform.position - position;
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance)
				{
					closest = go;
					distance = curDistance;
				}
			}
			
			if (closest)
			{
				BoxCollider2D fog = closest.GetComponent <BoxCollider2D>();
				fog.enabled = true;
			}
			
			//If it's not the player's turn, exit the function.
			if(!GameManager.instance.playersTurn)
				return;
			
			//Player Swipe Switcher 
			swipe = PlayerPrefs.GetInt("Control"); 
			
			
			// In swipe mode the direction is cleared every turn, so one swipe moves exactly one
			// step. In joystick mode the values set by the controls persist until changed.
			if (swipe == 1)
			{
				horizontal = 0; 
				vertical = 0;
			}
			
			//Joystick controls
			if (swipe == 0) //this will run if the joystick is enabled (0)
			{
				if(horizontal == 1)
				{
					animator.SetTrigger ("playerRun");
					transform.localScale = new Vector3 (1f, 1f, 1f);
				}
				
				if(horizontal == -1)
				{
					animator.SetTrigger ("playerRun");
					transform.localScale = new Vector3 (-1f, 1f, 1f);
				}
				
				if(vertical == 1)
				{
					animator.SetTrigger ("playerUp");
				}
				
				if(vertical == -1)
				{
					animator.SetTrigger ("playerDown");
				}
			}
			
			//Check if Input has registered more than zero touches
			if (Input.touchCount > 0)
			{
				//Store the first touch detected.
				Touch myTouch = Input.touches[0]; 
				
				//Check if the phase of that touch equals Began
				if (myTouch.phase == TouchPhase.Began)
				{
					//If so, set touchOrigin to the position of that touch
					touchOrigin = myTouch.position;
				}
				
				//If the touch phase is not Began, and instead is equal to Ended and the x of touchOrigin is greater or equal to zero:
				else if (myTouch.phase == TouchPhase.Ended && touchOrigin.x >= 0)
				{
					//Set touchEnd to equal the position of this touch
					Vector2 touchEnd = myTouch.position;
					
					//Calculate the difference between the beginning and end of the touch on the x axis.
					float x = touchEnd.x - touchOrigin.x;
					
					//Calculate the difference between the beginning and end of the touch on the y axis.
					float y = touchEnd.y - touchOrigin.y;
					
					//Reset touchOrigin, so the next touch counts only if this script sees it begin.
					touchOrigin.x = -1;
					
					if (swipe == 1)
					{
						// The larger axis wins. A tie, including a tap with no drag, falls to the
						// vertical branch. Example: drag from (100,200) to (160,230) gives x=60,
						// y=30, so horizontal=1.
						if ( Mathf.Abs(x) > Mathf.Abs(y))
						{
							if (x > 0)
							{
								horizontal = 1;
								animator.SetTrigger ("playerRun");
								transform.localScale = new Vector3 (1f, 1f, 1f);
							}
							
							else
							{
								horizontal = -1;
								animator.SetTrigger ("playerRun");
								transform.localScale = new Vector3 (-1f, 1f, 1f);
							}
						}
						
						else if (y > 0)
						{
							vertical = 1;
							animator.SetTrigger ("playerUp");
						}
						
						else
						{
							vertical = -1;
							animator.SetTrigger ("playerDown");
						}
					}
					
				}
			}
			
			
			//Check if we have a non-zero value for horizontal or vertical
			if(horizontal != 0 || vertical != 0)
			{
				//Call AttemptMove passing in the generic parameter Wall, since that is what Player may interact with if they encounter one (by attacking it)
				//Pass in horizontal and vertical as parameters to specify the direction to move Player in.

				AttemptMove <Wall> (horizontal, vertical);
			}
		}
		
		
		//AttemptMove overrides the AttemptMove function in the base class MovingObject
		//AttemptMove takes a generic parameter T which for Player will be of the type Wall, it also takes integers for x and y direction to move in.
		protected override void AttemptMove <T> (int xDir, int yDir)
		{
			
			//Every time player moves, subtract from food points total.
			food--;
			
			//Update food text display to reflect current score.
			foodText.text = "" + food;
			dpsText.text = "" + wallDamage;
			
			//Call the AttemptMove method of the base class, passing in the component T (in this case Wall) and x and y direction to move.
			base.AttemptMove <T> (xDir, yDir);
			
			//Hit allows us to reference the result of the Linecast done in Move.
			RaycastHit2D hit;
			
			//If Move returns true, meaning Player was able to move into an empty space.
			if (Move (xDir, yDir, out hit)) 
			{
				//Call RandomizeSfx of SoundManager to play the move sound, passing in two audio clips to choose from.
				SoundManager.instance.RandomizeSfx (moveSound1, moveSound2);
			}
			
			//Since the player has moved and lost food points, check if the game has ended.
			CheckIfGameOver ();
			
			//Set the playersTurn boolean of GameManager to false now that players turn is over.
			GameManager.instance.playersTurn = false;
		}
		
		
		//OnCantMove overrides the abstract function OnCantMove in MovingObject.
		//It takes a generic parameter T which in the case of Player is a Wall which the player can attack and destroy.
		protected override void OnCantMove <T> (T component)
		{
			//Set hitWall to equal the component passed in as a parameter.
			
			Wall hitWall = component as Wall;
			
			//Call the DamageWall function of the Wall we are hitting.
			hitWall.DamageWall (wallDamage);
			
			// The floor is applied after the hit, so the hit itself uses the old value. It keeps
			// later hits and the saved value at no less than 1.
			if (wallDamage <= 0)
			{
				wallDamage = 1;
			}
			
			dpsText.text = "" + wallDamage;
			
			
			//Set the attack trigger of the player's animation controller in order to play the player's attack animation.
			animator.SetTrigger ("playerChop");
		}
		
		
		//OnTriggerEnter2D is sent when another object enters a trigger collider attached to this object (2D physics only).
		private void OnTriggerEnter2D (Collider2D other)
		{
			//Check if the tag of the trigger collided with is Exit.
			if(other.tag == "Exit")
			{
				//Invoke the Restart function to start the next level with a delay of restartLevelDelay (default 1 second).
				Invoke ("Restart", restartLevelDelay);

				//Disable the player object since level is over.
				enabled = false;
			}
			
			
			//Check if the tag of the trigger collided with is Anomaly and the anomaly is ready.
			else if(other.tag == "Anomaly" && Time.time > Static.nextFire)
			{
				// The cooldown is the shared Static.nextFire, so one teleport blocks every anomaly
				// until Anomal_Rate seconds pass.
				Static.nextFire = Time.time + Static.Anomal_Rate;
				teleportIt();
			}
			
			//Check if the tag of the trigger collided with is Destroy.
			else if(other.tag == "Destroy")
			{
				other.gameObject.SetActive (false);
			}
			
			
			else if (other.tag == "Fog")
			{
				other.gameObject.SetActive(false);
			}
			
			
			
			else if (other.tag == "Hide")
			{
				other.gameObject.SetActive (false);
				
				// The int overload excludes 4, so the mob spawns 2 units right, left, up or down
				// with equal odds.
				Rand = Random.Range(0,4);
				
				if (Rand == 0)
				{
					Instantiate (hide_4_Mob, new Vector3(2f,0f,0f)+transform.position, transform.rotation);
				}
				
				else if (Rand == 1)
				{
					Instantiate (hide_4_Mob, new Vector3(-2f,0f,0f)+transform.position, transform.rotation);
				}
				
				else if (Rand == 2)
				{
					Instantiate (hide_4_Mob, new Vector3(0f,2f,0f)+transform.position, transform.rotation);
				}
				
				else if (Rand == 3)
				{
					Instantiate (hide_4_Mob, new Vector3(0f,-2f,0f)+transform.position, transform.rotation);
				}

			}
			
			
			else if (other.tag == "Hide_Bomb")
			{
				other.gameObject.SetActive (false);
				
				Instantiate (hide_Bomb, transform.position, transform.rotation);
			}
			
			else if (other.tag == "Chair_x_1")
			{
				//Call the Player's attack trigger.
				animator.SetTrigger ("playerChop");
				//Subtract chairLoss points from Player's food.
				food -= Static.chairLoss;
				//Update the food text display to reflect the score.
				foodText.text = "" + food;

				//Play an effect using SoundManager and pass in the chop sound to be played.
				SoundManager.instance.RandomizeSfx (chopSound);
				
				//Make other object inactive, to remove it from the scene.
				other.gameObject.SetActive (false);
				
				// A zero offset spawns the replacement chair on the player's own cell.
				Instantiate (chair_x_1, new Vector3(0f,0f,0f)+transform.position, transform.rotation);
			}
			
			else if (other.tag == "Chair_x_m1")
			{
				//Call the Player's attack trigger.
				animator.SetTrigger ("playerChop");
				//Subtract chairLoss points from Player's food.
				food -= Static.chairLoss;
				//Update the food text display to reflect the score.
				foodText.text = "" + food;
				//Play an effect using SoundManager and pass in the chop sound to be played.
				SoundManager.instance.RandomizeSfx (chopSound);
				//Make other object inactive, to remove it from the scene.
				other.gameObject.SetActive (false);
				
				Instantiate (chair_x_m1, new Vector3(0f,0f,0f)+transform.position, transform.rotation);
			}
			
			else if (other.tag == "Chair_y_1")
			{
				//Call the Player's attack trigger.
				animator.SetTrigger ("playerChop");
				//Subtract chairLoss points from Player's food.
				food -= Static.chairLoss;
				//Update the food text display to reflect the score.
				foodText.text = "" + food;
				//Play an effect using SoundManager and pass in the chop sound to be played.
				SoundManager.instance.RandomizeSfx (chopSound);
				//Make other object inactive, to remove it from the scene.
				other.gameObject.SetActive (false);
				
				Instantiate (chair_y_1, new Vector3(0f,0f,0f)+transform.position, transform.rotation);
			}
			
			else if (other.tag == "Chair_y_m1")
			{
				//Call the Player's attack trigger.
				animator.SetTrigger ("playerChop");
				//Subtract chairLoss points from Player's food.
				food -= Static.chairLoss;
				//Update the food text display to reflect the score.
				foodText.text = "" + food;
				//Play an effect using SoundManager and pass in the chop sound to be played.
				SoundManager.instance.RandomizeSfx (chopSound);
				//Make other object inactive, to remove it from the scene.
				other.gameObject.SetActive (false);
				
				Instantiate (chair_y_m1, new Vector3(0f,0f,0f)+transform.position, transform.rotation);
			}
			
			
			else if (other.tag == "Plasma")
			{
				//Call the Player's attack trigger.
				animator.SetTrigger ("playerChop");
				//Play the plasma break sound.
				SoundManager.instance.RandomizeSfx (plasmaBroke);
				//Make other object inactive, to remove it from the scene.
				other.gameObject.SetActive (false);
				
			}
			
			
			else if (other.tag == "Knife")
			{
				//Call the Player's weapon trigger.
				animator.SetTrigger ("Knife");
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (knifeSound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
				
				
				gos = GameObject.FindGameObjectsWithTag("Enemy");
				
				GameObject closest = null;
				float distance = Mathf.Infinity;
				Vector3 position = transform.position;
				foreach (GameObject go in gos)
				{
					Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
					{
						closest = go;
						distance = curDistance;
					}
				}
				
				if (closest)
				{
					
					// wallDamage is saved and restored around the hit, so any change to it during
					// DamageWall does not carry over. The bonus only adds to this one hit.
					savedDamage = wallDamage;
					wallhp = closest.GetComponent <Wall>();
					
					// Only the single nearest enemy is hit, for the player's damage plus the knife
					// bonus. If no Enemy is active, closest stays null and no hit or sound
					// happens.
					wallhp.DamageWall(wallDamage+Static.knife);
					
					wallDamage = savedDamage;
					dpsText.text = "" + wallDamage;
					
					SoundManager.instance.RandomizeSfx (knifeSound);
				}
				
			}
			
			
			
			else if (other.tag == "Gun")
			{
				//Call the Player's weapon trigger.
				animator.SetTrigger ("Gun");
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (gunSound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
				
				
				gos = GameObject.FindGameObjectsWithTag("Enemy");
				
				GameObject closest = null;
				float distance = Mathf.Infinity;
				Vector3 position = transform.position;
				foreach (GameObject go in gos)
				{
					Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
					{
						closest = go;
						distance = curDistance;
					}
				}
				
				if (closest)
				{
					
					savedDamage = wallDamage;
					wallhp = closest.GetComponent <Wall>();
					
					// Nearest enemy only, player damage plus the gun bonus, and wallDamage is
					// restored after.
					wallhp.DamageWall(wallDamage+Static.gun);
					
					wallDamage = savedDamage;
					dpsText.text = "" + wallDamage;
					
					SoundManager.instance.RandomizeSfx (gunSound);
				}
				
			}
			
			
			else if (other.tag == "Shotgun")
			{
				//Call the Player's weapon trigger.
				animator.SetTrigger ("Shotgun");
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (shotgunSound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
				
				
				gos = GameObject.FindGameObjectsWithTag("Enemy");
				
				GameObject closest = null;
				float distance = Mathf.Infinity;
				Vector3 position = transform.position;
				foreach (GameObject go in gos)
				{
					Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
					{
						closest = go;
						distance = curDistance;
					}
				}
				
				if (closest)
				{
					
					savedDamage = wallDamage;
					wallhp = closest.GetComponent <Wall>();
					
					// Nearest enemy only, player damage plus the shotgun bonus, and wallDamage is
					// restored after.
					wallhp.DamageWall(wallDamage+Static.shotgun);
					
					wallDamage = savedDamage;
					dpsText.text = "" + wallDamage;
					
					SoundManager.instance.RandomizeSfx (shotgunSound);
				}
				
			}
			
			
			else if (other.tag == "Rifle")
			{
				//Call the Player's weapon trigger.
				animator.SetTrigger ("Rifle");
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (rifleSound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
				
				
				gos = GameObject.FindGameObjectsWithTag("Enemy");
				
				
				GameObject closest = null;
				float distance = Mathf.Infinity;
				Vector3 position = transform.position;
				foreach (GameObject go in gos)
				{
					Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
					{
						closest = go;
						distance = curDistance;
						
						// Unlike Knife/Gun/Shotgun, the hit happens inside the scan. Every enemy
						// that becomes the new nearest so far is hit, so the first enemy in the
						// array is always hit and others only if closer than all before them.
						savedDamage = wallDamage;
						wallhp = go.GetComponent <Wall>();
						
						wallhp.DamageWall(wallDamage+Static.rifle_mass);
						
						wallDamage = savedDamage;
						dpsText.text = "" + wallDamage;
						
						SoundManager.instance.RandomizeSfx (rifleSound);
					}
				}
				
				
			}

			
			else if (other.tag == "Gatling")
			{
				//Call the Player's weapon trigger.
				animator.SetTrigger ("Gatling");
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (gatlingSound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
				
				
				gos = GameObject.FindGameObjectsWithTag("Enemy");
				
				
				GameObject closest = null;
				float distance = Mathf.Infinity;
				Vector3 position = transform.position;
				foreach (GameObject go in gos)
				{
					Vector3 diff = go.transform.position - position;
					float curDistance = diff.sqrMagnitude;
					if (curDistance < distance)
					{
						closest = go;
						distance = curDistance;
						
						// Same scan-time hit as Rifle: each enemy that is a new nearest-so-far
						// takes wallDamage + gatling_mass, so the set hit depends on array order.
						savedDamage = wallDamage;
						wallhp = go.GetComponent <Wall>();
						
						wallhp.DamageWall(wallDamage+Static.gatling_mass);
						
						wallDamage = savedDamage;
						dpsText.text = "" + wallDamage;
						
						SoundManager.instance.RandomizeSfx (gatlingSound);
						
					}
				}
				
				
				
			}


			else if (other.tag == "BazukaLeft")
			{
				//Call the Player's weapon trigger.
				animator.SetTrigger ("Bazuka");
				
				// Faces the sprite left to match the shot, which spawns one unit to the left.
				transform.localScale = new Vector3 (-1f, 1f, 1f);

				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (bazukaSound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
				
				Instantiate (bazukaAmmoLeft, new Vector3(-1f,0f,0f)+transform.position, transform.rotation);
				
				SoundManager.instance.RandomizeSfx (bazukaSound);			
			}
			
			else if (other.tag == "Bazuka")
			{
				//Call the Player's weapon trigger.
				animator.SetTrigger ("Bazuka");
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (bazukaSound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
				// The shot spawns one unit to the right. The sprite scale is left as it is.
				Instantiate (bazukaAmmo, new Vector3(1f,0f,0f)+transform.position, transform.rotation);
				
				SoundManager.instance.RandomizeSfx (bazukaSound);			
			}
			
			
			//Check if the tag of the trigger collided with is Weapon.
			else if(other.tag == "Weapon")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Update the damage text display.
				dpsText.text = "" + wallDamage;
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			
			
			//Check if the tag of the trigger collided with is Donate.
			else if(other.tag == "Donate")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppDonate to the players current damage.
				wallDamage += Static.ppDonate;
				dpsText.text = "" + wallDamage;
				
				//Play a sound using SoundManager and pass in the two drink sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (drinkSound1, drinkSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Met.
			else if(other.tag == "Met")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppMet to the players current damage.
				wallDamage += Static.ppMet;
				dpsText.text = "" + wallDamage;
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			
			//Check if the tag of the trigger collided with is 7_9_Aid.
			else if(other.tag == "7_9_Aid")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add pp7_9_Aid to the players current damage.
				wallDamage += Static.pp7_9_Aid;
				dpsText.text = "" + wallDamage;
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Drug.
			else if(other.tag == "Drug")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppDrug to the players current damage.
				wallDamage += Static.ppDrug;
				dpsText.text = "" + wallDamage;
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Psy.
			else if(other.tag == "Psy")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppPsy to the players current damage.
				wallDamage += Static.ppPsy;
				dpsText.text = "" + wallDamage;
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (weapon_Sound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Eg.
			else if(other.tag == "Eg")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppEg to the players current damage.
				wallDamage += Static.ppEg;
				dpsText.text = "" + wallDamage;
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (weapon_Sound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			
			//Check if the tag of the trigger collided with is Food.
			else if(other.tag == "Food")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Update the food text display.
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Jeen.
			else if(other.tag == "Jeen")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppJeen to the players current food total.
				food += Static.ppJeen;
				foodText.text = "" + food;
				
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Red.
			else if(other.tag == "Red")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppRed to the players current food total.
				food += Static.ppRed;
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two drink sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (drinkSound1, drinkSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Iguana.
			else if(other.tag == "Iguana")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppIguana to the players current food total.
				food += Static.ppIguana;
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Snake.
			else if(other.tag == "Snake")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppSnake to the players current food total.
				food += Static.ppSnake;
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Plate.
			else if(other.tag == "Plate")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppPlate to the players current food total.
				food += Static.ppPlate;
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two drink sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (drinkSound1, drinkSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Plato.
			else if(other.tag == "Plato")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppPlato to the players current food total.
				food += Static.ppPlato;
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two drink sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (drinkSound1, drinkSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is 10_12_Aid.
			else if(other.tag == "10_12_Aid")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add pp10_12_Aid to the players current food total.
				food += Static.pp10_12_Aid;
				foodText.text = "" + food;
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (weapon_Sound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Soda.
			else if(other.tag == "Soda")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppSoda to the players current food total.
				food += Static.ppSoda;
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two drink sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (drinkSound1, drinkSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Mentos.
			else if(other.tag == "Mentos")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppMentos to the players current food total.
				food += Static.ppMentos;
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two eat sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (eatSound1, eatSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Rad.
			else if(other.tag == "Rad")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppRad to the players current food total.
				food += Static.ppRad;
				foodText.text = "" + food;
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (weapon_Sound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is 16_18_Aid.
			else if(other.tag == "16_18_Aid")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add pp16_18_Aid to the players current food total.
				food += Static.pp16_18_Aid;
				foodText.text = "" + food;
				
				//Play the weapon sound using SoundManager.
				SoundManager.instance.RandomizeSfx (weapon_Sound);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			//Check if the tag of the trigger collided with is Flask.
			else if(other.tag == "Flask")
			{
				//Call the Player's take trigger.
				animator.SetTrigger ("playerTake");
				
				//Add ppFlask to the players current food total.
				food += Static.ppFlask;
				foodText.text = "" + food;
				
				//Play a sound using SoundManager and pass in the two drink sounds to be chosen from randomly.
				SoundManager.instance.RandomizeSfx (drinkSound1, drinkSound2);
				
				//Make other inactive to remove from scene when player runs into it.
				other.gameObject.SetActive (false);
			}
			
			
		}
		
		
		public void teleportIt()
		{
			// FindGameObjectsWithTag returns only active objects. At least one active Anomaly_Exit
			// must exist, or indexing the empty array throws.
			GameObject[] anomalyExits = GameObject.FindGameObjectsWithTag("Anomaly_Exit");
			// The int overload of Random.Range excludes the max, so every exit index from 0 to
			// Length-1 can be picked.
			int randomExit = Random.Range(0, anomalyExits.Length);
			gameObject.transform.position = anomalyExits[randomExit].transform.position;
			gameObject.transform.rotation = anomalyExits[randomExit].transform.rotation;
			
		}
		
		
		
		//Restart reloads the scene when called.
		private void Restart ()
		{
			//Load the last scene loaded, in this case Main, the only scene in the game.
			Application.LoadLevel (Application.loadedLevel);
			
			
			
			//Save the Player Data
			PlayerPrefs.SetInt ("Food", food);
			// These keys survive app restarts, unlike the GameManager fields, which only carry
			// values between scene loads.
			PlayerPrefs.SetInt ("Weapon", wallDamage);
			
			//Когда появляется секретка - сохраняем и дни и всю характеристику игрока для продолжения в секретке
			if (GameManager.level == 18) {
				PlayerPrefs.SetInt("Food_2", food);
				PlayerPrefs.SetInt("Weapon_2", wallDamage);
				PlayerPrefs.SetInt("Days_2", GameManager.level+1);
				PlayerPrefs.SetInt("Part_2", part_2+1);
			}

		}
		
		
		//LoseFood is called when an enemy attacks the player.
		//It takes a parameter loss which specifies how many points to lose.
		public void LoseFood (int loss)
		{
			//Set the trigger for the player animator to transition to the playerHit animation.
			animator.SetTrigger ("playerHit");
			
			//Subtract lost food points from the players total.
			food -= loss;
			
			//Update the food display with the new total.
			foodText.text = "" + food;
			
			//Check to see if game has ended.
			CheckIfGameOver ();
		}
		
		
		//CheckIfGameOver checks if the player is out of food points and if so, ends the game.
		public void CheckIfGameOver ()
		{
			//Check if food point total is less than or equal to zero.
			if (food <= 0) {
				//Call the PlaySingle function of SoundManager to play the game over sound.
				SoundManager.instance.PlaySingle (gameOverSound);
				
				//Stop the background music.
				SoundManager.instance.musicSource.Stop();
				
				//Call the GameOver function of GameManager.
				GameManager.instance.GameOver ();
			}
		}
		
		
	}
}
