/*
 * A destructible block with hit points shown in hpText: Info raises hp up to Static.max_h, and
 * DamageWall lowers Player.wallDamage by the current hp, applies damage and, at zero, replaces the
 * block with a corpse and one random reward.
 */
using Completed;
using UnityEngine;
using UnityEngine.UI;

namespace Completed
{
    public class Wall : MonoBehaviour {
        public AudioClip hitSound;
		public  Sprite dmgSprite;
		
		public static int ten = 10;
		
        public int hp = 2;
        public Text hpText;
		
		public GameObject corpse;
		
		private int Rand;
		public GameObject reward;
		public GameObject reward2;

		private Animator animator;
        private SpriteRenderer spriteRenderer;

        private Text dpsText;
		
		
        void Awake () {
		
		spriteRenderer = GetComponent<SpriteRenderer>();
			}
			
			
		
        // Use this for initialization
        void Start () {
		
			hpText.text = "" + hp;
			animator = GetComponent<Animator>();
        }
		
		public void Info () {
		
			hp += Static.Anomal_hp;
			hpText.text = "" + hp;
			
			if (hp > Static.max_h){
			hp = Static.max_h;
			hpText.text = "" + hp;
			}
        }
		
        public void DamageWall(int loss) {
		
		SoundManager.instance.RandomizeSfx (hitSound);
		
		spriteRenderer.sprite = dmgSprite;
		
			// Uses hp before the hit: wallDamage 10 against hp 2 becomes 8; results at or below
			// zero are raised to 1.
			Player.wallDamage -= hp;
			
				if (Player.wallDamage <= 0){
				Player.wallDamage = 1;
				}
				
			dpsText = GameObject.Find("DpsText").GetComponent<Text>();
			dpsText.text = "" + Player.wallDamage;
		
		hp -= loss;
		hpText.text = "" + hp;
		animator.SetTrigger ("enemyHit");
		
		if (hp <= 0){
		gameObject.SetActive (false);
		}
		
		if (hp <= 0){
		Instantiate (corpse, transform.position, transform.rotation);
		}
		
		if (hp <= 0){
		
		// Range with int bounds excludes 4, so 0 to 3 pick right or left for reward and up or down
		// for reward2, each one cell from the wall.
		Rand = Random.Range (0, 4);
			if (Rand == 0){
			Instantiate (reward, (new Vector3 (1, 0, 0) + transform.position), transform.rotation);
			}
			
			else if (Rand == 1){
			Instantiate (reward, (new Vector3 (-1, 0, 0) + transform.position), transform.rotation);
			}
			
			else if (Rand == 2){
			Instantiate (reward2, (new Vector3 (0, 1, 0) + transform.position), transform.rotation);
			}
			
			else if (Rand == 3){
			Instantiate (reward2, (new Vector3 (0, -1, 0) + transform.position), transform.rotation);
			}
		}
		
        }
    }
}
