/// <summary>
/// Lists two spawner kinds; Vehicle is the default zero value.
/// </summary>
public enum SpawnerType {
	Vehicle,
	Gold,
}
