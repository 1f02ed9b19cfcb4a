/*
 * Toggles the sound and music settings, stored in PlayerPrefs as "sound" and "music", where 1 (the
 * default) means on and 0 means off. Each bar object is shown while its setting is 0. Start sets
 * the bars from the stored values. Update copies the stored values into the static fields every
 * frame, and the two toggle handlers read those fields to decide which way to flip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MuteButtonScript : MonoBehaviour
{
    public GameObject soundBar;
    public GameObject musicBar;

    public static int soundOn;
    public static int musicOn;

    // Start is called before the first frame update
    void Start()
    {
        soundOn = PlayerPrefs.GetInt("sound",1);
        musicOn = PlayerPrefs.GetInt("music", 1);

        if (soundOn == 0) 
        {
            soundBar.SetActive(true);
        } else if (soundOn == 1) 
        {
            soundBar.SetActive(false);
        }

        if (musicOn == 0)
        {
            musicBar.SetActive(true);
        }
        else if (musicOn == 1)
        {
            musicBar.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        soundOn = PlayerPrefs.GetInt("sound", 1);
        musicOn = PlayerPrefs.GetInt("music", 1);
    }

    public void soundmute() {
        // Only 0 and 1 toggle; any other stored value does nothing.
        if (soundOn == 1) {
            PlayerPrefs.SetInt("sound", 0);
            soundBar.SetActive(true);
        }
        else if (soundOn == 0) {
            PlayerPrefs.SetInt("sound", 1);
            soundBar.SetActive(false);
        }
    }
    public void musicmute() {
        if (musicOn == 1) {
            PlayerPrefs.SetInt("music", 0);
            musicBar.SetActive(true);
        }
        else if (musicOn == 0) {
            PlayerPrefs.SetInt("music", 1);
            musicBar.SetActive(false);
        }
    }
}
