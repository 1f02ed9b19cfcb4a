using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class GameSceneButtonScript : MonoBehaviour
{
    public GameObject pauseUI;
    public GameObject gameoverUI;

    //crashed
    public static bool crashed;
    public GameObject crashedText;//UI element (crashed text)for current crash

    public static bool nofuel;
    public GameObject noFuelText;//ui element no fuel for no fuel crash

    // Use this for initialization
    void Start () {
        // Statics survive scene loads, so the crash flags are cleared on every load.
        crashed = false;
        nofuel = false;
    }


    // Update is called once per frame
    void Update () 
    {
		// While neither crashed nor paused this forces timeScale to 1 every frame, so game speed is
		// decided here each frame.
		if (crashed == true) 
		{
			Time.timeScale = 0f;
			gameoverUI.SetActive (true);
		}
        else if (crashed == false && pauseUI.activeInHierarchy == false) 
		{
            Time.timeScale = 1f;
        }

    }

	public void pause()
	{
		Time.timeScale = 0f;
		pauseUI.SetActive(true);

        
	}

	public void resume(){
		Time.timeScale = 1f;
		pauseUI.SetActive(false);
	}

	public void retry()
	{
		// The load takes effect after this call returns, so resetting timeScale afterwards still
		// applies to the new scene.
		SceneManager.LoadScene ("scene 1");
		Time.timeScale = 1f;
	}

	public void backToMenu()
	{
		SceneManager.LoadScene ("Main Menu");
	}

	public void exit()
	{
		Application.Quit ();
	}
}
