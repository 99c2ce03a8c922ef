/*
 * Deactivates this object when it enters a Wall, Outer or Dead trigger; Start and Update are
 * empty.
 */
using UnityEngine;

namespace Completed
{
	public class DropDestroy : MonoBehaviour
	{
	

		void Start ()
		{
		}
		

		void Update ()
		{
		}
		
		void OnTriggerEnter2D (Collider2D other)
		{
			if (other.tag == "Wall" || other.tag == "Outer" || other.tag == "Dead") 
			{
				gameObject.SetActive(false);
				
			}
			
		}
	}
}
