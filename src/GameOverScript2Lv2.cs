/*
 * Shows the level 2 crash screen. explosionScript sets the static wreckedLv2 flag and Start clears
 * it. While the flag is set, Update runs GameOver every frame, which pauses time, saves coins and
 * submits scoreLv2.
 */
using UnityEngine;

public class GameOverScript2Lv2 : MonoBehaviour
{
    public GameObject crashedText;
    public GameObject noFuelText;
    public GameObject newHighScoreText;
    public GameObject gameoverUI;

    public static bool wreckedLv2;
    // Start is called before the first frame update
    void Start()
    {
      wreckedLv2 = false;
    }

    // Update is called once per frame
    void Update()
    {
      if (wreckedLv2)
      GameOver();
    }

    void GameOver()
    {
        Time.timeScale = 0;
        crashedText.SetActive(true);
        noFuelText.SetActive(false);
        PlayerPrefs.SetInt("totalcoins", CollisionScript.totalcoins);
        GooglePlayScript.AddScoreToLeaderboard("LEADERBOARD_ID_LEVEL_2", ScoreScriptLv2.scoreLv2);
      // Beating highScoreLv2 swaps the crash text for the high-score text and saves the score as
      // "highscoreLv2".
      if (ScoreScriptLv2.scoreLv2 > ScoreScriptLv2.highScoreLv2)
        {
          crashedText.SetActive(false);
          noFuelText.SetActive(false);
          newHighScoreText.SetActive(true);
          PlayerPrefs.SetInt("highscoreLv2", ScoreScriptLv2.scoreLv2);
        }
        gameoverUI.SetActive(true);
    }
}
