using UnityEngine;

namespace Completed
{
	public class EnemyDeath : MonoBehaviour
	{
		private Animator animator;
		
		void Start () 
		{
			animator = GetComponent<Animator>();
			
			//Set this type's trigger to be activated.
			animator.SetInteger("animDeath", Random.Range(0, 2));
		}
	}
}
