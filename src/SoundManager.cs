using UnityEngine;

namespace Completed
{
	public class SoundManager : MonoBehaviour 
	{
		public AudioSource efxSource;					//Drag a reference to the audio source which will play the sound effects.
		public AudioSource musicSource;					//Drag a reference to the audio source which will play the music.
		public static SoundManager instance = null;		//Allows other scripts to call functions from SoundManager.
		public float lowPitchRange = .95f;				//The lowest a sound effect will be randomly pitched.
		public float highPitchRange = 1.05f;			//The highest a sound effect will be randomly pitched.
		
		
		void Awake ()
		{
			//Only one SoundManager may exist; a second one destroys itself.
			if (instance == null)
				instance = this;
			else if (instance != this)
				Destroy (gameObject);
			
			//Keep the music playing across scene loads.
			DontDestroyOnLoad (gameObject);
		}
		
		
		//Used to play single sound clips.
		public void PlaySingle (AudioClip clip)
		{
			efxSource.clip = clip;
			efxSource.Play ();
		}
		
		
		//RandomizeSfx chooses randomly between various audio clips and slightly changes their pitch.
		public void RandomizeSfx (params AudioClip[] clips)
		{
			int randomIndex = Random.Range (0, clips.Length);
			float randomPitch = Random.Range (lowPitchRange, highPitchRange);
			efxSource.pitch = randomPitch;
			efxSource.clip = clips [randomIndex];
			efxSource.Play ();
		}
	}
}
