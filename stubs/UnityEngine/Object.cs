// Stand-in for the Unity engine's UnityEngine.Object: only what the game's scripts call.
namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Copies the original's object: its name, active state, local placement and components.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Component
		{
			var source = original.gameObject;
			var copy = new GameObject(source.name);
			copy.SetActive(source.activeSelf);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components) {
				if (!(component is Transform))
					copy.Attach((Component)component.MemberwiseClone());
			}
			return copy.GetComponent<T>();
		}
	}
}
