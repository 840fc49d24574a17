// Stand-in for the Unity engine's Time: FrameLoop.Step sets the frame's length.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}
}
