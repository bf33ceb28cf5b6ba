// Stand-in for the Unity engine: a GameObject in the loaded scene, with its parent, its ordered
// children, its components and its active state.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		readonly List<GameObject> children = new List<GameObject>();

		// Joins the loaded scene, as a root or as the last child of parent.
		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			if (parent == null) Engine.roots.Add(this);
			else parent.children.Add(this);
		}

		public GameObject parent { get; }

		public IReadOnlyList<GameObject> Children => children;

		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

		public void SetActive(bool value) { activeSelf = value; }

		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach (GameObject child in children) child.SetActiveRecursively(state);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour script) Engine.scripts.Add(script);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// Self first, then the children depth-first in order, active objects only.
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		// With includeInactive, inactive objects are searched too.
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			if (includeInactive || activeInHierarchy) Collect(found, includeInactive);
			return found.ToArray();
		}

		void Collect<T>(List<T> found, bool includeInactive)
		{
			found.AddRange(components.OfType<T>());
			foreach (GameObject child in children)
				if (includeInactive || child.activeSelf) child.Collect(found, includeInactive);
		}

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Hierarchy().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}
}
