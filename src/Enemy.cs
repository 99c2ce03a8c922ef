/*
 * Drives a turn-based enemy that GameManager registers at start and moves in sequence. It steps
 * toward the player on every other turn and takes food from the player when blocked by them.
 * Trigger contacts add level-specific effects: anomalies teleport it and raise its damage up to a
 * cap, wheels are swapped for fresh prefabs, and it reacts to gun bots on levels 13 to 15 and to a
 * bazooka tag on level 18.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Completed
{
	public class Enemy : MovingObject
	{
		public int playerDamage = 3; 							
		public Text dpseText;	
		public AudioClip Attack_Sound;
		
		private Animator animator;						
		private Transform target;						
		private bool skipMove;	
		
		public GameObject wheel_x_1;
		public GameObject wheel_x_m1;
		public GameObject wheel_y_1;
		public GameObject wheel_y_m1;

		public AudioClip gunSound;					
		public AudioClip shotgunSound;					
		public AudioClip plasmaSound;	
		private Text foodText;	
		public GameObject TurretAmmo;

		public AudioClip TurretSound;					
		private Wall wallhp;		

		public Text tur_am_info;


		public GameObject[] gos;
		
		protected override void Start ()
		{
			GameManager.instance.AddEnemyToList (this);
			animator = GetComponent<Animator> ();
			target = GameObject.FindGameObjectWithTag ("Player").transform;
			dpseText.text = "" + playerDamage;
			base.Start ();
			if (GameManager.level == 18) {
				tur_am_info.text = "" + Static.turret_foodLoss;	
			}
		}

		protected override void AttemptMove <T> (int xDir, int yDir)
		{

			// skipMove alternates: a call that moves sets it, and the next call clears it and
			// returns.
			if (skipMove) {
				skipMove = false;
				return;
			}
			
			base.AttemptMove <T> (xDir, yDir);
			
			skipMove = true;
		}
		
		public void MoveEnemy ()
		{

			animator.SetTrigger ("enemyRun");
			int xDir = 0;
			int yDir = 0;


			// When the x offset is effectively zero the enemy steps vertically, otherwise
			// horizontally. An enemy at (3,2) with the player at (3,5) gets (0,1).
			if (Mathf.Abs (target.position.x - transform.position.x) < float.Epsilon)
				yDir = target.position.y > transform.position.y ? 1 : -1;
			else
				xDir = target.position.x > transform.position.x ? 1 : -1;
			
			AttemptMove <Player> (xDir, yDir);

		}
		
		void OnTriggerEnter2D(Collider2D other)
		{


			// Static.nextFire is shared by all enemies, so one teleport blocks every anomaly
			// teleport for Anomal_Rate seconds.
			if (other.tag == "Anomaly" && Time.time > Static.nextFire) 
			{
				Static.nextFire = Time.time + Static.Anomal_Rate;
				teleportIt();
			}
			else if (other.tag == "Wheel_x_1")
			{
				animator.SetTrigger ("enemyChop");
				// The touched wheel is hidden and a copy of the matching prefab spawns at this
				// enemy's position.
				other.gameObject.SetActive (false);
				Instantiate (wheel_x_1, new Vector3 (0, 0, 0) + transform.position, transform.rotation);
			}
			else if (other.tag == "Wheel_x_m1")
			{
				animator.SetTrigger ("enemyChop");
				other.gameObject.SetActive (false);
				Instantiate (wheel_x_m1, new Vector3 (0, 0, 0) + transform.position, transform.rotation);
			}
			else if (other.tag == "Wheel_y_1")
			{
				animator.SetTrigger ("enemyChop");
				other.gameObject.SetActive (false);
				Instantiate (wheel_y_1, new Vector3 (0, 0, 0) + transform.position, transform.rotation);
			}
			else if (other.tag == "Wheel_y_m1")
			{
				animator.SetTrigger ("enemyChop");
				other.gameObject.SetActive (false);
				Instantiate (wheel_y_m1, new Vector3 (0, 0, 0) + transform.position, transform.rotation);
			}

			if (GameManager.level == 13 || GameManager.level == 14 || GameManager.level == 15) 
				
			{
				
				GameObject player = GameObject.FindGameObjectWithTag ("Player");
				
				// Only a gun bot within attackDistance of the player is consumed. The bot and its
				// parent are hidden, the player loses Static.x_gun food, and the food display is
				// refreshed.
				if (other.tag == "Gun_Bot" && Vector2.Distance (transform.position, player.transform.position) <= Static.attackDistance) 
				{
					animator.SetTrigger ("Gun");
					SoundManager.instance.RandomizeSfx (plasmaSound);
					other.gameObject.SetActive (false);
					other.transform.parent.gameObject.SetActive(false);
					Player.food -= Static.x_gun;
					foodText = GameObject.Find ("FoodText").GetComponent <Text> ();
					foodText.text = "" + Player.food;     
					SoundManager.instance.RandomizeSfx (plasmaSound);
				}
			}	

			if (GameManager.level == 18 && other.tag == "BazukaLeft") 
			{
				animator.SetTrigger ("enemyChop");
				SoundManager.instance.RandomizeSfx (TurretSound);
				Instantiate (TurretAmmo, transform.position, transform.rotation);
				SoundManager.instance.RandomizeSfx (TurretSound);
			}

		}

		public void teleportIt(){
			
			GameObject[] anomalyExits = GameObject.FindGameObjectsWithTag("Anomaly_Exit");
			int index = Random.Range(0,anomalyExits.Length);
			
			this.gameObject.transform.position = anomalyExits[index].transform.position;
			this.gameObject.transform.rotation = anomalyExits[index].transform.rotation;
			playerDamage += Static.Anomal_dps;
			dpseText.text = "" + playerDamage;

			// Damage grows by Anomal_dps per teleport but is clamped to max_a: 3 + 2 with a cap of
			// 4 shows 4.
			if (playerDamage > Static.max_a) {
				playerDamage = Static.max_a;
				dpseText.text = "" + playerDamage;
			}
			wallhp = this.gameObject.GetComponent<Wall>();
			
			wallhp.Info();
		}
		
		protected override void OnCantMove <T> (T component)
		{

			Player hitPlayer = component as Player;
			wallhp = this.gameObject.GetComponent<Wall> ();
			
			// A Wall hp of exactly zero does nothing; only positive hp costs the player
			// playerDamage food.
			if (wallhp.hp == 0) {
				
			} else if (wallhp.hp > 0) {
				hitPlayer.LoseFood (playerDamage);		
				animator.SetTrigger ("enemyChop");
				SoundManager.instance.RandomizeSfx (Attack_Sound);
			}
				
		}
	}
}
