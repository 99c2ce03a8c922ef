using UnityEngine;

namespace Completed
{
    /// <summary>
    /// Sets this object's tag in Start from the inspector field; the tag must already be defined in
    /// the project or the assignment throws.
    /// </summary>
    public class Tag : MonoBehaviour {
		
		public string tag;

        // Use this for initialization
        void Start () {
			
			gameObject.tag = tag;
        }
		
        // Update is called once per frame
        void Update () {
			
			
			
        }
    }
}
