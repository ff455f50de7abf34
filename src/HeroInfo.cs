/// <summary>
/// Score and Heath of the hero as static fields; Heath starts at 100.
/// </summary>
public static class HeroInfo {

	public static int Score;
	public static int Heath = 100;
}
