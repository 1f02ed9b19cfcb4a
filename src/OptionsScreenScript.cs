/*
 * Runs the options screen. A back button or Escape returns to the main menu, and a reset button
 * opens a confirmation that can wipe saved progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OptionsScreenScript : MonoBehaviour
{
    public GameObject OptionsScreen;
    public GameObject MainMenuScreen;
    public GameObject ResetProgressConfirmation;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is ignored while the reset confirmation is open. Otherwise the screen is left
        // after 0.1 s of real time.
        if (Input.GetKeyDown(KeyCode.Escape) && OptionsScreen.activeInHierarchy && !ResetProgressConfirmation.activeInHierarchy)
        {
            StartCoroutine(OptionsWait());
        }
    }

    IEnumerator OptionsWait()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        OptionsScreen.SetActive(false);
        MainMenuScreen.SetActive(true);
    }

    public void OptionsBack()
    {
        OptionsScreen.SetActive(false);
        MainMenuScreen.SetActive(true);
    }

    public void ResetProgressButton()
    {
        ResetProgressConfirmation.SetActive(true);
    }

    public void ResetProgressYes()
    {
        // DeleteAll clears every key, so coins, high scores, level purchases, the first-run flag
        // and the sound and music settings all return to their defaults.
        PlayerPrefs.DeleteAll();
        ResetProgressConfirmation.SetActive(false);
    }

    public void ResetProgressNo()
    {
        ResetProgressConfirmation.SetActive(false);
    }
}
