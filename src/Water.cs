/*
 * Animates a material by swapping its main texture to the next array entry each time accumulated
 * time passes updateTime, wrapping to the first.
 */
using UnityEngine;

namespace Completed
{
    public class Water : MonoBehaviour {
        public Texture2D[] textures;
        int index = 0;
        public float updateTime;
        float tmpUpdateTime = 0;

        void Update () {

            if (tmpUpdateTime > updateTime)
            {
                ++index;

                // With three textures the order runs 1, 2, 0, 1...
                if (index == textures.Length) index = 0;

                GetComponent<Renderer>().material.mainTexture = textures[index];

                tmpUpdateTime = 0;
            }
            else
            {
                tmpUpdateTime += 1 * Time.deltaTime;
            }

        }
    }
}
