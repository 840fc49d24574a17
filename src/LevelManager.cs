public class LevelManager
{
	private static LevelManager _instance;
	public static LevelManager instance{
		get{
			if (_instance == null)
				_instance = new LevelManager ();
			return _instance;
		}
	}

	public LevelInfo curLevel = new LevelInfo ();
	/// <summary>
	/// Where the current level's finish lies on z.
	/// </summary>
	public float subDistance;
}
