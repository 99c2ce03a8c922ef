/*
 * Swaps between two cameras while the left Alt key is held: cam_2 starts disabled, pressing Alt
 * shows it instead of cam_1, and releasing Alt switches back.
 */
using UnityEngine;

namespace Completed
{
    public class Alt : MonoBehaviour
    {
        public GameObject cam_1;
        public GameObject cam_2;
        // Use this for initialization
        void Start()
        {
            cam_2.SetActive(false);
        }

        // Update is called once per frame
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.LeftAlt))
            {
                cam_1.SetActive(false);
                cam_2.SetActive(true);
            }
            if (Input.GetKeyUp(KeyCode.LeftAlt))
            {
                cam_1.SetActive(true);
                cam_2.SetActive(false);
            }
        }
    }
}
