/*
 * Picks the starting sprite from the current level once at startup: level 7 uses Sp_one, 8 uses
 * Sp_two and 9 uses Sp_three. Any other level keeps the sprite already set.
 */
using UnityEngine;

namespace Completed
{
	public class Change_Sprite_Chair : MonoBehaviour
	{
		
		public Sprite Sp_one;					
		public Sprite Sp_two;					
		public Sprite Sp_three;
		
		private SpriteRenderer spriteRenderer;	

		void Start ()
		{
			spriteRenderer = GetComponent<SpriteRenderer>();
			if (GameManager.level == 7) 
			{
				spriteRenderer.sprite = Sp_one;
			}
			if (GameManager.level == 8) 
			{
				spriteRenderer.sprite = Sp_two;
			}
			if (GameManager.level == 9) 
			{
				spriteRenderer.sprite = Sp_three;
			}
		}
	}
}
