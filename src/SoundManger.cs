/*
 * Crossfades three looping engine sources by bike speed and gives them a shared pitch, and plays
 * one-shot effects only while sound is enabled. The instance is assigned in Start, so it is null
 * before this component starts.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour
{
	private BikeControlEx _bikeControl;
	public AudioSource idleEngine;
	public AudioSource lowEngine;
	public AudioSource highEngine;
	public AudioSource crashSound;
	public AudioSource coinSound;
	public AudioSource startSound;
	public AudioSource countDownSound;

	public float idleSpeed;
	public float shiftUpSpeed;

	static SoundManger _instance;

	public static SoundManger instance
	{
		get{
			return _instance;
		}
	}
	// Use this for initialization
	void Start ()
	{
		_instance = this;	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Finishing mutes the engines at once, before the sound setting is checked.
		if (GameStateManager.state == GameState.Finished) {
			idleEngine.volume = 0f;
			lowEngine.volume = 0f;
			highEngine.volume = 0f;
			return;
		}

		if (!GameStateManager.enableSound) {
			return;
		}
		_bikeControl = BikeControlEx.instance;
		var speed = _bikeControl.moveSpeed;
		// Speed above shiftUpSpeed fades in the high engine, between idleSpeed and shiftUpSpeed
		// the low one, otherwise the idle one; each frame closes 10% of the remaining volume gap,
		// so the fade speed depends on frame rate.
		if (speed > shiftUpSpeed) {
			idleEngine.volume = Mathf.Lerp (idleEngine.volume, 0f, .1f);
			lowEngine.volume = Mathf.Lerp (lowEngine.volume, 0f, .1f);
			highEngine.volume = Mathf.Lerp (highEngine.volume, 1f, .1f);
		} else if(speed > idleSpeed){
			idleEngine.volume = Mathf.Lerp (idleEngine.volume, 0f, .1f);
			lowEngine.volume = Mathf.Lerp (lowEngine.volume, 1f, .1f);
			highEngine.volume = Mathf.Lerp (highEngine.volume, 0f, .1f);
		}else {
			idleEngine.volume = Mathf.Lerp (idleEngine.volume, 1f, .1f);
			lowEngine.volume = Mathf.Lerp (lowEngine.volume, 0f, .1f);
			highEngine.volume = Mathf.Lerp (highEngine.volume, 0f, .1f);
		}

		// Example with idleSpeed 10 and shiftUpSpeed 30: speed 20 gives 1.2 + 0.5 = 1.7, divided
		// by 3 is about 0.57; the clamp keeps the pitch between 1/3 and 10/3.
		var pitchVal = (Mathf.Clamp(1.2f + (_bikeControl.moveSpeed - idleSpeed)/(shiftUpSpeed - idleSpeed),1f,10f))/3f;

		idleEngine.pitch = pitchVal;
		highEngine.pitch = pitchVal;
		lowEngine.pitch = pitchVal;
	}

	public void PlayCrashSound()
	{
		if (!GameStateManager.enableSound) {
			return;
		}
		crashSound.GetComponent<AudioSource>().Play ();
	}

	public void PlayEatCoinSound()
	{
		if (!GameStateManager.enableSound) {
			return;
		}
		coinSound.GetComponent<AudioSource>().Play ();
	}

	public void PlayStartSound()
	{
		if (!GameStateManager.enableSound) {
			return;
		}
		startSound.GetComponent<AudioSource>().Play ();
	}

	public void PlayCountDownSound(bool bPlay)
	{
		// Stopping works even with sound disabled; starting does nothing if the countdown is
		// already playing.
		if (bPlay) {
			if (!GameStateManager.enableSound) {
				return;
			}
			if (!countDownSound.isPlaying) {
				countDownSound.Play ();
			}
		} else {
			countDownSound.Stop ();
		}
	}
}
