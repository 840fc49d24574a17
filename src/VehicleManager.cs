/*
 * A lazily made single registry of vehicle configurations, found by id with a linear scan.
 */
using System.Collections.Generic;

public class VehicleManager
{
	private static VehicleManager _instance;
	public static VehicleManager instance{
		get{
			if (_instance == null)
				_instance = new VehicleManager ();
			return _instance;
		}
	}

	List<VehicleCfgInfo> _vehicleCfgs = new List<VehicleCfgInfo> ();

	VehicleManager()
	{
		// Only ids 1 to 3 exist; any other id, such as 99 in PlayerDataTests, gets null from
		// GetVehicleInfo.
		for (int id = 1; id <= 3; ++id) {
			VehicleCfgInfo cfg = new VehicleCfgInfo ();
			cfg.id = id;
			_vehicleCfgs.Add (cfg);
		}
	}

	/// <summary>
	/// Null for an unknown id.
	/// </summary>
	public VehicleCfgInfo GetVehicleInfo(int id)
	{
		for (int i = 0; i < _vehicleCfgs.Count; i++) {
			if (_vehicleCfgs [i].id == id) {
				return _vehicleCfgs [i];
			}
		}
		return null;
	}
}
