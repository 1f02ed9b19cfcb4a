/*
 * Spawns one copy of the ground prefab at the prefab's position and scrolls it left faster as the
 * level runs. Once it passes x -20, it jumps back to x 20.
 */
using UnityEngine;

public class groundMoveScript0 : MonoBehaviour
{
    public GameObject ground;
    private GameObject g;


    // Use this for initialization
    void Start()
    {
        g = Instantiate(ground, new Vector2(ground.transform.localPosition.x, ground.transform.localPosition.y), Quaternion.identity);
    }


    // Update is called once per frame
    void Update()
    {
        // The step is -0.25 × deltaTime × seconds since load. For example, at 10 seconds with a
        // 0.02-second frame it moves -0.05 units.
        g.transform.Translate(-0.5f * Time.deltaTime * Time.timeSinceLevelLoad / 2, 0, 0);

        if (g.transform.localPosition.x < -20)
        {
            g.transform.position = new Vector2(20.0f, -4.87f);
        }
    }
}
