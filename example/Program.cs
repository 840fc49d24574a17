/*
 * Assembles a whole ride without the engine: a bike carrying BikeControlEx and OperationControl, a
 * road whose RoadSpawner draws Ground pieces from a SpawnPool, a bridge spawner with its own pool,
 * and a sound manager fed seven AudioSources. The static controller and level settings are in
 * place before the first FrameLoop.Step. The loop then runs until the bike's z passes the finish
 * distance.
 */
using System;
using System.Linq;
using PathologicalGames;
using UnityEngine;

/// <summary>
/// Does the engine's part: lays out the scene, sets the inspector fields and runs the frame loop
/// at 60 frames a second with a player's input, printing the ride once a second.
/// </summary>
public class Program
{
	/// <summary>
	/// Each source gets its own GameObject, so it joins FrameLoop.objects like every other object
	/// made here.
	/// </summary>
	static AudioSource Source(string name)
	{
		return new GameObject(name).AddComponent<AudioSource>();
	}

	static void Main()
	{
		var bike = new GameObject("Bike");
		// AddComponent sends Awake at once, so BikeControlEx.instance is set before
		// OperationControl is attached beside it.
		var bikeControl = bike.AddComponent<BikeControlEx>();
		var control = bike.AddComponent<OperationControl>();

		var road = new GameObject("Road");
		road.AddComponent<SpawnPool>();
		var roadSpawner = road.AddComponent<RoadSpawner>();
		// A name, not a transform: the pool spawns objects by this name, which is why the report
		// below looks for objects called Ground.
		roadSpawner.groundTrans = "Ground";
		roadSpawner.destinationFlag = new GameObject("Flag").transform;

		var bridges = new GameObject("Bridges");
		bridges.AddComponent<RepeatSpawner>().spawnPool = bridges.AddComponent<SpawnPool>();

		var sound = new GameObject("Sound").AddComponent<SoundManger>();
		sound.idleEngine = Source("IdleEngine");
		sound.lowEngine = Source("LowEngine");
		sound.highEngine = Source("HighEngine");
		sound.crashSound = Source("CrashSound");
		sound.coinSound = Source("CoinSound");
		sound.startSound = Source("StartSound");
		sound.countDownSound = Source("CountDownSound");
		sound.idleSpeed = 20f;
		sound.shiftUpSpeed = 45f;

		GameStateManager.controllerType = ControllerType.Touch;
		LevelManager.instance.curLevel.id = 1;
		LevelManager.instance.curLevel.levelType = LevelType.LimitTime;
		LevelManager.instance.subDistance = 600f;

		Console.WriteLine("Vehicle in use: {0}, gold: {1}", PlayerData.instance.curVehicle.id, PlayerData.instance.gold);
		Console.WriteLine("Riding to the finish at z {0}", LevelManager.instance.subDistance);

		for (int frame = 1; bikeControl.posZ <= LevelManager.instance.subDistance; ++frame) {
			// Frames 1 to 60 make up the first second, so input begins at frame 61; right steering
			// is held from frame 240 until its release at 360, two seconds.
			if (frame == 61)
				control.BikeAccelForward(1f);
			if (frame == 240)
				control.OnRightButtonPressed();
			if (frame == 360)
				control.OnRightButtonReleased();
			FrameLoop.Step(1f / 60f);

			if (frame % 60 == 0) {
				var pieces = FrameLoop.objects.Where(o => o.name == "Ground" && o.activeSelf).Select(o => o.transform.position.z).ToList();
				Console.WriteLine("{0,3}s z {1,6:F1} x {2,5:F1} speed {3,5:F1} steer {4,5:F2} road {5,4}..{6,4} bridges {7} flag {8,-3} idle {9:F2} low {10:F2} high {11:F2} pitch {12:F2}",
					frame / 60, bikeControl.posZ, bike.transform.position.x, bikeControl.moveSpeed, bikeControl.steerAmount,
					pieces.Min(), pieces.Max(),
					FrameLoop.objects.Count(o => o.name.EndsWith("Bridge")),
					FrameLoop.objects.Any(o => o.name == "Flag" && o.transform.parent == road.transform) ? "yes" : "no",
					sound.idleEngine.volume, sound.lowEngine.volume, sound.highEngine.volume, sound.highEngine.pitch);
			}
		}
		Console.WriteLine("Past the finish at z {0:F1}", bikeControl.posZ);
	}
}
