// Stand-in for the Unity engine's AudioSource: it keeps volume, pitch and playing state; there is no sound device.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public float volume = 1f;
		public float pitch = 1f;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
