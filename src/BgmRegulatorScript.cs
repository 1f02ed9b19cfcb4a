using UnityEngine;

public class BgmRegulatorScript : MonoBehaviour
{
    private AudioSource Bgm;

    // Start is called before the first frame update
    void Start()
    {
        Bgm = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
      // Only 0 and 1 are acted on; any other value of musicOn leaves the mute state as it was.
      if (MuteButtonScript.musicOn == 0)
      {
        Bgm.mute = true;
      }
      if (MuteButtonScript.musicOn == 1)
      {
        Bgm.mute = false;
      }
    }
}
