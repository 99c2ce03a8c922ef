/*
 * Restores day, food and weapon from the second set of saved keys, marks a restart and loads the
 * named scene.
 */
using UnityEngine;

namespace Completed
{
	public class Continue_Part_2 : MonoBehaviour
	{
		public void Choose(string Change)
		{

			GameManager.restarting = true;
			
			GameManager.level = PlayerPrefs.GetInt ("Days_2");
			
			Player.food  = PlayerPrefs.GetInt ("Food_2");
			Player.wallDamage  = PlayerPrefs.GetInt ("Weapon_2");
			Application.LoadLevel(Change);
		}
	}
}
