/*
 * Rides ten seconds at full Touch throttle with right steering and expects near top speed with the
 * bike ahead and right, then ten reversing seconds moving it back.
 */
using Xunit;

public class RidingTests : SceneTest
{
	[Fact]
	public void ThrottleAndSteerMoveTheBike()
	{
		GameStateManager.controllerType = ControllerType.Touch;
		var control = AddBike();
		var bike = BikeControlEx.instance;
		Run(1);

		control.BikeAccelForward(1f);
		control.OnRightButtonPressed();
		Run(600);
		Assert.InRange(bike.moveSpeed, 45f, bike.topSpeed);
		Assert.True(bike.posZ > 100f);
		Assert.True(bike.transform.position.x > 10f);

		var z = bike.posZ;
		control.BikeAccelBack(-1f);
		Run(600);
		Assert.InRange(bike.moveSpeed, -bike.topSpeed, -45f);
		Assert.True(bike.posZ < z);
	}
}
