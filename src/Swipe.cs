/*
 * Holds three UI helpers: Swipe_Off switches between the On and Off objects and stores the mode in
 * PlayerPrefs under "Control", while Swipe_Vert and Swipe_Hor swing a Rigidbody2D along one axis
 * by reversing its velocity every second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Completed
{
    public class Swipe_Off : MonoBehaviour {

		public GameObject On;
		public GameObject Off;
		private int control;

        // Use this for initialization
        void Start () {
		
			// GetInt gives 0 for a key never saved, so a first run shows On.
			control = PlayerPrefs.GetInt("Control");
		
				if(control == 0){
					On.SetActive(true);
					Off.SetActive(false);
				}
			
				if(control == 1){
					On.SetActive(false);
					Off.SetActive(true);
					gameObject.SetActive(!gameObject.activeSelf);
				}
				
        }
		
		public void Control_off(){
			
			control = PlayerPrefs.GetInt("Control");
			
			// Flips this object first; active with mode 0 then hides itself and stores 1, and
			// inactive with mode 1 comes back and stores 0, with the activeSelf test keeping one
			// call from doing both.
			gameObject.SetActive(!gameObject.activeSelf);
			if(control == 0){
			Off.SetActive(true);
			On.SetActive(false);
			PlayerPrefs.SetInt("Control", control = 1);
			}
			control = PlayerPrefs.GetInt("Control");
			
			if(gameObject.activeSelf && control == 1){
			Off.SetActive(false);
			On.SetActive(true);
			PlayerPrefs.SetInt("Control", control = 0);
			}
			
		}

    }
	public class Swipe_Vert : MonoBehaviour {

        // Use this for initialization
        private Rigidbody2D rb;
        void Start () {
			rb = GetComponent<Rigidbody2D>();
			rb.velocity = new Vector2(0, 150);
			StartCoroutine(Down());
		}
		/// <summary>
		/// Each coroutine starts the other before ending, so one wait runs at a time.
		/// </summary>
		IEnumerator Down() {
			yield return new WaitForSeconds(1);
            rb.velocity = new Vector2(0, -150);
			StartCoroutine(Up());
		}

		IEnumerator Up() {
			yield return new WaitForSeconds(1);
			rb.velocity = new Vector2(0, 150);
			StartCoroutine(Down());
        }
    }
	public class Swipe_Hor : MonoBehaviour {

        // Use this for initialization
        private Rigidbody2D rb;
        void Start () {
			
			rb = GetComponent<Rigidbody2D>();
			rb.velocity = new Vector2(150, 0);
			StartCoroutine(Left());
		}
		IEnumerator Left() {
			yield return new WaitForSeconds(1);
            rb.velocity = new Vector2(-150, 0);
			StartCoroutine(Right());
		}

		IEnumerator Right() {
			yield return new WaitForSeconds(1);
			rb.velocity = new Vector2(150, 0);
			StartCoroutine(Left());
        }
		
    }
}
