/// <summary>
/// Game-wide static settings; SceneTest puts all three back before each test.
/// </summary>
public class GameStateManager
{
	public static ControllerType controllerType;
	public static GameState state;
	public static bool enableSound = true;
}
