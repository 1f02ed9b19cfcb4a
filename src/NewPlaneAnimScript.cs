/*
 * Drives a plane: while any key is held it pushes the rigidbody up by jumpPower each frame and
 * sets the animator's "plane state" to 1, otherwise it sets that state to 0.
 */
using UnityEngine;

public class NewPlaneAnimScript : MonoBehaviour {

	private Rigidbody2D rb;
	private Animator anim;
	public float jumpPower;

	// Use this for initialization
	void Start () 
	{
        anim = GetComponent<Animator>();
		rb = GetComponent<Rigidbody2D> ();

        anim.SetInteger("plane state", 0);
    }
	
	// Update is called once per frame
	void Update () 
	{
        Debug.Log(anim.GetInteger("plane state"));

        if (Input.anyKey)
        {
			rb.AddForce (new Vector2(0, 1 * jumpPower));
            anim.SetInteger("plane state", 1);
        }
        else
        {
            anim.SetInteger("plane state", 0);
        }
	}
}
