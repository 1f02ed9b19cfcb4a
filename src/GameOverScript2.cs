/*
 * Shows the level 1 crash screen. explosionScript sets the static wrecked flag and Start clears it
 * for a new scene. While the flag is set, Update runs GameOver every frame, which pauses time,
 * saves coins and submits the score.
 */
using UnityEngine;

public class GameOverScript2 : MonoBehaviour
{
    public GameObject crashedText;
    public GameObject noFuelText;
    public GameObject survivedText;
    public GameObject newHighScoreText;
    public GameObject gameoverUI;

    public static bool wrecked;
    // Start is called before the first frame update
    void Start()
    {
      wrecked = false;
    }

    // Update is called once per frame
    void Update()
    {
      if (wrecked)
      GameOver();
    }

    void GameOver()
    {
        Time.timeScale = 0;
        crashedText.SetActive(true);
        noFuelText.SetActive(false);
        PlayerPrefs.SetInt("totalcoins", CollisionScript.totalcoins);
        GooglePlayScript.AddScoreToLeaderboard("LEADERBOARD_ID_LEVEL_1", ScoreScript.score);
        // Beating ScoreScript.highScore swaps the crash text for the high-score text and saves the
        // score as "highscore".
        if (ScoreScript.score > ScoreScript.highScore)
        {
          crashedText.SetActive(false);
          noFuelText.SetActive(false);
          newHighScoreText.SetActive(true);
          PlayerPrefs.SetInt("highscore", ScoreScript.score);
        }
        gameoverUI.SetActive(true);
    }
}
