using UnityEngine;
using Xunit;

// The game's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with an empty scene and the game's static state at its defaults.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		FrameLoop.objects.Clear();
		PlayerPrefs.DeleteAll();
		GameStateManager.controllerType = ControllerType.GSensor;
		GameStateManager.state = GameState.Running;
		GameStateManager.enableSound = true;
		Input.acceleration = new Vector3();
		Input.mousePosition = new Vector3();
	}

	/// <summary>
	/// The rider's bike as the scene holds it: BikeControlEx and OperationControl on one object.
	/// </summary>
	protected static OperationControl AddBike()
	{
		var bike = new GameObject("Bike");
		bike.AddComponent<BikeControlEx>();
		return bike.AddComponent<OperationControl>();
	}

	protected static void Run(int frames)
	{
		for (int i = 0; i < frames; ++i)
			FrameLoop.Step(1f / 60f);
	}
}
