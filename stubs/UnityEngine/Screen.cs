// Stand-in for the Unity engine's Screen: the host side sets its size.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280;
	}
}
