// Stand-in for the Unity engine's Random.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random _random = new System.Random();

		/// <summary>
		/// From min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return _random.Next(min, max);
		}
	}
}
