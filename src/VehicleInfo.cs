/*
 * Holds a vehicle's id, which Save and Load write and read as one Int32.
 */
using System.IO;

public class VehicleInfo
{
	public int id;

	public void Save(BinaryWriter writer)
	{
		writer.Write (id);
	}

	public static VehicleInfo Load(BinaryReader reader)
	{
		VehicleInfo vehicle = new VehicleInfo ();
		vehicle.id = reader.ReadInt32 ();
		return vehicle;
	}
}
