/// <summary>
/// Lists seven level kinds; None is the default zero value.
/// </summary>
public enum LevelType {
	None,
	LimitTime,
	LimitSpeed,
	Overtake,
	Endless,
	Sub,
	Gold,
}
