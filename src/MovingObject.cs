using UnityEngine;
using System.Collections;

namespace Completed
{
	/// <summary>
	/// Base of Player and Enemy: one step of one cell at a time, checked against the blocking layer.
	/// </summary>
	public abstract class MovingObject : MonoBehaviour
	{
		public float moveTime = 0.1f;			// Seconds a step takes.
		public LayerMask blockingLayer;			// Walls, outer walls and units.
		
		private BoxCollider2D boxCollider;
		private Rigidbody2D rb2D;
		private float inverseMoveTime;
		
		
		protected virtual void Start ()
		{
			boxCollider = GetComponent <BoxCollider2D> ();
			rb2D = GetComponent <Rigidbody2D> ();
			inverseMoveTime = 1f / moveTime;
		}
		
		
		/// <summary>
		/// Steps one cell when the line to it is clear; hit holds what stands in the way.
		/// </summary>
		protected bool Move (int xDir, int yDir, out RaycastHit2D hit)
		{
			Vector2 start = transform.position;
			Vector2 end = start + new Vector2 (xDir, yDir);
			
			// The unit's own box is switched off, or the line would start inside it.
			boxCollider.enabled = false;
			hit = Physics2D.Linecast (start, end, blockingLayer);
			boxCollider.enabled = true;
			
			if (hit.transform == null)
			{
				StartCoroutine (SmoothMovement (end));
				return true;
			}
			
			return false;
		}
		
		
		/// <summary>
		/// Slides to end over moveTime. When something else moves the unit on the way, such as an
		/// anomaly's teleport, the step ends where it was put.
		/// </summary>
		protected IEnumerator SmoothMovement (Vector3 end)
		{
			float sqrRemainingDistance = (transform.position - end).sqrMagnitude;
			
			while (sqrRemainingDistance > float.Epsilon)
			{
				Vector3 from = transform.position;
				Vector3 newPosition = Vector3.MoveTowards (rb2D.position, end, inverseMoveTime * Time.deltaTime);
				rb2D.MovePosition (newPosition);
				yield return null;
				if ((transform.position - from).sqrMagnitude > float.Epsilon && (transform.position - newPosition).sqrMagnitude > float.Epsilon)
					yield break;
				sqrRemainingDistance = (transform.position - end).sqrMagnitude;
			}
		}
		
		
		/// <summary>
		/// Tries a step; when a T blocks it, OnCantMove gets that T.
		/// </summary>
		protected virtual void AttemptMove <T> (int xDir, int yDir)
			where T : Component
		{
			RaycastHit2D hit;
			bool canMove = Move (xDir, yDir, out hit);
			
			if (hit.transform == null)
				return;
			
			T hitComponent = hit.transform.GetComponent <T> ();
			
			if (!canMove && hitComponent != null)
				OnCantMove (hitComponent);
		}
		
		
		// Player hits a wall, Enemy hits the player.
		protected abstract void OnCantMove <T> (T component)
			where T : Component;
	}
}
