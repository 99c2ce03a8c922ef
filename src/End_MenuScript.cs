/*
 * Jumps to level 18 by setting the level counter and the restart flag, then loads the named scene.
 */
using UnityEngine;

namespace Completed
{
	public class End_MenuScript : MonoBehaviour
	{

		public void Choose(string Change)
		{
			GameManager.restarting = true;
			
			GameManager.level = 18;
			
			Application.LoadLevel(Change);
		}
	}
}
