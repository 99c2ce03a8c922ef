/*
 * Turns off its BoxCollider2D at start; Update is empty.
 */
using UnityEngine;

namespace Completed
{
	public class Fog : MonoBehaviour
	{

		void Start ()
		{
			BoxCollider2D boxCollider = GetComponent <BoxCollider2D> ();
			boxCollider.enabled = false;

		}

		void Update ()
		{
		}
	}
}
