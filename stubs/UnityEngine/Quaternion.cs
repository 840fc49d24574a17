// Stand-in for the Unity engine's Quaternion: it keeps the Euler angles it was made from, as nothing here renders.
namespace UnityEngine
{
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion { eulerAngles = euler };
		}
	}
}
