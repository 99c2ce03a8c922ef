/*
 * Plays its assigned clip once through the shared SoundManager when the object starts.
 */
using UnityEngine;

namespace Completed
{
	public class Sound : MonoBehaviour {

		public AudioClip sound;

		public void Start (){
			SoundManager.instance.RandomizeSfx (sound);
		}

	}
}
