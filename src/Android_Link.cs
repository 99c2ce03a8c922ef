using UnityEngine;
namespace Completed
{
    public class Android_Link : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
        public void Url()
        {
            Application.OpenURL("http://games.example/fall_android.html");
        }
    }
}
