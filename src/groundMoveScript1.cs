/*
 * Scrolls two spawned ground pieces left at a speed that grows with time since load. Whichever
 * piece passes x -20 jumps to 19 units past the other, so the floor stays continuous. The g array
 * must hold at least two entries and as many as ground.
 */
using UnityEngine;

public class groundMoveScript1 : MonoBehaviour
{
    public GameObject[] ground;
    public GameObject[] g;
    private float speed;


    // Use this for initialization
    void Start() 
    {
       
        for (int i = 0; i < ground.Length; i++)
        {
            g[i] = Instantiate(ground[i], new Vector2(ground[i].transform.localPosition.x, ground[i].transform.localPosition.y), Quaternion.identity);
        }
        
    }
	
	// Update is called once per frame
	void Update() 
    {
        // Raw step is -0.25 × deltaTime × seconds since load. For example, at 40 seconds with
        // 0.02-second frames the raw -0.2 is clamped to -0.1.
        speed = -0.5f * Time.deltaTime * Time.timeSinceLevelLoad / 2;

        // Both positions are read before either piece moves, so a jump places the piece against
        // its partner's position from before this frame's move.
        float x1 = g[0].transform.localPosition.x;
        float x2 = g[1].transform.localPosition.x;

        for (int i = 0; i < g.Length; i++)
        {
            g[i].transform.Translate(Mathf.Clamp(speed, -0.1f, 0f), 0, 0);

            
            if (g[i].transform.localPosition.x < -20 && i == 0)
            {
                g[i].transform.position = new Vector2(x2 + 19.0f, -4.87f);
            }
            else if (g[i].transform.localPosition.x < -20 && i == 1)
            {
                g[i].transform.position = new Vector2(x1 + 19.0f, -4.87f);
            }

        }
 
	}
}
