/*
 * Keeps one obstacle set at a time scrolling left. Once the set passes x -20, it is replaced by a
 * new random set placed at x 20.
 */
using UnityEngine;

public class ObstaclesMoveScript : MonoBehaviour
{
    public GameObject[] ObstaclesSet;
    GameObject obj;
    private float speed;
    /// <summary>
    /// Weighted picks: of 27 entries, 5 appears once, 3 twice and every other value three times. So
    /// set 5 comes up 1 time in 27, and ObstaclesSet needs at least 10 sets.
    /// </summary>
    private int[] probability = new int[] {0,0,0,1,1,1,2,2,2,3,3,4,4,4,5,6,6,6,7,7,7,8,8,8,9,9,9 };

    // Start is called before the first frame update
    void Start() 
    {
        obj = Instantiate(ObstaclesSet[probability[Random.Range(0, probability.Length)]], new Vector2(0f, 0f), Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {
        speed = -0.5f * Time.deltaTime * Time.timeSinceLevelLoad/2;
        obj.transform.Translate(Mathf.Clamp(speed,-0.2f,0f),0 ,0);

        if (obj.transform.localPosition.x < -20f)
        {
            Destroy(obj);
            obj = Instantiate(ObstaclesSet[probability[Random.Range(0, probability.Length)]], new Vector2(20f, 0f), Quaternion.identity);
        }
    }
}
