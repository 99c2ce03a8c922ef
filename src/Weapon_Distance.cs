/*
 * Shows the assigned canvas only on levels 13, 14 and 15, hiding it on every other level.
 */
using UnityEngine;

namespace Completed
{
    public class Weapon_Distance : MonoBehaviour {

		public GameObject canvas;

        // Use this for initialization
        void Start () {
			canvas.SetActive (false);

			if(GameManager.level == 13 || GameManager.level == 14 || GameManager.level == 15){
                canvas.SetActive (true);
			}
        }
    }
}
