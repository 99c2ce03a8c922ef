using UnityEngine;

namespace Completed
{	
	/// <summary>
	/// The start of the day's scene: makes the GameManager (with its BoardManager) and the
	/// SoundManager the first time; after that both are kept from the earlier load.
	/// </summary>
	public class Loader : MonoBehaviour 
	{
		public GameObject gameManager;
		public GameObject soundManager;
		
		
		void Awake ()
		{
			if (GameManager.instance == null)
				Instantiate (gameManager);
			
			if (SoundManager.instance == null)
				Instantiate (soundManager);
		}
	}
}
