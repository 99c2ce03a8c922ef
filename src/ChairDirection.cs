/*
 * Launches a chair in a straight line and, on its first matching trigger contact, stops it, plays
 * a break sound, swaps its sprite for levels 7 to 9 and removes this behaviour. Contact with an
 * enemy or wall also deals the player's wall damage plus a chair bonus to that target's Wall
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Completed
{
	public class ChairDirection : MonoBehaviour 
	{
		public float speed_x;
		public float speed_y;

		public float dir_x;		
		public float dir_y;
		private int Rand;

		private Wall wallhp;
		
		public Sprite dmgSprite_1;					
		public Sprite dmgSprite_2;					
		public Sprite dmgSprite_3;
		
		private SpriteRenderer spriteRenderer;	

		public AudioClip Roll_Sound;
		public AudioClip Die_Sound;

		public static int savedDamage;

		private Text dpsText;						//UI Text to display dps text.
		
		
		void Start ()
		{
			// Velocity is set once here, and each axis is speed times a direction factor: speed_x
			// = 5, dir_x = 1, dir_y = 0 gives (5, 0).
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed_x*dir_x, speed_y*dir_y);
			
			//Play the new audio clip.
			SoundManager.instance.RandomizeSfx (Roll_Sound);
		}
		
		void OnTriggerEnter2D(Collider2D other)
		{
			if (other.tag == "Enemy" || other.tag == "Wall") 
			{
				// Player.wallDamage is kept in savedDamage and written back after the hit, so the
				// chair bonus never changes the stored weapon value.
				savedDamage = Player.wallDamage;
				wallhp = other.gameObject.GetComponent<Wall> ();
				// Damage is the current weapon value plus the chair bonus, so 2 + 3 deals 5. The
				// target must carry a Wall component.
				wallhp.DamageWall (Player.wallDamage + Static.chair_dps);
				Player.wallDamage = savedDamage;
				dpsText = GameObject.Find ("DpsText").GetComponent <Text> ();
				dpsText.text = "" + Player.wallDamage;
				// Both parts are multiplied by zero, so the chair stops dead.
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed_x * 0, GetComponent<Rigidbody2D> ().velocity.y * 0);
				SoundManager.instance.RandomizeSfx (Die_Sound);
				spriteRenderer = GetComponent<SpriteRenderer> ();
				// Only levels 7, 8 and 9 get a broken sprite; on any other level the current
				// sprite stays.
				if (GameManager.level == 7) 
				{
					spriteRenderer.sprite = dmgSprite_1;
				}
				if (GameManager.level == 8) 
				{
					spriteRenderer.sprite = dmgSprite_2;
				}
				if (GameManager.level == 9) 
				{
					spriteRenderer.sprite = dmgSprite_3;
				}
				// Removes only this behaviour, so the chair stays in the scene as a stopped prop.
				Destroy (GetComponent<ChairDirection> ());
			}

			// This block repeats the stop-and-break steps with no damage call. A Wall contact
			// matches both blocks, because Destroy takes effect only at the end of the frame.
			if (other.tag == "Outer" || other.tag == "Wall" || other.tag == "Chair" || other.tag == "Dead") 
			{
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed_x * 0, GetComponent<Rigidbody2D> ().velocity.y * 0);
				SoundManager.instance.RandomizeSfx (Die_Sound);
				spriteRenderer = GetComponent<SpriteRenderer> ();
				if (GameManager.level == 7) 
				{
					spriteRenderer.sprite = dmgSprite_1;
				}
				if (GameManager.level == 8) 
				{
					spriteRenderer.sprite = dmgSprite_2;
				}
				if (GameManager.level == 9) 
				{
					spriteRenderer.sprite = dmgSprite_3;
				}
				Destroy (GetComponent<ChairDirection> ());
			}
		}

	}
}
