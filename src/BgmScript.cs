using UnityEngine;

public class BgmScript : MonoBehaviour
{
    public AudioSource PlayBgm;
    public AudioSource GameOverBgm;
    public GameObject pauseScreen;
    public GameObject gameOverScreen;
    public GameObject highScoreScreen;
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        // Disabling the AudioSource stops the gameplay track while paused or on game over, and
        // re-enabling it restarts it.
        if (pauseScreen.activeInHierarchy || gameOverScreen.activeInHierarchy)
        {
          PlayBgm.enabled = false;
        }
        else
        {
          PlayBgm.enabled = true;
        }
        // Nothing here ever unmutes the game-over track again.
        if (highScoreScreen.activeInHierarchy)
        {
          GameOverBgm.mute = true;
        }
    }
}
