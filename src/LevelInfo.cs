/// <summary>
/// The current level's number and type, held by LevelManager.curLevel.
/// </summary>
public class LevelInfo
{
	public int id;
	public LevelType levelType;
}
