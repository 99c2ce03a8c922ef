/*
 * Swaps this object's sprite to dmgSprite whenever a trigger whose tag equals name enters it.
 */
using UnityEngine;

namespace Completed
{
	public class ChangeSprite : MonoBehaviour
	{
		public string name;
		public Sprite dmgSprite;
		
		private SpriteRenderer spriteRenderer;	
		
		
		void OnTriggerEnter2D(Collider2D other)
		{
			if (other.tag == name)
			{
				spriteRenderer = GetComponent<SpriteRenderer>();
				spriteRenderer.sprite = dmgSprite;
			}
		}
	}
}
