/// <summary>
/// The stage the game session is at.
/// </summary>
public static class GameStage {

	public static GameStageType Stage = GameStageType.Start;

	public static bool IsPlaying()
	{
		return Stage == GameStageType.Play;
	}
}
