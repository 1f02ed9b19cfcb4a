using UnityEngine;
using UnityEngine.UI;

public class smokeScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (-3.5f * Time.deltaTime, 0f, 0f);
		// Rise is per frame, not scaled by deltaTime, so climb speed depends on frame rate.
		transform.Translate (0f, 0.01f, 0f);
		// Checks localPosition, so the -4.5 limit is relative to the parent.
		if (transform.localPosition.x < -4.5f) {
			Destroy (gameObject);
		}
	}
}
