/*
 * Drives the main menu: on start it shows the home ads and matches the volume and sound icon to
 * the saved sound flag. Escape asks for a rating, and Play loads the gameplay scene asynchronously
 * behind a loading overlay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CanvasMainMenu : MonoBehaviour {

	public Image iconSound;
    public GameObject loadingGO;

	// Use this for initialization
	void Start () 
	{
        IOSHelper.ShowCBAds("home_ss", 3);
        LoadSound();
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Common.AskRate();
        }
	}

    public void ButtonPlayClicked()
    {
        // The overlay is shown before loading starts so it covers the wait; the coroutine below
        // only logs progress until the load finishes.
        loadingGO.SetActive(true);
        StartCoroutine (GotoGamePlay ());	
    }

    public void ButtonPolicyClicked()
    {
        
    }

	IEnumerator GotoGamePlay ()
	{
        AsyncOperation load = SceneManager.LoadSceneAsync("GamePlay_1");
        while (!load.isDone)
        {
            print(" " + load.progress);
            yield return 0;
        }
	}

    public void ButtonRateClicked()
    {
        Common.OpenRate();
        Common.IsRated = true;
    }

	public void ButtonSoundClicked ()
	{
		// The flag is flipped first, so LoadSound applies the new volume and picks the matching
		// icon.
		Common.IsSoundOn = !Common.IsSoundOn;
		LoadSound ();
	}
		
	void LoadSound ()
	{
		Common.ChangeAudioVolume ();
		string path = Common.IsSoundOn ? "vol1" : "vol2";
		iconSound.sprite = Resources.Load<Sprite> ("Image/Scene/" + path);
	}
}
