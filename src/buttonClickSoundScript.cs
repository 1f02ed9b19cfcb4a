/*
 * Plays the click sound only when the shared sound setting is on.
 */
using UnityEngine;

public class buttonClickSoundScript : MonoBehaviour
{
    public AudioSource audioSource;

    public void buttonclick()
    {
      if(MuteButtonScript.soundOn == 1)
      audioSource.Play();
    }
}
