using UnityEngine;

/// <summary>
/// Settings and counters shared by the scenes.
/// </summary>
public static class Common {

	public static bool IsSoundOn = true;
	public static bool IsRated;
	public static int GameOverCount;

	public static void ChangeAudioVolume()
	{
		AudioListener.volume = IsSoundOn ? 1f : 0f;
	}

	public static string TextScore(int score)
	{
		return score.ToString("D6");
	}

	public static void OpenRate()
	{
		Application.OpenURL("market://details?id=" + Application.identifier);
	}

	/// <summary>
	/// Asks once: opens the store's page until the game is rated.
	/// </summary>
	public static void AskRate()
	{
		if (!IsRated)
		{
			OpenRate();
			IsRated = true;
		}
	}
}
