/*
 * On awake, reads the saved day and stores 1 when the result is 0. Any day past 1 is copied into
 * the level counter.
 */
using UnityEngine;

namespace Completed
{
	public class Day_1 : MonoBehaviour
	{
		
		public static int day;

		
		void Awake()

		{
			day = PlayerPrefs.GetInt ("Days", day);
			if (day == 0) {

				PlayerPrefs.SetInt ("Days", 1);
				
			}
			
			if (day > 1) {

				GameManager.level = PlayerPrefs.GetInt ("Days");
				
			}
			
		}
	}
}
