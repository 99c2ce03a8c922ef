/*
 * On collision with a Portal-tagged object, moves this object to the position and rotation of a
 * random PortalExit-tagged object.
 */
using UnityEngine;

namespace Completed
{
	public class PortalScript : MonoBehaviour {

		void OnCollisionEnter2D(Collision2D col) 
		{
			if(col.gameObject.tag == "Portal")
				teleportIt();
		}
		
		void teleportIt() 
		{
			GameObject[] portalExits = GameObject.FindGameObjectsWithTag("PortalExit");
			// The integer overload excludes its maximum, so the index runs from 0 to Length-1.
			int randomExit = Random.Range(0, portalExits.Length);
			gameObject.transform.position = portalExits[randomExit].transform.position;
			gameObject.transform.rotation = portalExits[randomExit].transform.rotation;
		}
	}
}
