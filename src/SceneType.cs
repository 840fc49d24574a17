/// <summary>
/// Lists four scene kinds; Coast is the default zero value.
/// </summary>
public enum SceneType {
	Coast,
	Sand,
	Sea,
	Random,
}
