/*
 * Loads saved progress when the scene starts. It copies the stored high scores for three levels
 * and the coin total into static fields on the score and collision scripts. It then activates the
 * one plane object that matches the saved plane number.
 */
using UnityEngine;

public class PlayerPrefsScript : MonoBehaviour
{
    //Player Plane
    public GameObject P1;
    public GameObject P2;
    public GameObject P3;
    public GameObject P4;
    public GameObject P5;
    public GameObject P6;
    public GameObject P7;
    public GameObject P8;

    //numeber for chosen plane 
    private int PlaneNO;

	// Use this for initialization
	void Start ()
    {
        //highscore
        ScoreScript.highScore = PlayerPrefs.GetInt("highscore", 0);
        ScoreScriptLv2.highScoreLv2 = PlayerPrefs.GetInt("highscoreLv2", 0);
        ScoreScriptLv3.highScoreLv3 = PlayerPrefs.GetInt("highscoreLv3", 0);
        //total coins
        CollisionScript.totalcoins = PlayerPrefs.GetInt("totalcoins");

        //plane 
        PlaneNO = PlayerPrefs.GetInt("Plane.NO", 1);

        // "Plane.NO" defaults to 1, so a save with nothing stored shows P1. A value outside 1 to 8
        // matches no case, and this code activates no plane.
        switch (PlaneNO)
        {
            case 1:
                P1.SetActive(true);
                break;
            case 2:
                P2.SetActive(true);
                break;
            case 3:
                P3.SetActive(true);
                break;
            case 4:
                P4.SetActive(true);
                break;
            case 5:
                P5.SetActive(true);
                break;
            case 6:
                P6.SetActive(true);
                break;
            case 7:
                P7.SetActive(true);
                break;
            case 8:
                P8.SetActive(true);
                break;

        }

    }
	
	// Update is called once per frame
	void Update ()
    {
	    
	}
}
