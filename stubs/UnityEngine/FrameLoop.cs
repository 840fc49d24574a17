// Stand-in for the Unity engine's frame loop, which the host side (tests, example) steps by hand.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class FrameLoop
	{
		/// <summary>
		/// Every GameObject made so far: the scene.
		/// </summary>
		public static List<GameObject> objects = new List<GameObject>();

		static readonly string[] _updateMessages = { "FixedUpdate", "Update", "LateUpdate" };

		/// <summary>
		/// One frame: Start once on each component before its first update, then FixedUpdate,
		/// Update and LateUpdate on the components of active objects.
		/// </summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			var components = new List<Component>();
			foreach (var gameObject in objects.ToArray()) {
				if (gameObject.activeSelf)
					components.AddRange(gameObject.components);
			}
			foreach (var component in components) {
				if (!component.started) {
					component.started = true;
					Send(component, "Start");
				}
			}
			foreach (var message in _updateMessages) {
				foreach (var component in components) {
					if (component.gameObject.activeSelf)
						Send(component, message);
				}
			}
		}

		internal static void Send(Component component, string message)
		{
			var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(component, null);
		}
	}
}
