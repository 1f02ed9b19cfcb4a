using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-three score counter. Whole seconds of unpaused play become miles, shown with
/// CollisionScript.coins on two pairs of labels.
/// </summary>
public class ScoreScriptLv3 : MonoBehaviour {

    public static int highScoreLv3;

    public static int scoreLv3;

    private float tempscore = 0;

    public Text scoretextLv3;
    public Text scoretext1Lv3;
    public Text cointextLv3;
    public Text cointext1Lv3;

	// Use this for initialization
	void Start () 
    {
        scoreLv3 = 0;
	}
	
	// Update is called once per frame
	void Update () 
    {
        tempscore = tempscore + Time.deltaTime;

        // Casting drops the fraction, so 0.99 seconds still reads 0 miles. The static field resets
        // to 0 in Start each time the scene loads.
        scoreLv3 = (int)tempscore;

        scoretextLv3.text = scoreLv3.ToString() + " miles";
		scoretext1Lv3.text = scoreLv3.ToString() + " miles";
        cointextLv3.text = CollisionScript.coins.ToString();
        cointext1Lv3.text = CollisionScript.coins.ToString();
	}
}
