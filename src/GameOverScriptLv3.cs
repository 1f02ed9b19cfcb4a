/*
 * Shows the level 3 out-of-fuel screen: Start clears the shared nofuel flag and hides the panel.
 * After CollisionScript raises the flag, Update calls GameOver2 every frame, since a zero
 * Time.timeScale does not stop Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverScriptLv3 : MonoBehaviour
{
    public GameObject gameoverUI;
    public GameObject crashedText;
    public GameObject noFuelText;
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
        GooglePlayScript.AddScoreToLeaderboard("LEADERBOARD_ID_LEVEL_3", ScoreScriptLv3.scoreLv3);
        // A new level 3 best hides the fuel message, shows the high-score text and saves the score
        // as "highscoreLv3".
        if (ScoreScriptLv3.scoreLv3 > ScoreScriptLv3.highScoreLv3)
        {
          crashedText.SetActive(false);
          noFuelText.SetActive(false);
          newHighScoreText.SetActive(true);
          PlayerPrefs.SetInt("highscoreLv3", ScoreScriptLv3.scoreLv3);
        }
        gameoverUI.SetActive(true);
    }

    public void retryLv3()
    {
        // Time.timeScale is restored to 1 so that the reloaded level is not left paused.
        SceneManager.LoadScene("scene 3");
        Time.timeScale = 1;
    }

    public void backToMenu()
    {
        SceneManager.LoadScene("Main Menu");
    }
}
