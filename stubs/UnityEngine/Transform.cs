// Stand-in for the Unity engine's Transform: placement relative to a parent (no parent rotation or scale).
namespace UnityEngine
{
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get{ return parent == null ? localPosition : parent.position + localPosition; }
			set{ localPosition = parent == null ? value : value - parent.position; }
		}
	}
}
