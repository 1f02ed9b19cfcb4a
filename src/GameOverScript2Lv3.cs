/*
 * Shows the level 3 crash screen. explosionScript sets this class's static wrecked flag and Start
 * clears it. While the flag is set, Update runs GameOver every frame, which pauses time, saves
 * coins and submits scoreLv3.
 */
using UnityEngine;

public class GameOverScript2Lv3 : MonoBehaviour
{
    public GameObject crashedText;
    public GameObject noFuelText;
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
        GooglePlayScript.AddScoreToLeaderboard("LEADERBOARD_ID_LEVEL_3", ScoreScriptLv3.scoreLv3);
        // Beating highScoreLv3 swaps the crash text for the high-score text and saves the score as
        // "highscoreLv3".
        if (ScoreScriptLv3.scoreLv3 > ScoreScriptLv3.highScoreLv3)
        {
          crashedText.SetActive(false);
          noFuelText.SetActive(false);
          newHighScoreText.SetActive(true);
          PlayerPrefs.SetInt("highscoreLv3", ScoreScriptLv3.scoreLv3);
        }
        gameoverUI.SetActive(true);
    }
}
