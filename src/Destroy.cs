/*
 * Gives the object a constant horizontal velocity of speed times direction while keeping its
 * vertical velocity. The whole object is destroyed when it touches an Outer trigger.
 */
using UnityEngine;

namespace Completed
{
	public class Destroy : MonoBehaviour
	{
		public float speed = 0.00001f;
		public float direction = 1f;



		// Use this for initialization
		void Start ()
		{
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (speed * direction, GetComponent<Rigidbody2D> ().velocity.y);
		}
		
			
		void OnTriggerEnter2D (Collider2D other)
		{
			if (other.tag == "Outer") 
			{
				Destroy (gameObject);

			}

		}
	}
}
