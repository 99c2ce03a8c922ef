/*
 * Quits the application when ExitGame is called.
 */
using UnityEngine;

namespace Completed
{
	public class Exit : MonoBehaviour
	{

		public void ExitGame()
		{
			Application.Quit();
		}
	}
}
