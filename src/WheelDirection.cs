/*
 * A rolling hazard launched at speed times direction on each axis; touching the player costs
 * Static.wheel_foodLoss food, and touching the player or any listed boundary or wheel tag stops it
 * and starts its Die animation.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

namespace Completed
{
    public class WheelDirection : MonoBehaviour {

		public float speed_x;
		public float speed_y;

		
		public float dir_x;
		public float dir_y;
		
		private int Rand;
		
		private Wall wallhp;
		
		private Text foodText;
		
		public AudioClip Roll_Sound;
		public AudioClip Die_Sound;
		
		Animator animator; 


		void Start () {
			
			animator = GetComponent<Animator>();
			animator.SetTrigger("Roll");
			
		
			// dir_x and dir_y act as signs, e.g. dir_x -1 with speed_x 3 rolls left at 3 units per
			// second.
			GetComponent<Rigidbody2D>().velocity = new Vector2(speed_x * dir_x, speed_y * dir_y);
			SoundManager.instance.RandomizeSfx (Roll_Sound);
		}
		
		private void OnTriggerEnter2D(Collider2D other) {
			
			if (other.tag == "Player"){
                Player.food -= Static.wheel_foodLoss;
                foodText = GameObject.Find("FoodText").GetComponent<Text>();
                foodText.text = "" + Player.food;
			   animator.SetTrigger("Die");
			   // Multiplying both components by zero stops the wheel in place.
			   GetComponent<Rigidbody2D>().velocity = new Vector2(speed_x * 0, GetComponent<Rigidbody2D>().velocity.y * 0);
			   SoundManager.instance.RandomizeSfx (Die_Sound);
			}
			
			if (other.tag == "Outer" ||
				other.tag == "Wall" ||
				other.tag == "Wheel" ||
				other.tag == "Wheel_x_1" ||
				other.tag == "Wheel_x_m1" ||
				other.tag == "Wheel_y_1" ||
				other.tag == "Wheel_y_m1"){
					
					animator.SetTrigger("Die");
			   GetComponent<Rigidbody2D>().velocity = new Vector2(speed_x * 0, GetComponent<Rigidbody2D>().velocity.y * 0);
			   SoundManager.instance.RandomizeSfx (Die_Sound);
				
			}
			
			}
			}
}
