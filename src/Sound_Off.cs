/*
 * Matches the AudioListener and the On/Off objects to the saved Sound value (0 on, 1 off), and
 * flips that value in Sound_off.
 */
using UnityEngine;

namespace Completed
{
	public class Sound_Off : MonoBehaviour {

		public GameObject On;
		public GameObject Off;
		int sound; 

		void Start (){
			sound = PlayerPrefs.GetInt ("Sound");
			if (sound == 0)
			{
				GetComponent<AudioListener>().enabled = true; 
				On.SetActive(true);
				Off.SetActive(false);
			}
			if (sound == 1)
			{
				GetComponent<AudioListener>().enabled = false;
				On.SetActive(false);
				Off.SetActive(true);
				
				// This object is active while Start runs, so with sound off it hides itself.
				gameObject.SetActive (!gameObject.activeSelf);
			}
		}

		public void Sound_off () {
			
			sound = PlayerPrefs.GetInt ("Sound");
			
			gameObject.SetActive (!gameObject.activeSelf);
			
			if (sound == 0)
			{
				GetComponent<AudioListener>().enabled = false;
				Off.SetActive(true);
				On.SetActive(false);
				PlayerPrefs.SetInt ("Sound", sound = 1);		
			}
			
			sound = PlayerPrefs.GetInt ("Sound");
			// Sound comes back on only if the toggle above left this object active and the stored
			// value is 1.
			if (gameObject.activeSelf && sound == 1)
			{
				GetComponent<AudioListener>().enabled = true; 
				Off.SetActive(false);
				On.SetActive(true);
				PlayerPrefs.SetInt ("Sound", sound = 0);		
			}
		}
	}
}
