/*
 * Checks RoadSpawner's run of 15 Ground pieces spaced 20 apart, the rearmost starting at -20.
 * Pieces the bike leaves behind are reused ahead, and reversing sends the farthest piece behind.
 * Reset restores the starting layout, and only LimitTime levels get a finish flag.
 */
using System.Collections.Generic;
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class RoadTests : SceneTest
{
	RoadSpawner _spawner;

	public RoadTests()
	{
		AddBike();
		var road = new GameObject("Road");
		road.AddComponent<SpawnPool>();
		_spawner = road.AddComponent<RoadSpawner>();
		_spawner.groundTrans = "Ground";
		_spawner.destinationFlag = new GameObject("Flag").transform;
		LevelManager.instance.curLevel.id = 1;
		LevelManager.instance.curLevel.levelType = LevelType.LimitTime;
		LevelManager.instance.subDistance = 1000f;
	}

	static List<float> PieceZs()
	{
		return FrameLoop.objects.Where(o => o.name == "Ground" && o.activeSelf).Select(o => o.transform.position.z).OrderBy(z => z).ToList();
	}

	static List<float> Layout(float first)
	{
		return Enumerable.Range(0, 15).Select(i => first + i * 20f).ToList();
	}

	List<GameObject> Flags()
	{
		return FrameLoop.objects.Where(o => o.name == "Flag" && o.transform.parent == _spawner.transform).ToList();
	}

	static void PlaceBike(float z)
	{
		BikeControlEx.instance.transform.localPosition = new Vector3(0f, 0f, z);
	}

	[Fact]
	public void PiecesLeftBehindAreMovedAheadAndResetRestoresTheLayout()
	{
		Run(1);
		Assert.Equal(Layout(-20f), PieceZs());

		BikeControlEx.instance.GetComponent<OperationControl>().BikeAccelForward(1f);
		Run(600);
		var zs = PieceZs();
		Assert.Equal(Layout(zs[0]), zs);
		Assert.InRange(BikeControlEx.instance.posZ - zs[0], 0f, 20f);
		// All 15 Ground objects are counted, active or not, so the pool has reused pieces rather
		// than making new ones.
		Assert.Equal(15, FrameLoop.objects.Count(o => o.name == "Ground"));

		_spawner.Reset();
		Assert.Equal(Layout(-20f), PieceZs());
	}

	[Fact]
	public void ReversingMovesTheFarthestPieceBehindTheRearmost()
	{
		BikeControlEx.instance.accel = -1f;
		Run(1);
		Assert.Equal(Layout(-20f), PieceZs());

		BikeControlEx.instance.accel = 0f;
		// With the bike at 50, the pieces at -20, 0 and 20 fall behind and move to 280, 300 and
		// 320, leaving the rearmost at 40, which is 10 behind the bike.
		PlaceBike(50f);
		Run(1);
		Assert.Equal(Layout(40f), PieceZs());

		BikeControlEx.instance.accel = -1f;
		Run(1);
		// Going backwards, the farthest piece, at 320, moves to 20, just behind the rearmost at
		// 40.
		Assert.Equal(Layout(20f), PieceZs());
	}

	[Fact]
	public void FinishFlagSpawnsOnceNearTheFinish()
	{
		PlaceBike(740f);
		Run(1);
		Assert.Empty(Flags());

		PlaceBike(760f);
		Run(2);
		// The flag stands at 995, five short of the finish set to 1000.
		Assert.Equal(995f, Assert.Single(Flags()).transform.position.z);

		_spawner.Reset();
		Run(1);
		Assert.Single(Flags());
	}

	[Fact]
	public void EndlessAndGoldLevelsHaveNoFinish()
	{
		PlaceBike(2000f);
		foreach (var levelType in new[] { LevelType.Endless, LevelType.Gold }) {
			LevelManager.instance.curLevel.levelType = levelType;
			Run(1);
			Assert.Empty(Flags());
		}
	}
}
