// Stand-in for the Unity engine: the UI components that the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;

		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

		// The handlers wired to the button, called in order; one that throws is printed.
		public class ButtonClickedEvent
		{
			readonly List<Action> calls = new List<Action>();

			public void AddListener(Action call) { calls.Add(call); }

			public void Invoke()
			{
				foreach (Action call in calls) {
					try { call(); }
					catch (Exception e) { Engine.Log(e); }
				}
			}
		}
	}

	public class Text : Behaviour
	{
		public string text { get; set; }
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}
}
