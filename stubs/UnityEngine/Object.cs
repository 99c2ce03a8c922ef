// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): plain C# that does what the game's scripts ask of it, so they
// run in a console host without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static T Instantiate<T> (T original) where T : Object
		{
			return (T)Engine.Clone (original, null, null);
		}
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone (original, position, rotation);
		}
		public static void Destroy (Object obj, float t = 0f) { Engine.Destroy (obj, t); }
		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true, keep, prefab, dying;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject (string name = "New Game Object")
		{
			this.name = name;
			prefab = Engine.PrefabMode;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			if (!prefab) Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			Engine.ActiveChanged (this, was);
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Engine.Attach (this, c);
			return c;
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b)
					Engine.Send (b, methodName, value == null ? new object[0] : new[] { value });
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.objects.ToArray ())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindWithTag (string tag) { return FindGameObjectWithTag (tag); }
		public static GameObject FindGameObjectWithTag (string tag)
		{
			GameObject[] all = FindGameObjectsWithTag (tag);
			return all.Length > 0 ? all[0] : null;
		}
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
		public bool CompareTag (string t) { return gameObject.tag == t; }
		// Copies of a component share nothing mutable with the original.
		internal virtual void AfterClone () { }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (!value && gameObject.activeInHierarchy && this is MonoBehaviour b) Engine.Send (b, "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Pending { owner = this, method = methodName, time = Time.time + time });
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Engine.Log ("Coroutine couldn't be started because " + name + " is inactive");
				return null;
			}
			Coroutine co = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add (co);
			Engine.Step (co);
			return co;
		}
	}

	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public Transform parent { get { return up; } set { SetParent (value); } }

		public void SetParent (Transform p)
		{
			Vector3 world = position;
			if (up != null) up.children.Remove (this);
			up = p;
			if (p != null) p.children.Add (this);
			position = world;
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		public Transform Find (string n) { return children.Find (c => c.gameObject.name == n); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage (AttributeTargets.Field)] public class HideInInspector : Attribute { }
}
