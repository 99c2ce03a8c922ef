/*
 * Does the same restore as Continue: saved day, food and weapon values, the restart flag, then the
 * named scene.
 */
using UnityEngine;

namespace Completed
{
	public class ContinueGame : MonoBehaviour
	{
		public void Choose(string Change)
		{
			GameManager.restarting = true;
			
			GameManager.level = PlayerPrefs.GetInt ("Days");
	
			Player.food  = PlayerPrefs.GetInt ("Food");
			Player.wallDamage  = PlayerPrefs.GetInt ("Weapon");
			Application.LoadLevel(Change);
		}
	}
}
