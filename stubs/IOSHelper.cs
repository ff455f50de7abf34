// Stand-in for the native ad helper: ad services are not rebuilt here, so it shows no ad and prints
// where one would show.
public static class IOSHelper
{
	public static void ShowCBAds(string location, int n) => System.Console.WriteLine("ad: " + location + " " + n);
}
