// Stand-in for Unity's UI (Text, InputField, Button with its onClick event) and the empty
// namespaces the game's scripts import: plain holders of what the scripts set.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction> ();
		public void AddListener (UnityAction call) { calls.Add (call); }
		public void Invoke () { foreach (UnityAction c in calls.ToArray ()) c (); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class InputField : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();
		internal override void AfterClone () { onClick = new ButtonClickedEvent (); }
	}
}

namespace UnityEngine.SceneManagement
{
	internal static class SceneManagementNamespace { }
}

namespace UnityEngineInternal
{
	internal static class InternalNamespace { }
}
