/*
 * Checks how SoundManger mixes its three engine sources by the bike's speed, and how it handles
 * finishing, the sound setting and one-shot sounds.
 */
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
	SoundManger _sound;

	public SoundTests()
	{
		// The bike stands still: its speed is set by hand.
		AddBike().gameObject.SetActive(false);
		_sound = new GameObject("Sound").AddComponent<SoundManger>();
		_sound.idleEngine = Source("IdleEngine");
		_sound.lowEngine = Source("LowEngine");
		_sound.highEngine = Source("HighEngine");
		_sound.crashSound = Source("CrashSound");
		_sound.coinSound = Source("CoinSound");
		_sound.startSound = Source("StartSound");
		_sound.countDownSound = Source("CountDownSound");
		// With idle below 5 and shift-up at 30, speed 40 gives only the high engine, 20 only the
		// low one, and 2 or -20 only idle.
		_sound.idleSpeed = 5f;
		_sound.shiftUpSpeed = 30f;
	}

	static AudioSource Source(string name)
	{
		return new GameObject(name).AddComponent<AudioSource>();
	}

	float[] Ride(float speed)
	{
		// The bike's object is inactive, so FrameLoop gives its components neither Start nor
		// updates and this speed holds. Awake still ran inside AddComponent, so
		// BikeControlEx.instance is set.
		BikeControlEx.instance.moveSpeed = speed;
		Run(120);
		return new[] { _sound.idleEngine.volume, _sound.lowEngine.volume, _sound.highEngine.volume, _sound.highEngine.pitch };
	}

	static void AssertNear(float[] expected, float[] actual)
	{
		// Only as many values as expected holds are compared, so three-value calls skip the pitch;
		// 3 is the number of decimal places.
		for (int i = 0; i < expected.Length; ++i)
			Assert.Equal(expected[i], actual[i], 3);
	}

	[Fact]
	public void EngineBandsAndPitchFollowTheSpeed()
	{
		// Expected pitches follow 1/3 + 2/3 × speed/50, the default topSpeed, with negative speed
		// counted as 0: 40 gives 0.867, 2 gives 0.36, -20 gives 1/3.
		AssertNear(new[] { 0f, 0f, 1f, 2.6f / 3f }, Ride(40f));
		AssertNear(new[] { 0f, 1f, 0f, 0.6f }, Ride(20f));
		AssertNear(new[] { 1f, 0f, 0f, 1.08f / 3f }, Ride(2f));
		AssertNear(new[] { 1f, 0f, 0f, 1f / 3f }, Ride(-20f));
		Assert.Same(_sound, SoundManger.instance);
	}

	[Fact]
	public void FinishedMutesAndSoundOffLeavesTheVolumes()
	{
		GameStateManager.state = GameState.Finished;
		AssertNear(new[] { 0f, 0f, 0f }, Ride(40f));

		GameStateManager.state = GameState.Running;
		GameStateManager.enableSound = false;
		AssertNear(new[] { 0f, 0f, 0f }, Ride(40f));
	}

	[Fact]
	public void OneShotsAndCountDownObeyTheSoundSetting()
	{
		GameStateManager.enableSound = false;
		_sound.PlayCrashSound();
		_sound.PlayEatCoinSound();
		_sound.PlayStartSound();
		_sound.PlayCountDownSound(true);
		Assert.False(_sound.crashSound.isPlaying || _sound.coinSound.isPlaying || _sound.startSound.isPlaying || _sound.countDownSound.isPlaying);

		GameStateManager.enableSound = true;
		_sound.PlayCrashSound();
		_sound.PlayEatCoinSound();
		_sound.PlayStartSound();
		_sound.PlayCountDownSound(true);
		Assert.True(_sound.crashSound.isPlaying && _sound.coinSound.isPlaying && _sound.startSound.isPlaying && _sound.countDownSound.isPlaying);

		GameStateManager.enableSound = false;
		_sound.PlayCountDownSound(false);
		Assert.False(_sound.countDownSound.isPlaying);
	}
}
