/*
 * Flips its own game object between active and inactive each time ToggleActive is called.
 */
using UnityEngine;

namespace Completed
{
	public class Close : MonoBehaviour
	{

		public void ToggleActive()
	    {
			gameObject.SetActive (!gameObject.activeSelf);
		}
	}
}
