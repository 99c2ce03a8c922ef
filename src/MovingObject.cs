using UnityEngine;
using System.Collections;

namespace Completed
{
	//The abstract keyword enables you to create classes and class members that are incomplete and must be implemented in a derived class.
	public abstract class MovingObject : MonoBehaviour
	{
		public float moveTime = 0.1f;			//Time it will take object to move, in seconds.
		public LayerMask blockingLayer;			//Layer on which collision will be checked.
		
		private BoxCollider2D boxCollider;		//The BoxCollider2D component attached to this object.
		private Rigidbody2D rb2D;				//The Rigidbody2D component attached to this object.
		private float inverseMoveTime;			//Used to make movement more efficient.
		
		
		//Protected, virtual functions can be overridden by inheriting classes.
		protected virtual void Start ()
		{
			boxCollider = GetComponent <BoxCollider2D> ();
			rb2D = GetComponent <Rigidbody2D> ();
			inverseMoveTime = 1f / moveTime;
		}
		
		
		//Move returns true if it is able to move and false if not.
		//Move takes parameters for x direction, y direction and a RaycastHit2D to check collision.
		protected bool Move (int xDir, int yDir, out RaycastHit2D hit)
		{
			Vector2 start = transform.position;
			Vector2 end = start + new Vector2 (xDir, yDir);
			
			//Disable the boxCollider so that linecast doesn't hit this object's own collider.
			boxCollider.enabled = false;
			hit = Physics2D.Linecast (start, end, blockingLayer);
			boxCollider.enabled = true;
			
			//If nothing was hit, start the smooth move into the free cell.
			if (hit.transform == null)
			{
				StartCoroutine (SmoothMovement (end));
				return true;
			}
			
			return false;
		}
		
		
		//Co-routine for moving units from one space to next, takes a parameter end to specify where to move to.
		protected IEnumerator SmoothMovement (Vector3 end)
		{
			float sqrRemainingDistance = (transform.position - end).sqrMagnitude;
			
			while (sqrRemainingDistance > float.Epsilon)
			{
				Vector3 newPosition = Vector3.MoveTowards (rb2D.position, end, inverseMoveTime * Time.deltaTime);
				rb2D.MovePosition (newPosition);
				yield return null;
				sqrRemainingDistance = (transform.position - end).sqrMagnitude;
			}
		}
		
		
		//AttemptMove takes a generic parameter T to specify the type of component we expect our unit to interact with if blocked.
		protected virtual void AttemptMove <T> (int xDir, int yDir)
			where T : Component
		{
			RaycastHit2D hit;
			bool canMove = Move (xDir, yDir, out hit);
			
			if (hit.transform == null)
				return;
			
			T hitComponent = hit.transform.GetComponent <T> ();
			
			//If canMove is false and hitComponent is not equal to null, the object is blocked by something it can interact with.
			if (!canMove && hitComponent != null)
				OnCantMove (hitComponent);
		}
		
		
		//OnCantMove is overridden by functions in the inheriting classes.
		protected abstract void OnCantMove <T> (T component)
			where T : Component;
	}
}
