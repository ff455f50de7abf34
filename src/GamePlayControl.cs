/*
 * Runs the gameplay scene's interface through a single static instance. Start registers that
 * instance, sets the stage to Start, and hides the controls, score panel, pause button and rate
 * panel until StartGame switches to Play. Each frame redraws score and health from HeroInfo and
 * pauses on Escape while playing. Pause and game over freeze the game through Time.timeScale,
 * which Resume or the scene buttons restore.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlayControl : MonoBehaviour {

    /// <summary>
    /// This is set only in Start, so Instance is null until this object's Start has run.
    /// </summary>
    private static GamePlayControl sharedControl;

    public static GamePlayControl Instance
    {
        get
        {
            return sharedControl;
        }
    }

    public Text textScore, textHeath;
    public GameObject pauseButtonGO;
    public GameObject pauseGO;
    public GameObject controlGO;
    public GameObject contrainScoreGO;
    public GameObject gameOverGO;
    public GameObject rateGO;

    // Use this for initialization
    void Start()
    {
        sharedControl = this;
        GameStage.Stage = GameStageType.Start;
        controlGO.SetActive(false);
        contrainScoreGO.SetActive(false);
        pauseButtonGO.SetActive(false);
        rateGO.SetActive(false);
    }

    /// <summary>
    /// Score and health are redrawn, and Escape read, each frame.
    /// </summary>
    void Update()
    {
        textScore.text = Common.TextScore(HeroInfo.Score);
        textHeath.text = "" + HeroInfo.Heath;

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameStage.IsPlaying())
                Pause();
        }
    }

    public void StartGame()
    {
        GameStage.Stage = GameStageType.Play;
        contrainScoreGO.SetActive(true);
        pauseButtonGO.SetActive(true);
        ShowControl(true);
    }

    public void ShowControl(bool show)
    {
        controlGO.SetActive(show);
    }

    public void Pause()
    {
        pauseGO.SetActive(true);
        controlGO.SetActive(false);
        // A time scale of 0 stops scaled time, so anything driven by Time.deltaTime halts until
        // Resume sets it back to 1.
        Time.timeScale = 0f;
    }

    public void Resume()
    {
        Time.timeScale = 1f;
        pauseGO.SetActive(false);
        controlGO.SetActive(true);
    }

    public void ButtonPauseClicked()
    {
        Pause();
    }

    public void ShowGameOver()
    {
        GameStage.Stage = GameStageType.Start;
        StartCoroutine(GameOver());
    }

    IEnumerator GameOver()
    {
        yield return new WaitForSeconds(0.1f);
        Common.GameOverCount++;
        // The rate panel appears on every second game over (counts 2, 4, 6) but only once, because
        // IsRated is then set and blocks later prompts.
        if (Common.GameOverCount % 2 == 0 && !Common.IsRated)
        {
            rateGO.SetActive(true);
            Common.IsRated = true;
        }
        gameOverGO.SetActive(true);
        controlGO.SetActive(false);
        Time.timeScale = 0f;
    }
}
