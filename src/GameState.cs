public enum GameState {
	/// <summary>
	/// Running is zero, so the game starts running.
	/// </summary>
	Running,
	Finished,
}
