/*
 * Checks that RepeatSpawner places one bridge at the rider's z for each repeat distance passed,
 * with a ShortBridge at half x scale.
 */
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class BridgeTests : SceneTest
{
	[Fact]
	public void OneBridgeEveryRepeatDistanceAtTheRidersZ()
	{
		AddBike();
		var bridges = new GameObject("Bridges");
		bridges.AddComponent<RepeatSpawner>().spawnPool = bridges.AddComponent<SpawnPool>();

		// One frame per z: 501 and 1002 are the first past 500 and 1000, so only they get bridges.
		foreach (var z in new[] { 499f, 501f, 1000f, 1002f }) {
			BikeControlEx.instance.transform.localPosition = new Vector3(0f, 0f, z);
			Run(1);
		}

		var spawned = FrameLoop.objects.Where(o => o.name.EndsWith("Bridge")).ToList();
		Assert.Equal(new[] { 501f, 1002f }, spawned.Select(o => o.transform.position.z));
		foreach (var bridge in spawned)
			Assert.Equal(bridge.name == "ShortBridge" ? 0.5f : 1f, bridge.transform.localScale.x);
	}
}
