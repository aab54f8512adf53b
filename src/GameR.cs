/// <summary>
/// Holds the game's current state in one static field shared by all callers.
/// </summary>
public class GameR
{
	public static GameState gameState;

	public static void SetGameState(GameState state)
	{
		gameState = state;
	}
}
