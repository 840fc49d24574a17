/// <summary>
/// One vehicle's configuration; CreateVehicle makes a fresh VehicleInfo with the same id.
/// </summary>
public class VehicleCfgInfo
{
	public int id;

	public VehicleInfo CreateVehicle()
	{
		VehicleInfo vehicle = new VehicleInfo ();
		vehicle.id = id;
		return vehicle;
	}
}
