// The start: plays the host's part on the stand-in engine, building the two scenes as the editor
// would and taking typed commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
	/// <summary>
	/// Registers the scenes and queues the menu, then runs one frame so the load takes effect; each
	/// input line, until end of input, is then run and its status line printed.
	/// </summary>
	public static void Main()
	{
		AddScenes();
		SceneManager.LoadScene("MainMenu");
		Console.WriteLine(Run("wait 0"));
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line));
	}

	/// <summary>
	/// Each lambda builds one scene's objects and wires their references; Engine.Frame runs it on
	/// the frame after LoadScene, once the previous scene's objects are cleared.
	/// </summary>
	public static void AddScenes()
	{
		Engine.scenes["MainMenu"] = () =>
		{
			CanvasMainMenu menu = new GameObject("menu").AddComponent<CanvasMainMenu>();
			menu.iconSound = new GameObject("iconSound").AddComponent<Image>();
			menu.loadingGO = Hidden("loading");
		};
		Engine.scenes["GamePlay_1"] = () =>
		{
			GamePlayControl play = new GameObject("gamePlay").AddComponent<GamePlayControl>();
			play.textScore = new GameObject("score").AddComponent<Text>();
			play.textHeath = new GameObject("heath").AddComponent<Text>();
			play.pauseButtonGO = new GameObject("pauseButton");
			play.pauseGO = Hidden("pause");
			// Pause and GameOver sit on hidden objects, so the engine neither starts, updates nor
			// sends commands to them until they are shown.
			play.pauseGO.AddComponent<Pause>();
			play.controlGO = new GameObject("control");
			play.contrainScoreGO = new GameObject("scorePanel");
			play.gameOverGO = Hidden("gameOver");
			play.gameOverGO.AddComponent<GameOver>();
			play.rateGO = Hidden("rate");
			GameObject hero = new GameObject("hero");
			hero.AddComponent<Animator>();
			MainHero main = hero.AddComponent<MainHero>();
			main.topBody = Half<HeroTop>("top");
			main.bottomBody = Half<HeroBottom>("bottom");
		};
	}

	static GameObject Hidden(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Adds the SpriteRenderer that HeroTop.Show looks up to set the half's sprite.
	/// </summary>
	static T Half<T>(string name) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.AddComponent<SpriteRenderer>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Runs a command and returns a status line: "wait" steps 0.02 s frames, "esc" is one frame
	/// with Escape down, and any other word calls that public parameterless method on each active
	/// behaviour.
	/// </summary>
	public static string Run(string command)
	{
		string[] words = command.Split(' ');
		if (words[0] == "wait")
		{
			// At least one frame: "wait 0" gives 1, "wait 0.1" gives 5, "wait 5.9" gives 295.
			int frames = (int)Math.Max(1, Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / 0.02));
			for (int i = 0; i < frames; i++)
				Engine.Frame(0.02f);
		}
		else if (words[0] == "esc")
			Engine.Frame(0.02f, KeyCode.Escape);
		else
			Engine.Send(words[0]);
		string line = Engine.scene + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume + ", shown:";
		foreach (GameObject go in Engine.objects.Where(o => o.activeSelf))
		{
			line += " " + go.name;
			Text text = go.GetComponent<Text>();
			Image image = go.GetComponent<Image>();
			SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
			if (text != null)
				line += "=" + text.text;
			if (image != null || renderer != null)
				line += "=" + (image != null ? image.sprite : renderer.sprite)?.name;
			if (go.GetComponent<MainHero>() != null)
				line += "@" + go.transform.position.x + "," + go.transform.localScale.x;
		}
		return line;
	}
}
