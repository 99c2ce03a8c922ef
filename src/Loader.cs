using UnityEngine;

namespace Completed
{	
	public class Loader : MonoBehaviour 
	{
		public GameObject gameManager;			//GameManager prefab to instantiate.
		public GameObject soundManager;			//SoundManager prefab to instantiate.
		
		
		void Awake ()
		{
			//GameManager and SoundManager keep themselves across scene loads, so they are made only once.
			if (GameManager.instance == null)
				Instantiate (gameManager);
			
			if (SoundManager.instance == null)
				Instantiate (soundManager);
		}
	}
}
