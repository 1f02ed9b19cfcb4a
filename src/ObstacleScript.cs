using UnityEngine;

public class ObstacleScript : MonoBehaviour 
{
    //reference to the obstacle gameobject 
    public static GameObject obj;

	// Use this for initialization
	void Start () 
    {
        // The most recently started obstacle overwrites this static reference.
        obj = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
