/*
 * Pause panel buttons: Resume goes through GamePlayControl, which restores time and controls,
 * while Exit and Replay reset the time scale to 1 themselves before loading a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pause : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
    public void ButtonResumeClicked()
    {
        GamePlayControl.Instance.Resume();
    }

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
}
