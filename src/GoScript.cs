using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GoScript : MonoBehaviour
{
    public GameObject Go;

    // Start is called before the first frame update
    void Start()
    {
        // Freezes gameplay for the countdown; the wait below uses real time so it still ends.
        Time.timeScale = 0f;
        StartCoroutine(go());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator go()
    {
        yield return new WaitForSecondsRealtime(1.5f);
        Go.SetActive(false);
        // Restores normal speed only after the Go banner is hidden.
        Time.timeScale = 1f;
    }
}
