/*
 * Shows the stored best days, food and weapon values in three Text fields at startup;
 * PlayerPrefs.GetInt returns 0 for a key never saved, so a first run shows zeros.
 */
using UnityEngine;
using UnityEngine.UI;
namespace Completed
{
    public class Best : MonoBehaviour
    {
        public int d;
        public int f;
        public int w;
        public Text d_t;
        public Text f_t;
        public Text w_t;
        // Use this for initialization
        void Start()
        {
            d = PlayerPrefs.GetInt("Days_2");
            d_t.text = "" + d;
            f = PlayerPrefs.GetInt("Food_2");
            f_t.text = "" + f;
            w = PlayerPrefs.GetInt("Weapon_2");
            w_t.text = "" + w;
        }
        // Update is called once per frame
        void Update()
        {

        }
    }
}
