/*
 * Mutes this object's AudioSource whenever MuteButtonScript.soundOn is 0 or time is stopped. It
 * unmutes only when timeScale is exactly 1 and soundOn is 1; any other mix leaves mute unchanged.
 */
using UnityEngine;

public class SoundRegulatorScript : MonoBehaviour {

    private AudioSource source;

	// Use this for initialization
	void Start () 
    {
        source = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
    {

        if (MuteButtonScript.soundOn == 0)
        {
            source.mute = true;
        }

		if (Time.timeScale == 0) 
		{
			source.mute = true;

		}
        else if (Time.timeScale == 1 && MuteButtonScript.soundOn == 1)
        {
            source.mute = false;
        }



	}
}
