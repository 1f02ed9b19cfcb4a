using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-two copy of the score counter. It turns elapsed seconds into whole miles and writes it and
/// the shared coin count to two pairs of labels every frame.
/// </summary>
public class ScoreScriptLv2 : MonoBehaviour {

    public static int highScoreLv2;

    public static int scoreLv2;

    private float tempscoreLv2 = 0;

    public Text scoretextLv2;
    public Text scoretext1Lv2;
    public Text cointextLv2;
    public Text cointext1Lv2;


	// Use this for initialization
	void Start () 
    {
        scoreLv2 = 0;
	}
	
	// Update is called once per frame
	void Update () 
    {
        tempscoreLv2 = tempscoreLv2 + Time.deltaTime;

        // Truncation means, for example, that 12.7 accumulated seconds sets scoreLv2 to 12. A
        // deltaTime of zero while paused freezes it.
        scoreLv2 = (int)tempscoreLv2;

        scoretextLv2.text = scoreLv2.ToString() + " miles";
		scoretext1Lv2.text = scoreLv2.ToString() + " miles";
        cointextLv2.text = CollisionScript.coins.ToString();
        cointext1Lv2.text = CollisionScript.coins.ToString();
	}
}
