/*
 * Game-over panel buttons set the time scale back to 1, undoing the freeze, before loading the
 * menu or gameplay scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour {

    public void ButtonExitClicked()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("MainMenu");
    }

    public void ButtonReplayClicked()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("GamePlay_1");
    }

    void Start()
    {
        IOSHelper.ShowCBAds("over_ss", 2);
    }
}
