/*
 * Checks how OperationControl sets steerAmount. Touch buttons held together steer straight.
 * GSensor tilt is multiplied by 5 and clamped to -1..1. The mouse steers by its offset from the
 * screen's centre, but only in GSensor mode.
 */
using UnityEngine;
using Xunit;

public class SteeringTests : SceneTest
{
	[Fact]
	public void TouchButtonsSteerAndReturnToStraight()
	{
		GameStateManager.controllerType = ControllerType.Touch;
		var control = AddBike();
		var bike = BikeControlEx.instance;

		control.OnRightButtonPressed();
		Run(30);
		Assert.True(bike.steerAmount > 0.99f);

		control.OnLeftButtonPressed();
		Run(60);
		Assert.Equal(0f, bike.steerAmount, 3);

		control.OnRightButtonReleased();
		Run(30);
		Assert.True(bike.steerAmount < -0.99f);

		control.OnLeftButtonReleased();
		Run(60);
		Assert.Equal(0f, bike.steerAmount, 3);
	}

	[Fact]
	public void GSensorTiltIsGainedAndClamped()
	{
		AddBike();

		Input.acceleration = new Vector3(0.1f, 0f, 0f);
		Run(60);
		Assert.Equal(0.5f, BikeControlEx.instance.steerAmount, 3);

		Input.acceleration = new Vector3(-0.3f, 0f, 0f);
		Run(60);
		// -0.3 times 5 is -1.5, which is clamped to -1.
		Assert.Equal(-1f, BikeControlEx.instance.steerAmount, 3);
	}

	[Fact]
	public void MouseSteersInGSensorModeOnly()
	{
		var control = AddBike();
		control.useMouse = true;
		Screen.width = 1000;

		Input.mousePosition = new Vector3(750f, 0f, 0f);
		Run(60);
		// With the screen 1000 wide, (750 - 500) / 500 = 0.5; 5000 gives 9, which is clamped to 1.
		Assert.Equal(0.5f, BikeControlEx.instance.steerAmount, 3);

		Input.mousePosition = new Vector3(5000f, 0f, 0f);
		Run(60);
		Assert.Equal(1f, BikeControlEx.instance.steerAmount, 3);

		GameStateManager.controllerType = ControllerType.Touch;
		Input.mousePosition = new Vector3(0f, 0f, 0f);
		Run(60);
		// In Touch mode the mouse at 0, which would give -1, is ignored and steering stays at 1.
		Assert.Equal(1f, BikeControlEx.instance.steerAmount, 3);
	}
}
