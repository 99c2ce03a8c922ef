// Stand-in for Unity's 2D physics: boxes, rigidbodies moved by velocity or MovePosition at the
// physics step, trigger and collision messages where two boxes start to overlap, and line and
// ray casts against layers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 offset;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		internal Vector2? target;
		/// <summary>
		/// Get-only and read from the transform, whereas Unity's Rigidbody2D.position can also be
		/// set.
		/// </summary>
		public Vector2 position { get { return transform.position; } }
		public void MovePosition (Vector2 p) { target = p; }
	}

	public class Collision2D
	{
		internal Collider2D collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit2D
	{
		/// <summary>
		/// Only the collider is kept here, while Unity's hit also carries point, normal, distance
		/// and fraction.
		/// </summary>
		internal Collider2D collider;
		public Transform transform { get { return collider ? collider.transform : null; } }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int (LayerMask m) { return m.value; }
		public static implicit operator LayerMask (int v) { return new LayerMask { value = v }; }
	}

	public static class Physics2D
	{
		internal static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		const float Skin = 0.001f;

		static List<BoxCollider2D> Boxes ()
		{
			List<BoxCollider2D> all = new List<BoxCollider2D> ();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is BoxCollider2D b && b.enabled) all.Add (b);
			return all;
		}

		static Rigidbody2D Body (Component c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
			{
				Rigidbody2D rb = t.gameObject.GetComponent<Rigidbody2D> ();
				if (rb) return rb;
			}
			return null;
		}

		static bool Overlap (BoxCollider2D a, BoxCollider2D b)
		{
			Vector2 pa = (Vector2)a.transform.position + a.offset, pb = (Vector2)b.transform.position + b.offset;
			return Math.Abs (pa.x - pb.x) < (a.size.x + b.size.x) / 2 - Skin && Math.Abs (pa.y - pb.y) < (a.size.y + b.size.y) / 2 - Skin;
		}

		internal static void Step (float dt)
		{
			foreach (GameObject go in Engine.objects.ToArray ())
			{
				Rigidbody2D rb = go.GetComponent<Rigidbody2D> ();
				if (!rb || !go.activeInHierarchy) continue;
				float z = go.transform.position.z;
				// Bodies go straight to the MovePosition target or along their velocity, with no
				// gravity and no push-back between solid boxes, unlike Unity's solver.
				Vector2 p = rb.target ?? (Vector2)go.transform.position + rb.velocity * dt;
				rb.target = null;
				go.transform.position = new Vector3 (p.x, p.y, z);
			}
			List<BoxCollider2D> boxes = Boxes ();
			Dictionary<BoxCollider2D, Rigidbody2D> bodies = boxes.ToDictionary (b => b, b => Body (b));
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			List<(Collider2D, Collider2D)> began = new List<(Collider2D, Collider2D)> ();
			for (int i = 0; i < boxes.Count; i++)
			{
				if (!bodies[boxes[i]]) continue;
				for (int j = 0; j < boxes.Count; j++)
				{
					BoxCollider2D a = boxes[i], b = boxes[j];
					if (bodies[b] == bodies[a] || (bodies[b] && j < i) || !Overlap (a, b)) continue;
					now.Add ((a, b));
					if (!touching.Contains ((a, b))) began.Add ((a, b));
				}
			}
			touching.Clear ();
			touching.UnionWith (now);
			foreach ((Collider2D a, Collider2D b) in began)
			{
				if (!a || !b || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy || a.gameObject.dying || b.gameObject.dying) continue;
				// Only the Enter messages are sent, while Unity also sends the Stay and Exit
				// messages for triggers and collisions.
				if (a.isTrigger || b.isTrigger)
				{
					Tell (a.gameObject, "OnTriggerEnter2D", b);
					Tell (b.gameObject, "OnTriggerEnter2D", a);
				}
				else
				{
					Tell (a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b });
					Tell (b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a });
				}
			}
		}

		// An object that is destroyed at the end of this frame takes part in no more contacts.
		static void Tell (GameObject go, string message, object arg)
		{
			if (!go.activeInHierarchy || go.dying) return;
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour m) Engine.Send (m, message, arg);
		}

		public static RaycastHit2D Linecast (Vector2 start, Vector2 end, int layerMask)
		{
			RaycastHit2D best = new RaycastHit2D ();
			float bestT = float.MaxValue;
			foreach (BoxCollider2D b in Boxes ())
			{
				if ((layerMask & (1 << b.gameObject.layer)) == 0) continue;
				float? t = Enter (b, start, end);
				if (t.HasValue && t.Value < bestT)
				{
					bestT = t.Value;
					best = new RaycastHit2D { collider = b };
				}
			}
			return best;
		}

		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			return Linecast (origin, origin + direction * distance, layerMask);
		}

		// Where along the segment (0..1) it first enters the box, or null if it misses it.
		static float? Enter (BoxCollider2D b, Vector2 s, Vector2 e)
		{
			Vector2 c = (Vector2)b.transform.position + b.offset;
			float[] lo = { c.x - b.size.x / 2 + Skin, c.y - b.size.y / 2 + Skin };
			float[] hi = { c.x + b.size.x / 2 - Skin, c.y + b.size.y / 2 - Skin };
			float[] p = { s.x, s.y }, d = { e.x - s.x, e.y - s.y };
			float t0 = 0, t1 = 1;
			for (int i = 0; i < 2; i++)
			{
				if (Math.Abs (d[i]) < 1e-9f)
				{
					if (p[i] <= lo[i] || p[i] >= hi[i]) return null;
					continue;
				}
				float a = (lo[i] - p[i]) / d[i], z = (hi[i] - p[i]) / d[i];
				t0 = Math.Max (t0, Math.Min (a, z));
				t1 = Math.Min (t1, Math.Max (a, z));
			}
			return t0 <= t1 ? t0 : (float?)null;
		}
	}
}
