/*
 * A turret shot that flies horizontally and explodes on touching the player, a wall or a
 * Dead-tagged object, spawning respawnPrefab at a wall when no Bazuka-tagged object exists.
 */
using UnityEngine;

namespace Completed
{
	using UnityEngine.UI;
	public class Turret_Ammo : MonoBehaviour {
	
	public float direction;
	
	private Text foodText;
		
	private Animator animator;
	public AudioClip ExpSound;
		
	private GameObject respawn;
	public GameObject respawnPrefab;

        // Use this for initialization
        void Start () {
		
			animator = GetComponent<Animator>();

			// direction acts as a sign: -1 sends the shot left at turret_speed and mirrors the
			// sprite, keeping any vertical velocity.
			GetComponent<Rigidbody2D>().velocity = new Vector2(Static.turret_speed*direction, GetComponent<Rigidbody2D>().velocity.y);
			transform.localScale = new Vector2 (direction, 1);
			// Without a hit the shot still removes itself after 10 seconds.
			Destroy(gameObject, 10);
        }
		
	private void OnTriggerEnter2D (Collider2D other) {

		if (other.tag == "Player"){
		
			Player.food -= Static.turret_foodLoss;
			foodText = GameObject.Find("FoodText").GetComponent<Text>();
			foodText.text = "" + Player.food;
			
			animator.SetTrigger("BazukaExp");
			SoundManager.instance.RandomizeSfx (ExpSound);
			// The 0.1 s delay gives the BazukaExp animation time to start before the object goes.
			Destroy(gameObject, 0.1f);
		}
		
		if (other.tag == "Wall"){
		
			animator.SetTrigger("BazukaExp");
			SoundManager.instance.RandomizeSfx (ExpSound);
			Destroy(gameObject, 0.1f);
			
			respawn = GameObject.FindWithTag("Bazuka");
					// FindWithTag returns null when no active object has the tag, so a new one
					// appears one unit right of the impact only if none is present.
					if (respawn == null){
					Instantiate (respawnPrefab, (new Vector3 (1, 0, 0) + transform.position), transform.rotation);
					}
					
		}
		
		if (other.tag == "Dead"){
		
			animator.SetTrigger("BazukaExp");
			SoundManager.instance.RandomizeSfx (ExpSound);
			Destroy(gameObject, 0.1f);
			other.gameObject.SetActive(false);
			
		}
		
	}
    }
}
