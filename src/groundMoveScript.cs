/*
 * Scrolls four copies of the ground prefab left at a speed that grows over time. Any copy that
 * passes x -40 moves to 19 units right of the copy before it in the array, with copy 0 following
 * copy 3.
 */
using UnityEngine;

public class groundMoveScript : MonoBehaviour
{
    public GameObject ground;
    public GameObject[] g;
    private float speed;

    // Start is called before the first frame update
    void Start() 
    {
        g[0] = Instantiate(ground, new Vector2(-19.93f, -4.87f), Quaternion.identity);
        g[1] = Instantiate(ground, new Vector2(0f, -4.87f), Quaternion.identity);
        g[2] = Instantiate(ground, new Vector2(19.93f, -4.87f), Quaternion.identity);
        g[3] = Instantiate(ground, new Vector2(39.93f, -4.87f), Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {
        // The step per frame is -0.25 × deltaTime × seconds since load, limited to 0.2 left. At a
        // deltaTime of 0.02, it reaches that limit after 40 s.
        speed = -0.5f * Time.deltaTime * Time.timeSinceLevelLoad/2;
        // Positions are read before this frame's moves, so a recycled copy is placed from where
        // its neighbour was at the start of the frame.
        float x1 = g[0].transform.localPosition.x;
        float x2 = g[1].transform.localPosition.x;
        float x3 = g[2].transform.localPosition.x;
        float x4 = g[3].transform.localPosition.x;

        for (int i = 0; i<g.Length; i++)
        {
            g[i].transform.Translate(Mathf.Clamp(speed, -0.2f, 0f), 0, 0);

            if (g[i].transform.localPosition.x < -40f && i == 0)
            {
                g[i].transform.position = new Vector2(x4 + 19f, -4.87f);
            }
            else if (g[i].transform.localPosition.x < -40f && i == 1)
            {
                g[i].transform.position = new Vector2(x1 + 19f, -4.87f);
            }
            else if (g[i].transform.localPosition.x < -40f && i == 2)
            {
                g[i].transform.position = new Vector2(x2 + 19f, -4.87f);
            }
            else if (g[i].transform.localPosition.x < -40f && i == 3)
            {
                g[i].transform.position = new Vector2(x3 + 19f, -4.87f);
            }
        }
    }
}
