using UnityEngine;

public class parallaxScript : MonoBehaviour {

    public float speed;
    private Renderer render;

	// Use this for initialization
	void Start () 
    {
        render = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Offset grows with total time, so the texture scrolls at speed times seconds and keeps
        // moving while paused.
        render.material.mainTextureOffset = new Vector2(Time.time * speed, 0);
	}
}
