/*
 * Drives both scenes through Program.Run and checks the status line each command returns. The
 * constructor resets the static settings, time scale and console writer before every test, since
 * that state outlives a test. Each test then loads a scene with Open, which runs one frame so the
 * scene is built and started.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

public class GameTests
{
	StringWriter output = new StringWriter();

	public GameTests()
	{
		Common.IsSoundOn = true;
		Common.IsRated = false;
		Common.GameOverCount = 0;
		Time.timeScale = 1f;
		Console.SetOut(output);
		AddScenes();
	}

	static string Open(string scene)
	{
		SceneManager.LoadScene(scene);
		return Run("wait 0");
	}

	[Fact]
	public void Menu()
	{
		Assert.EndsWith("iconSound=vol1", Open("MainMenu"));
		Assert.Matches("volume 0,.*vol2", Run("ButtonSoundClicked"));
		Run("esc");
		Run("esc");
		// Two escapes in the menu must print the store link just once.
		Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("open market://details?id="));
		Assert.EndsWith("loading", Run("ButtonPlayClicked"));
		Assert.StartsWith("GamePlay_1", Run("wait 0"));
	}

	[Fact]
	public void PauseOnlyInPlay()
	{
		Open("GamePlay_1");
		Assert.Contains("scale 1,", Run("esc"));
		Assert.Contains("=000000 heath=100 pauseButton control scorePanel", Run("StartGame"));
		Assert.Matches("scale 0,.* pause scorePanel", Run("esc"));
		Assert.Matches("scale 1,.* control", Run("ButtonResumeClicked"));
		// A 0.01 s frame can hold no physics step, so this checks that Escape still pauses.
		Engine.Frame(0.01f, KeyCode.Escape);
		Assert.Contains("scale 0,", Run("wait 0"));
	}

	[Fact]
	public void GameOverPanel()
	{
		Open("GamePlay_1");
		Run("StartGame");
		Run("ShowGameOver");
		Assert.DoesNotContain(" pause ", Run("esc"));
		// The panel stays hidden for three 0.02 s frames and shows on the fourth.
		Assert.DoesNotContain("gameOver", Run("wait 0.06"));
		Assert.Matches("scale 0,.* gameOver hero", Run("wait 0.02"));
		Assert.Contains("scale 1,", Run("ButtonReplayClicked"));
		Open("GamePlay_1");
		Run("ShowGameOver");
		Assert.Contains("gameOver rate", Run("wait 0.1"));
	}

	[Fact]
	public void Hero()
	{
		Open("GamePlay_1");
		Assert.EndsWith("top= bottom=", Run("wait 5.9"));
		Assert.EndsWith("hero@0,1 top=top_sit bottom=bottom_sit", Run("wait 0.2"));
		Assert.EndsWith("bottom_down1", Run("Down1"));
		Assert.Contains("hero@-15,1", Run("MoveDone"));
		Assert.EndsWith("hero@-15,-1 top=top_sit bottom=bottom_sit", Run("wait 6"));
	}
}
