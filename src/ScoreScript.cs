/*
 * Converts time survived into a whole-mile score, and each frame writes it and
 * CollisionScript.coins into two pairs of text labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreScript : MonoBehaviour {

    public static int highScore;

    public static int score;

 

    private float tempscore = 0;

    public Text scoretext;
    public Text scoretext1;
    public Text cointext;
    public Text cointext1;


	// Use this for initialization
	void Start () 
    {
        score = 0;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Adds scaled seconds, so the score stops while timeScale is 0. The cast truncates: 3.9
        // seconds shows as 3 miles.
        tempscore = tempscore + Time.deltaTime;

        score = (int)tempscore;

        
        scoretext.text = score.ToString() + " miles";
        scoretext1.text = score.ToString() + " miles";
        cointext.text = CollisionScript.coins.ToString();
        cointext1.text = CollisionScript.coins.ToString();
	}
}
