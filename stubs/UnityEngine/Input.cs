// Stand-in for the Unity engine's Input: the host side sets what the player does.
namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
	}
}
