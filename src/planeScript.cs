using UnityEngine;

public class planeScript : MonoBehaviour {

    //player's rigidbody 
    private Rigidbody2D rb;
    //translate speed
    public float speed;
    //rotate smoothness
    public float rotSmoothness;
    //keep track of the current rotation
    private Quaternion currentRotation;

    private Quaternion tiltUp;
    private Quaternion tiltDown;

	// Use this for initialization
	void Start () 
    {
        rb = GetComponent<Rigidbody2D>();
        // The starting rotation is saved once; every Lerp eases from the current tilt.
        currentRotation = this.transform.rotation;

        tiltUp = Quaternion.Euler(0, 0, 15f);
        tiltDown = Quaternion.Euler(0, 0, -15f);
	}
	
	// Update is called once per frame
	void Update () 
    {
        Debug.Log(Time.smoothDeltaTime * rotSmoothness);

        // Force is applied per frame while any key is held.
        if (Input.anyKey)
        {
            rb.AddForce(Vector2.up * speed);
            //rotate upwards
            this.transform.rotation = Quaternion.Lerp(this.transform.rotation, tiltUp, Time.smoothDeltaTime * rotSmoothness);
        }
        else
        {
            //rotate downwards
            this.transform.rotation = Quaternion.Lerp(this.transform.rotation, tiltDown, Time.smoothDeltaTime * rotSmoothness);
        }
	}
}
