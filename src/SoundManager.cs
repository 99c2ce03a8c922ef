using UnityEngine;

namespace Completed
{
	/// <summary>
	/// The one sound player of the game: effects on efxSource, the day's music on musicSource.
	/// </summary>
	public class SoundManager : MonoBehaviour 
	{
		public AudioSource efxSource;
		public AudioSource musicSource;
		public static SoundManager instance = null;
		public float lowPitchRange = .95f;
		public float highPitchRange = 1.05f;
		
		
		void Awake ()
		{
			// A second copy removes itself; the first one stays through every scene load.
			if (instance == null)
				instance = this;
			else if (instance != this)
				Destroy (gameObject);
			
			DontDestroyOnLoad (gameObject);
		}
		
		
		public void PlaySingle (AudioClip clip)
		{
			efxSource.clip = clip;
			efxSource.Play ();
		}
		
		
		/// <summary>
		/// Plays one of the clips, picked at random, a little higher or lower each time.
		/// </summary>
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
