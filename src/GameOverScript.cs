/*
 * Shows the level 1 out-of-fuel screen: Start clears the shared nofuel flag and hides the panel.
 * Once CollisionScript sets the flag, Update calls GameOver2 every frame, because Time.timeScale 0
 * does not stop Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverScript : MonoBehaviour
{
    public GameObject gameoverUI;
    public GameObject crashedText;
    public GameObject noFuelText;
    public GameObject survivedText;
    public GameObject newHighScoreText;
    public static bool nofuel;
    // Start is called before the first frame update
    void Start()
    {
      nofuel = false;
      gameoverUI.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
      if(nofuel)
      GameOver2();
    }

    void GameOver2()
    {
        Time.timeScale = 0;
        crashedText.SetActive(false);
        noFuelText.SetActive(true);
        PlayerPrefs.SetInt("totalcoins", CollisionScript.totalcoins);
        GooglePlayScript.AddScoreToLeaderboard("LEADERBOARD_ID_LEVEL_1", ScoreScript.score);
        // A new best replaces the fuel message with the high-score text and saves the score under
        // "highscore".
        if (ScoreScript.score > ScoreScript.highScore)
        {
          crashedText.SetActive(false);
          noFuelText.SetActive(false);
          newHighScoreText.SetActive(true);
          PlayerPrefs.SetInt("highscore", ScoreScript.score);
        }
        gameoverUI.SetActive(true);
    }

    public void retry()
    {
        // Time.timeScale is restored here because the pause set in GameOver2 would otherwise carry
        // into the reloaded scene.
        SceneManager.LoadScene("scene 1");
        Time.timeScale = 1;
    }

    public void backToMenu()
    {
        SceneManager.LoadScene(0);
    }
}
