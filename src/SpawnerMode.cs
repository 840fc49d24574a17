/// <summary>
/// Lists three spawner modes; Random is the default zero value.
/// </summary>
public enum SpawnerMode {
	Random,
	Portrait,
	Landscape,
}
