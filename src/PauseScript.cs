using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseScript : MonoBehaviour
{
    public GameObject pauseUI;
    // Start is called before the first frame update
    void Start()
    {
        // The level starts frozen; other scripts start time again.
        Time.timeScale = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey fires every frame the key is held, reapplying pause harmlessly.
        if(Input.GetKey(KeyCode.Escape))
        {
            pause();
        }
    }

    public void pause()
    {
        Time.timeScale = 0f;
        pauseUI.SetActive(true);
    }

    public void resume()
    {
        Time.timeScale = 1f;
        pauseUI.SetActive(false);
    }

    public void backToMenu()
    {
        // timeScale is left as is; scripts in the loaded scene set it.
        SceneManager.LoadScene("Main Menu");
    }

    public void exit()
    {
        Application.Quit();
    }
}
