// Stand-in for the Unity engine's GameObject: a named object in the scene holding components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool _active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			FrameLoop.objects.Add(this);
		}

		public bool activeSelf
		{
			get{ return _active; }
		}

		public void SetActive(bool value)
		{
			_active = value;
		}

		/// <summary>
		/// Attaches a new component and sends it Awake, as the engine does.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			component.started = false;
			components.Add(component);
			FrameLoop.Send(component, "Awake");
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components) {
				if (component is T)
					return (T)component;
			}
			return null;
		}
	}
}
