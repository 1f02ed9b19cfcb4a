using UnityEngine;

public class groundMoveScript2 : MonoBehaviour
{
    public GameObject[] ground;
    public GameObject[] g;
    public int size;
    public float speed;

    /// <summary>
    /// SmoothStep takes t from start, so progress runs 0 to 1 over duration seconds, then holds at
    /// 1.
    /// </summary>
    private float startTime;
    public float minimum = 10f;
    public float maximum = 20f;
    public float duration = 5.0f;


    // Use this for initialization
    void Start() 
    {
        startTime = Time.time;

        for (int i = 0; i < ground.Length; i++)
        {
            g[i] = Instantiate(ground[i], new Vector2(ground[i].transform.localPosition.x, ground[i].transform.localPosition.y), Quaternion.identity);
        }
        
    }
	
	// Update is called once per frame
	void Update() 
    {
        // Example: 2.5 s after start with duration 5, t is 0.5.
        float t = (Time.time - startTime) / duration;

        speed = -0.5f * Time.deltaTime * Time.timeSinceLevelLoad / 2;

        // Read before the loop so a wrapped piece is placed relative to the other's earlier
        // position.
        float x1 = g[0].transform.localPosition.x;
        float x2 = g[1].transform.localPosition.x;

        for (int i = 0; i < g.Length; i++)
        {
            // Every piece moves left at a speed eased from minimum to maximum units a second as t
            // runs 0 to 1.
            g[i].transform.Translate(-Mathf.SmoothStep(minimum, maximum, t) * Time.deltaTime, 0, 0); 

            Debug.Log(t);

            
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
