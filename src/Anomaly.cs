/*
 * Moves a trigger object in one of four straight directions at one unit per second. When it
 * touches an edge, a wall, another anomaly or an item, it replaces itself with a fresh copy of the
 * anomaly prefab at the same spot.
 */
using System;
using UnityEngine;
namespace Completed
{
    public class Anomaly : MonoBehaviour
    {

        private float speed_x;
        private float speed_y;
        private int dir_x;
        private int dir_y;
        private int Rand;
        public GameObject anomaly;
        public AudioClip Fly_Sound;
        public AudioClip Push_Sound;
        // Use this for initialization
        void Start()
        {
            // Range with int bounds excludes the maximum, so Rand is 0 to 3 and exactly one branch
            // runs; the speed component that branch leaves unset stays 0.
            Rand = UnityEngine.Random.Range(0, 4);
            if (Rand == 0)
            {
                speed_x = 1;
                dir_x = 1;
                dir_y = 0;
            }
            else if (Rand == 1)
            {
                speed_x = 1;
                dir_x = -1;
                dir_y = 0;
            }
            else if (Rand == 2)
            {
                speed_y = 1;
                dir_x = 0;
                dir_y = 1;
            }
            else if (Rand == 3)
            {
                speed_y = 1;
                dir_x = 0;
                dir_y = -1;
            }
            GetComponent<Rigidbody2D>().velocity = new Vector2(speed_x * dir_x, speed_y * dir_y);
        }
        void OnTriggerEnter2D(Collider2D other)
        {
            if (other.tag == "Outer" || other.tag == "Wall" || other.tag == "Dead" || other.tag == "Anomaly" || other.tag == "Anomaly_Exit" || other.tag == "Weapon" || other.tag == "Food")
            {
                // Destroy is deferred to the end of the frame, so transform is still readable for
                // the spawn below.
                Destroy(gameObject);
                Instantiate(anomaly, transform.position, transform.rotation);
            }
        }
    }
}
